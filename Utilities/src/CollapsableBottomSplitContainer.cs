/*
 * Split container whose Orientation is fixed to DockStyle.Bottom.
 */
using System.Windows.Forms;

namespace Utilities
{
  public class CollapsableBottomSplitContainer : CollapsableSplitContainer
  {
    protected override DockStyle Orientation
    {
      get { return DockStyle.Bottom; }
    }
  }
}
