namespace PlaybackEditor
{
    /// <summary>
    /// Classifies a message as a sent request, a response, or autonomous.
    /// </summary>
    public enum MessageTransactionType
    {
        Request,
        Response,
        Autonomous
    }
}
