/*
 * Serializable per-transmitter values: a calibration flag, an error, a name, and total versus
 * valid bundle reference counts.
 */
using System;
using Ralronix.Surveyor.ObjectModel;

namespace Ralronix.Surveyor
{
    [Serializable]
    public class TransmitterData : ITransmitterData
    {
        public bool Calibrated;
        public double Error;
        public string Name;
        public int TotalBundleReferences;
        public int ValidBundleReferences;
    }
}
