/*
 * Checks the server from a separate application domain: key checking on connect, PCE creation and
 * snapshot round trips, frame events reaching handlers here, and calibration counting the
 * references gathered while a frame moves.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Ralronix.Surveyor.Configuration;
using Xunit;

namespace Ralronix.Surveyor.ObjectModel.StandIn
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets server events call the handlers below by remote
    /// reference, so the fields they set are this instance's.
    /// </summary>
    public class StandInServerTests : MarshalByRefObject
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh server with the
        /// single transmitter T1 and no frames.
        /// </summary>
        readonly Environment environment = StandInServer.Start("key", "T1").Connect("key");
        readonly ManualResetEvent calibrated = new ManualResetEvent(false);
        FrameData moved;
        int button;

        [Fact]
        public void ConnectRefusesAWrongKey()
        {
            var server = StandInServer.Start("key");
            Assert.Throws<UnauthorizedAccessException>(() => server.Connect("wrong"));
            server.Connect("key");
            Assert.True(server.Connected);
        }

        [Fact]
        public void PceKeepsItsConfigurationAndSnapshotsComeBackWhole()
        {
            var configuration = new PceConfiguration { Name = "P1", DetectorA = "A" };
            var pce = environment.AddPce(configuration);
            // Renaming the configuration afterwards must not reach the PCE, which copied its
            // fields when it was added.
            configuration.Name = "P2";
            Assert.Equal("P1", pce.Name);
            Assert.Equal("A", pce.DetectorA.Data.Name);
            var monument = new MonumentSnapshot { Rays = new List<TransmitterRaySnapshot>() };
            monument.Rays.Add(new TransmitterRaySnapshot { Target = monument });
            pce.DetectorB = monument;
            var copy = Assert.IsType<MonumentSnapshot>(pce.DetectorB);
            // The ray's target must come back as the very snapshot that holds it, so the cycle
            // survives the round trip.
            Assert.Same(copy, copy.Rays[0].Target);
        }

        [Fact]
        public void FrameEventsReachTheClient()
        {
            environment.AddPce(new PceConfiguration { Name = "P1" });
            var frame = (StandInFrame)environment.GetFrames()[0];
            frame.PositionChanged += OnPositionChanged;
            frame.ButtonPressed += OnButtonPressed;
            frame.Move(1, 2, 3);
            frame.Press(2);
            Assert.Equal(3, moved.Z);
            Assert.Equal(2, button);
        }

        [Fact]
        public void CalibrationCountsTheCollectedReferences()
        {
            environment.AddPce(new PceConfiguration { Name = "P1" });
            var bundleManager = environment.BundleManager;
            bundleManager.StartBundleReferenceCollection();
            ((StandInFrame)environment.GetFrames()[0]).Move(1, 2, 3);
            bundleManager.StopBundleReferenceCollection();
            // Clearing the returned collection must leave the server's references in place, as the
            // next read shows.
            bundleManager.GetBundleReferences().Clear();
            Assert.Equal("P1", bundleManager.GetBundleReferences()[0].FrameName);
            bundleManager.BundleCalibrated += OnBundleCalibrated;
            bundleManager.BeginBundleCalibration();
            // Calibration finishes on a pool thread, so wait up to ten seconds for its event.
            Assert.True(calibrated.WaitOne(10000));
            Assert.Equal(1, bundleManager.GetTransmitterBundleStatus()[0].ValidBundleReferences);
        }

        void OnPositionChanged(object sender, FramePositionChangedEventArgs e) => moved = e.Data;
        void OnButtonPressed(object sender, ProbeButtonEventArgs e) => button = e.Button;
        void OnBundleCalibrated(object sender, EventArgs e) => calibrated.Set();
    }
}
