/*
 * Serializable holders: a snapshot wrapping transmitter data, and a ray's azimuth and elevation.
 */
namespace Ralronix.Surveyor
{
    [System.Serializable]
    public class TransmitterSnapshot
    {
        public TransmitterData Data;
    }

    [System.Serializable]
    public class TransmitterRayData
    {
        public double Azimuth, Elevation;
    }
}
