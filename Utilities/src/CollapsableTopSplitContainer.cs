/*
 * Split container whose Orientation is fixed to DockStyle.Top.
 */
using System.Windows.Forms;

namespace Utilities
{
  public class CollapsableTopSplitContainer : CollapsableSplitContainer
  {
    protected override DockStyle Orientation
    {
      get { return DockStyle.Top; }
    }
  }
}
