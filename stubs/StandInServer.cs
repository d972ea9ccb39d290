// A plain stand-in for the Surveyor server, which can't be had here (it commands other machines).
// All in memory, in an application domain of its own so that calls cross remoting as with the real
// server; frames move only when their device part is called; a calibration counts references
// instead of adjusting a bundle.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using Ralronix.Surveyor.Configuration;

namespace Ralronix.Surveyor.ObjectModel.StandIn
{
    public class StandInServer : PublicInterface
    {
        readonly string key;
        readonly Environment environment;
        bool connected;

        public StandInServer(string key, string[] transmitters)
        {
            this.key = key;
            environment = new StandInEnvironment(transmitters);
        }

        public static StandInServer Start(string key, params string[] transmitters) =>
            (StandInServer)AppDomain.CreateDomain("Surveyor").CreateInstanceFromAndUnwrap(typeof(StandInServer).Assembly.Location,
                typeof(StandInServer).FullName, false, 0, null, new object[] { key, transmitters }, null, null);

        public override bool Connected => connected;

        public override Environment Connect(string key)
        {
            if (key != this.key)
                throw new UnauthorizedAccessException();
            connected = true;
            return environment;
        }
    }

    public class StandInEnvironment : Environment
    {
        readonly StandInBundleManager bundleManager;
        readonly Collection<Frame> frames = new Collection<Frame>();

        public StandInEnvironment(string[] transmitters) => bundleManager = new StandInBundleManager(transmitters);

        public override BundleManager BundleManager => bundleManager;

        public override Collection<Frame> GetFrames() => frames;

        public override Pce AddPce(PceConfiguration configuration)
        {
            DetectorSnapshot Detector(string name) => new DetectorSnapshot { Data = new DetectorData { Name = name } };
            var frame = new StandInFrame(configuration.Name);
            frame.PositionChanged += bundleManager.Record;
            frames.Add(frame);
            return new StandInPce
            {
                Name = configuration.Name,
                IPAddress = configuration.IPAddress,
                Port = configuration.Port,
                Type = configuration.Type,
                Description = configuration.Description,
                DetectorA = Detector(configuration.DetectorA),
                DetectorB = Detector(configuration.DetectorB),
                DetectorC = Detector(configuration.DetectorC),
                DetectorD = Detector(configuration.DetectorD)
            };
        }
    }

    public class StandInPce : Pce
    {
        public override string Name { get; set; }
        public override string IPAddress { get; set; }
        public override string Port { get; set; }
        public override PceType Type { get; set; }
        public override string Description { get; set; }
        public override DetectorSnapshot DetectorA { get; set; }
        public override DetectorSnapshot DetectorB { get; set; }
        public override DetectorSnapshot DetectorC { get; set; }
        public override DetectorSnapshot DetectorD { get; set; }
        public override PceStatus Status { get; set; }
    }

    public class StandInFrame : Frame
    {
        readonly FrameData data;

        public StandInFrame(string name) => data = new FrameData { Name = name };

        public override event EventHandler<FramePositionChangedEventArgs> PositionChanged;

        public override event EventHandler<ProbeButtonEventArgs> ButtonPressed;

        public override FrameData GetData() => data;

        public override string GetRawData() => $"{data.Name} {data.X} {data.Y} {data.Z}";

        public void Move(double x, double y, double z)
        {
            data.X = x;
            data.Y = y;
            data.Z = z;
            PositionChanged?.Invoke(this, new FramePositionChangedEventArgs { Data = data });
        }

        public void Press(int button) => ButtonPressed?.Invoke(this, new ProbeButtonEventArgs { Button = button });
    }

    public class StandInBundleManager : BundleManager
    {
        readonly List<TransmitterBundleStatus> transmitters;
        readonly Dictionary<string, List<BundleReference>> profiles = new Dictionary<string, List<BundleReference>>();
        List<BundleReference> references = new List<BundleReference>();
        bool collecting, calibrating;

        public StandInBundleManager(string[] transmitters) =>
            this.transmitters = transmitters.Select(name => new TransmitterBundleStatus { Name = name }).ToList();

        public override event EventHandler BundleCalibrated, BundleCalibrating, BundleReferenceCollecting, BundleReferenceCollected;

        public override bool CollectingBundleReference => collecting;

        public override bool CalibratingBundle => calibrating;

        internal void Record(object sender, FramePositionChangedEventArgs e)
        {
            if (collecting)
                references.Add(new BundleReference { FrameName = e.Data.Name, Index = references.Count(reference => reference.FrameName == e.Data.Name) });
        }

        public override void ClearBundleReferenceCollection() => references.Clear();

        public override void StartBundleReferenceCollection()
        {
            collecting = true;
            BundleReferenceCollecting?.Invoke(this, EventArgs.Empty);
        }

        public override void StopBundleReferenceCollection()
        {
            collecting = false;
            BundleReferenceCollected?.Invoke(this, EventArgs.Empty);
        }

        public override void BeginBundleCalibration()
        {
            calibrating = true;
            BundleCalibrating?.Invoke(this, EventArgs.Empty);
            ThreadPool.QueueUserWorkItem(state =>
            {
                foreach (var transmitter in transmitters)
                {
                    transmitter.TotalBundleReferences = transmitter.ValidBundleReferences = references.Count;
                    transmitter.Calibrated |= references.Count > 0;
                }
                calibrating = false;
                BundleCalibrated?.Invoke(this, EventArgs.Empty);
            });
        }

        public override bool RemoveBundleReference(string frameName, int index) =>
            references.RemoveAll(reference => reference.FrameName == frameName && reference.Index == index) > 0;

        public override void Load(string profileName) => references = profiles[profileName].ToList();

        public override void Save(string profileName) => profiles[profileName] = references.ToList();

        public override void PinAllTransmitters() => transmitters.ForEach(transmitter => transmitter.Calibrated = true);

        public override Collection<BundleReference> GetBundleReferences() => new Collection<BundleReference>(references);

        public override Collection<TransmitterBundleStatus> GetTransmitterBundleStatus() => new Collection<TransmitterBundleStatus>(transmitters);

        public override Collection<string> GetBundleProfiles() => new Collection<string>(profiles.Keys.ToList());
    }
}
