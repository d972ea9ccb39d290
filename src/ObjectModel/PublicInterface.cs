/*
 * Remotable entry point that reports connection state and exchanges a key for an Environment.
 */
using System;

namespace Ralronix.Surveyor.ObjectModel
{
    public abstract class PublicInterface : MarshalByRefObject
    {
        public abstract bool Connected { get; }

        public abstract Environment Connect(string key);
    }
}
