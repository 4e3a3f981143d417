namespace SharedControls
{
    /// <summary>
    /// A control whose user-visible strings can be read and replaced as one array (for
    /// translation). The meaning of each index is the control's own.
    /// </summary>
    public interface ILocalizable
    {
        string[] LocalizableValues { get; set; }
    }
}
