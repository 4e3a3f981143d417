/*
 * Split container whose Orientation is fixed to DockStyle.Right.
 */
using System.Windows.Forms;

namespace Utilities
{
  public class CollapsableRightSplitContainer : CollapsableSplitContainer
  {
    protected override DockStyle Orientation
    {
      get { return DockStyle.Right; }
    }
  }
}
