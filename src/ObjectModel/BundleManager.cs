/*
 * Declares, without implementing, a remotable contract for collecting bundle references and
 * calibrating a bundle. It covers starting, stopping and clearing collection, beginning
 * calibration, per-transmitter status, and loading or saving named profiles. Because it derives
 * from MarshalByRefObject, clients in another application domain call it through a proxy rather
 * than a copy. Paired events announce when collection and calibration start and finish, and two
 * flags report whether either is under way.
 */
using System;
using System.Collections.ObjectModel;

namespace Ralronix.Surveyor.ObjectModel
{
    public abstract class BundleManager : MarshalByRefObject
    {
        #region Fields

        #endregion

        #region Constructors

        public BundleManager()
        {
        }

        #endregion

        #region Events

        public abstract event EventHandler BundleCalibrated;

        public abstract event EventHandler BundleCalibrating;

        public abstract event EventHandler BundleReferenceCollecting;

        public abstract event EventHandler BundleReferenceCollected;

        #endregion

        #region Properties

        public abstract bool CollectingBundleReference { get; }

        public abstract bool CalibratingBundle { get; }

        #endregion

        #region Methods

        public abstract void ClearBundleReferenceCollection();

        public abstract void StartBundleReferenceCollection();
        
        public abstract void StopBundleReferenceCollection();
        
        public abstract void BeginBundleCalibration();

        public abstract bool RemoveBundleReference(string frameName, int index);

        public abstract void Load(string profileName);
        
        public abstract void Save(string profileName);

        public abstract void PinAllTransmitters();

        public abstract Collection<BundleReference> GetBundleReferences();
        
        public abstract Collection<TransmitterBundleStatus> GetTransmitterBundleStatus();

        public abstract Collection<string> GetBundleProfiles();

        #endregion
    }
}
