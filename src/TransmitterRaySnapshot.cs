/*
 * Serializable link from a transmitter snapshot to its target detector snapshot, carrying ray
 * data.
 */
using System;

namespace Ralronix.Surveyor
{
    [Serializable]
    public class TransmitterRaySnapshot
    {
        public TransmitterSnapshot Parent;
        public DetectorSnapshot Target;
        public TransmitterRayData Data;
    }
}
