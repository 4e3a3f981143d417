namespace PcHostGui.Panels.Link_Panels.TELBEZO
{
    /// <summary>
    /// The fields of a TELBEZO LLID queue entry, in the order of the panel's spinners; MaxLinked
    /// is their count.
    /// </summary>
    public enum TelbezoOnuLlidField
    {
        QueueId,
        WrrWeight,
        MaxLinked
    }
}
