/// <summary>
/// Names the message subsets an action can target: all or selected.
/// </summary>
public enum ApplyToSubset
{
    AllMessages,
    Selection,
    Count
}
