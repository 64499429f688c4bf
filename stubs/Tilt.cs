// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.
using System;

namespace Brimeto.Ssi.Interfaces.Tilt
{
    /// <summary>Reads the tilt of the sensor.</summary>
    public interface ISsiTilt
    {
    }

    /// <summary>Enables and disables the tilt compensator.</summary>
    public interface ISsiTiltCompensator
    {
    }

    /// <summary>The states of the tilt.</summary>
    public enum TiltState
    {
        Level,
        NotLevel
    }

    /// <summary>A tilt reading.</summary>
    public class LevelTilt
    {
    }

    /// <summary>The states of tilt streaming.</summary>
    public enum StreamingState
    {
        Stopped,
        Started
    }

    /// <summary>The data of the streaming state's change event.</summary>
    public class StreamingStateChangedEventArgs : EventArgs
    {
        /// <summary>Creates the event data for a new streaming state.</summary>
        public StreamingStateChangedEventArgs(StreamingState streamingState)
        {
            StreamingState = streamingState;
        }

        /// <summary>Gets the new streaming state.</summary>
        public StreamingState StreamingState { get; }
    }

    /// <summary>The data of the tilt state's change event.</summary>
    public class TiltStateChangedEventArgs : EventArgs
    {
    }

    /// <summary>The data of the tilt's change event.</summary>
    public class TiltChangedEventArgs : EventArgs
    {
    }
}
