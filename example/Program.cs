/*
 * Starts a StandInServer with transmitters T1 and T2 and connects with the first argument as key,
 * or "key" if there is none; a wrong key throws. It then adds one PCE, moves its frame twice while
 * reference collection is on, and polls until calibration ends before printing each transmitter's
 * state.
 */
using System;
using System.Threading;
using Ralronix.Surveyor.Configuration;
using Ralronix.Surveyor.ObjectModel.StandIn;

static class Program
{
    static void Main(string[] args)
    {
        var environment = StandInServer.Start("key", "T1", "T2").Connect(args.Length > 0 ? args[0] : "key");
        var pce = environment.AddPce(new PceConfiguration { Name = "PCE1", Port = "4000", DetectorA = "Probe" });
        Console.WriteLine($"{pce.Name} {pce.Port} {pce.DetectorA.Data.Name}");
        var bundleManager = environment.BundleManager;
        var frame = (StandInFrame)environment.GetFrames()[0];
        bundleManager.StartBundleReferenceCollection();
        frame.Move(1, 2, 3);
        frame.Move(4, 5, 6);
        bundleManager.StopBundleReferenceCollection();
        // Two moves while collecting give two references, so this prints "PCE1 4 5 6, 2
        // references".
        Console.WriteLine($"{frame.GetRawData()}, {bundleManager.GetBundleReferences().Count} references");
        bundleManager.BeginBundleCalibration();
        while (bundleManager.CalibratingBundle)
            Thread.Sleep(10);
        foreach (var transmitter in bundleManager.GetTransmitterBundleStatus())
            Console.WriteLine($"{transmitter.Name} {transmitter.Calibrated}");
    }
}
