namespace SharedControls.Panels.Graphical.Glyph
{
    /// <summary>
    /// Handler for Mouse Down Events:
    /// </summary>
    /// <param name="pPrimaryButton">True if the primary button (typically the left) was pressed. If False secondary or the right button was pressed.</param>
    public delegate void GlyphMouseDownHandler(Glyph pSender, bool pPrimaryButton);
}
