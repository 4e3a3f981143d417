/*
 * Callback signature taking a parent TreeNode and the TreeNode to remove from it.
 */
using System.Windows.Forms;

namespace Utilities
{
    public delegate void RemoveNodeDelegate(TreeNode toRemoveFrom, TreeNode toRemove);
}
