/*
 * Remotable contract for a frame: events for position changes and probe button presses, and its
 * current data as a FrameData object.
 */
using System;

namespace Ralronix.Surveyor.ObjectModel
{
    public abstract class Frame : MarshalByRefObject
    {
        public abstract event EventHandler<FramePositionChangedEventArgs> PositionChanged;

        public abstract event EventHandler<ProbeButtonEventArgs> ButtonPressed;

        public abstract FrameData GetData();

        [Obsolete("Use GetData() instead.")]
        public abstract string GetRawData();
    }
}
