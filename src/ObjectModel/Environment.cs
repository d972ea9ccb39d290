/*
 * Abstract server environment, reached through a remote reference, that exposes the bundle manager
 * and the frame list and adds PCEs from a configuration.
 */
using System;
using System.Collections.ObjectModel;
using Ralronix.Surveyor.Configuration;

namespace Ralronix.Surveyor.ObjectModel
{
    public abstract class Environment : MarshalByRefObject
    {
        public abstract BundleManager BundleManager { get; }

        public abstract Collection<Frame> GetFrames();

        public abstract Pce AddPce(PceConfiguration configuration);
    }
}
