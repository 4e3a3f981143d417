/*
 * A ListBox that paints itself with double buffering. OnPaint fills the clip area with the back
 * colour and calls OnDrawItem for each item that intersects it, marking selected items. DrawMode
 * reports Normal while the underlying control stays OwnerDrawFixed, and in that mode OnDrawItem
 * draws each item's text itself. Any other mode passes straight to the base, leaving drawing to
 * DrawItem handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Utilities
{
	public class FlickerFreeListBox : ListBox
	{
		/// <summary>
		/// True while callers have asked for DrawMode.Normal. The base control is then kept at
		/// OwnerDrawFixed, so OnDrawItem is still called for every item.
		/// </summary>
		private bool inNormalDrawMode;

		// Constructors...
		public FlickerFreeListBox()
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			inNormalDrawMode = true;
			base.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		}

		// Overrides...
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (inNormalDrawMode)
			{
				if (Items.Count > 0)
				{
					e.DrawBackground();
					// DrawBackground reflects the state passed in from OnPaint. The text always
					// uses the control's fore colour and starts at the item's top-left corner.
					e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(this.ForeColor), new PointF((float)e.Bounds.X, (float)e.Bounds.Y));
				}
			}
			base.OnDrawItem(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Region iRegion = new Region(e.ClipRectangle);
			e.Graphics.FillRegion(new SolidBrush(this.BackColor), iRegion);
			if (Items.Count > 0)
			{
				for (int i = 0; i < Items.Count; ++i)
				{
					Rectangle irect = this.GetItemRectangle(i);
					if (e.ClipRectangle.IntersectsWith(irect))
					{
						// MultiSimple and MultiExtended both check SelectedIndices, while
						// SelectionMode.None never marks an item as selected.
						if ((SelectionMode == SelectionMode.One && this.SelectedIndex == i)
							|| (SelectionMode == SelectionMode.MultiSimple && SelectedIndices.Contains(i))
							|| (SelectionMode == SelectionMode.MultiExtended && SelectedIndices.Contains(i)))
						{
							OnDrawItem(new DrawItemEventArgs(e.Graphics, this.Font,
								irect, i,
								DrawItemState.Selected, this.ForeColor,
								this.BackColor));
						}
						else
						{
							OnDrawItem(new DrawItemEventArgs(e.Graphics, this.Font,
								irect, i,
								DrawItemState.Default, this.ForeColor,
								this.BackColor));
						}
						iRegion.Complement(irect);
					}
				}
			}
			base.OnPaint(e);
		}

		public override DrawMode DrawMode
		{
			get
			{
				if (inNormalDrawMode)
					return DrawMode.Normal;
				else
					return base.DrawMode;
			}
			set
			{
				if (value == DrawMode.Normal)
				{
					inNormalDrawMode = true;
					base.DrawMode = DrawMode.OwnerDrawFixed;
				}
				else
				{
					inNormalDrawMode = false;
					base.DrawMode = value;
				}
			}
		}
	}
}
