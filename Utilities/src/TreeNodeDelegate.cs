/*
 * Callback signature that takes one TreeNode and returns nothing.
 */
using System.Windows.Forms;

namespace Utilities
{
    public delegate void TreeNodeDelegate(TreeNode tn);
}
