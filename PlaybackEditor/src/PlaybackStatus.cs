namespace PlaybackEditor
{
    /// <summary>
    /// Playback run states; Invalid and Max bracket the starting, paused, running, waiting and
    /// ending states.
    /// </summary>
    public enum PlaybackStatus
    {
        Invalid,
        Starting,
        Paused,
        Running,
        WaitingForResponses,
        Completed,
        Stopped,
        Aborted,
        Max
    }
}
