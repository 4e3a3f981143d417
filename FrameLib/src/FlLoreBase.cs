namespace FrameLib {
    /// <summary>
    /// Base for lore helpers; each one keeps a reference to the FlLore that created it.
    /// </summary>
    public class FlLoreBase {
        protected FlLore lore;

        protected FlLoreBase(FlLore lore) {
            this.lore = lore;
        }
    }
}
