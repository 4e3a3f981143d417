namespace PlaybackEditor
{
    /// <summary>
    /// Sets where merged records go: after, before, or mixed into the current list.
    /// </summary>
    public enum MergeMode
    {
        Append,
        Prepend,
        Integrate
    }
}
