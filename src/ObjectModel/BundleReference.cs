/*
 * A bundle reference is keyed by frame name and per-frame index; transmitter status adds nothing
 * to transmitter data.
 */
namespace Ralronix.Surveyor.ObjectModel
{
    [System.Serializable]
    public class BundleReference
    {
        public string FrameName;
        public int Index;
    }

    [System.Serializable]
    public class TransmitterBundleStatus : TransmitterData
    {
    }
}
