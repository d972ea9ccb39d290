/*
 * Remotable contract for a Pce whose settings mirror the configuration record, but exposes its
 * four detectors as DetectorSnapshot objects rather than strings, and adds a read-write status.
 */
using System;
using Ralronix.Surveyor.Configuration;

namespace Ralronix.Surveyor.ObjectModel
{

    public abstract class Pce : MarshalByRefObject
    {
        public abstract string Name { get; set; }

        public abstract string IPAddress { get; set; }

        public abstract string Port { get; set; }

        public abstract PceType Type { get; set; }

        public abstract string Description { get; set; }

        /// <summary>
        /// Snapshots are serializable rather than MarshalByRefObject, so remote callers receive
        /// copies.
        /// </summary>
        public abstract DetectorSnapshot DetectorA { get; set; }

        public abstract DetectorSnapshot DetectorB { get; set; }

        public abstract DetectorSnapshot DetectorC { get; set; }

        public abstract DetectorSnapshot DetectorD { get; set; }

        public abstract PceStatus Status { get; set; }
    }

}
