using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// Tree node of a profile tree shown beside a TkFieldContainer (the profile diff's path and
    /// contents entries refer to one per side).
    /// </summary>
    public class TkContainerNode : TreeNode
    {
    }
}
