/*
 * Declares a callback signature taking a parent TreeNode and a TreeNode to add to it.
 */
using System.Windows.Forms;

namespace Utilities
{
    public delegate void AddNodeDelegate(TreeNode toAddTo, TreeNode toAdd);
}
