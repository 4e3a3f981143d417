/*
 * Declares delegate signatures for tree-node drop checks, single-byte callbacks, profile tree
 * notifications and field-container selection.
 */
using System.Windows.Forms;

namespace PersonalityEditor
{
    public delegate bool AllowsDropIntoDelegate(TreeNode pNode);

    public delegate void GotByte(byte pByte);

    public delegate void PersTreeDelegate(PersTree pTree, bool pLoadedNewProfile);

    public delegate void TkFieldContainerSelectHandler(object pSender, PersNodeField pNode);
}
