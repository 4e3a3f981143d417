using System;

namespace PlaybackEditor
{
    /// <summary>
    /// Exception thrown anytime a blocking function detects that it should end because playback has been stopped;
    /// </summary>
    public class PlaybackStoppedException : Exception
    {
        /// <summary>
        /// Carries no message; the type alone signals that playback was stopped.
        /// </summary>
        public PlaybackStoppedException() : base() { }
    }
}
