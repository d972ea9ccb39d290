/*
 * Serializable event arguments carry either a moved frame's data or the number of a pressed probe
 * button.
 */
using System;

namespace Ralronix.Surveyor.ObjectModel
{
    [Serializable]
    public class FramePositionChangedEventArgs : EventArgs
    {
        public FrameData Data;
    }

    [Serializable]
    public class ProbeButtonEventArgs : EventArgs
    {
        public int Button;
    }
}
