namespace SharedControls.Panels
{
    /// <summary>
    /// One field selector of an ONU port: which bits of which layer a rule clause compares.
    /// </summary>
    public interface IOnuFieldSelector
    {
        /// <summary>
        /// How many rules use this selector.
        /// </summary>
        byte ReferenceCount { get; set; }

        byte LayerSelect { get; set; }

        byte DWordOffset { get; set; }

        byte BitOffset { get; set; }

        byte BitWidth { get; set; }

        /// <summary>
        /// The display name of the selector in the given selector slot.
        /// </summary>
        string ToString(int index);
    }
}
