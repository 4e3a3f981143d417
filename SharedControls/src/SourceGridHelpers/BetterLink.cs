/*
 * A base class for SourceGrid link cells. Each cell can decide whether it acts as a link, and
 * clicks count only on the drawn text, not anywhere in the cell. The nested view underlines the
 * text in blue when ShouldShowAsLink is true and reverts it otherwise. The nested controller shows
 * a hand cursor over the text and calls OnClick on a left-button release there. Both nested types
 * cast the cell to BetterLink, so they work only on BetterLink cells.
 */
using System;
using SourceGrid.Cells.Virtual;
using SourceGrid.Cells.Views;
using DevAge.Drawing;

namespace SharedControls.SourceGridHelpers
{
	public abstract class BetterLink : Link
	{
		public BetterLink()
		{
			this.View = new BetterLinkView();
			this.AddController(new BetterLinkController());
		}

		/// <summary>
		/// Defaults to a link for every cell; override to decide per cell from the context.
		/// </summary>
		protected virtual bool ShouldShowAsLink(SourceGrid.CellContext context)
		{
			return true;
		}

		protected abstract void OnClick(SourceGrid.CellContext context);
		
		#region Private Types

		class BetterLinkView : SourceGrid.Cells.Views.Cell
		{
			public BetterLinkView()
			{

			}

			protected override void PrepareView(SourceGrid.CellContext context)
			{
				// The font's underline state records whether link styling is applied, so the font
				// is replaced only when that state flips, not on every paint.
				bool isUnderlined = Font != null && (Font.Style & System.Drawing.FontStyle.Underline) != 0;

				if (((BetterLink)context.Cell).ShouldShowAsLink(context))
				{
					if (!isUnderlined)
					{
						Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont,
							System.Drawing.FontStyle.Underline);
						ForeColor = System.Drawing.Color.Blue;
					}
				}
				else if (isUnderlined)
				{
					Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont,
						System.Drawing.FontStyle.Regular);
					ForeColor = System.Windows.Forms.Control.DefaultForeColor;
				}

				base.PrepareView(context);
			}

		}

		class BetterLinkController : SourceGrid.Cells.Controllers.MouseCursor
		{
			public BetterLinkController() :
				base(System.Windows.Forms.Cursors.Hand, false)
			{

			}

			public override void OnMouseMove(SourceGrid.CellContext sender, System.Windows.Forms.MouseEventArgs e)
			{
				base.OnMouseMove(sender, e);
				// The hand appears only over the text span; elsewhere in the cell the cursor is
				// reset.
				if (IsMouseOverText(sender, e.Location))
					ApplyCursor(sender, e);
				else
					ResetCursor(sender, e);
			}

			public override void OnMouseLeave(SourceGrid.CellContext sender, System.EventArgs e)
			{
				base.OnMouseLeave(sender, e);
				ResetCursor(sender, e);
			}

			public override void OnMouseUp(SourceGrid.CellContext sender, System.Windows.Forms.MouseEventArgs e)
			{
				base.OnMouseUp(sender, e);
				// Only a left-button release over the text counts as a click.
				if (e.Button == System.Windows.Forms.MouseButtons.Left && IsMouseOverText(sender, e.Location))
					((BetterLink)sender.Cell).OnClick(sender);
			}

			private static bool IsMouseOverText(SourceGrid.CellContext context, System.Drawing.Point loc)
			{
				if (!((BetterLink)context.Cell).ShouldShowAsLink(context))
					return false;
				BetterLinkView view = (BetterLinkView)context.Cell.View;

				// The hit box is built from the cell rectangle, the view's padding and the
				// measured content size, starting at the top padding.
				System.Drawing.Rectangle rect = context.Grid.PositionToRectangle(context.Position);
				System.Drawing.Size size = view.Measure(context, rect.Size);

				bool alignRight;
				switch (view.TextAlignment)
				{
					case ContentAlignment.MiddleLeft:
						alignRight = false;
						break;
					case ContentAlignment.MiddleRight:
						alignRight = true;
						break;
					// Any other alignment throws, so link cells must use middle-left or
					// middle-right text alignment.
					default:
						throw new System.NotSupportedException(
							"Only middle left and middle right alignment supported");
				}

				bool yCond = loc.Y >= rect.Y + view.Padding.Top
						  && loc.Y <  rect.Y + view.Padding.Top + size.Height;

				bool xCond = alignRight
							? loc.X >= rect.Right - view.Padding.Right - size.Width
							       && loc.X < rect.Right - view.Padding.Right
							: loc.X >= rect.X + view.Padding.Left
							       && loc.X < rect.X + view.Padding.Left + size.Width;

				return yCond && xCond;
			}
		}

		#endregion
	}
}
