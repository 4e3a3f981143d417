namespace PlaybackEditor
{
    /// <summary>
    /// Callback signature for playback notifications, carrying one PlaybackEventArgs object.
    /// </summary>
    public delegate void PlaybackEvent(PlaybackEventArgs pbe);
}
