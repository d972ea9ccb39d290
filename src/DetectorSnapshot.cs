using System.Collections.Generic;

namespace Ralronix.Surveyor
{
    /// <summary>
    /// Serializable object for holding detector information that can
    /// be passed between the application and client applications.
    /// </summary>
    [System.Serializable]
    public class DetectorSnapshot
    {
        public DetectorData Data;
        /// <summary>
        /// Rays refer back to this detector through their Target field, creating cycles that the
        /// binary formatter handles.
        /// </summary>
        public List<TransmitterRaySnapshot> Rays;
    }

    /// <summary>
    /// Adds no members; the type exists so a monument can be told apart from other detectors.
    /// </summary>
    [System.Serializable]
    public class MonumentSnapshot : DetectorSnapshot
    {
    }
}
