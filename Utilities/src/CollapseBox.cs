/*
 * A GroupBox whose caption is a flat button; clicking it toggles the box between the button's
 * height and the last expanded height. OnSizeChanged records that height while the box is
 * expanded. Text or font changes re-measure the button, which also changes the collapsed height.
 * Collapsed fires after every toggle in either direction.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Utilities
{
  public class CollapseBox : GroupBox
  {
    private const int X_OFFSET = 8;
    private const int Y_OFFSET = 0;
    private const int W_ADDITION = 12;
    private const int H_ADDITION = 8;

    private const int COLLAPSED_HEIGHT = 4;

    private Button _titleButton;
    private int _normalHeight;

    public bool IsCollapsed
    {
      get
      {
        // Collapsed state is judged from height alone, so an expanded box resized to exactly the
        // button height also counts as collapsed.
        return Height == GetCollapsedHeight();
      }
    }

    public event EventHandler Collapsed;

    public CollapseBox()
    {
      SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
      CreateTitleButton();
      _normalHeight = Height;
    }

    public void Collapse()
    {
      // Collapse toggles: it expands if the box is already collapsed.
      if (IsCollapsed)
      {
        Height = _normalHeight;
      }
      else
      {
        Height = GetCollapsedHeight();
      }
      OnCollapsed(EventArgs.Empty);
    }

    private void CreateTitleButton()
    {
      if (_titleButton == null)
      {
        _titleButton = new Button();
        _titleButton.FlatStyle = FlatStyle.Popup;
      }
      System.Drawing.Graphics g = CreateGraphics();
      SizeF textSize = g.MeasureString(Text, Font);

      _titleButton.Text = Text;
      _titleButton.Font = Font;
      _titleButton.Location = new Point(X_OFFSET, Y_OFFSET);
      // For a caption measuring 40 by 13, the button is 52 by 21, and 21 becomes the collapsed
      // height.
      _titleButton.Width = (int)textSize.Width + W_ADDITION;
      _titleButton.Height = (int)textSize.Height + H_ADDITION;
      // CreateTitleButton runs again on every text or font change, so this check keeps the button
      // from being added, and its Click handler attached, more than once.
      if (!Controls.Contains(_titleButton))
      {
        Controls.Add(_titleButton);
        _titleButton.Click += new EventHandler(TitleButton_Click);
      }
    }

    private int GetCollapsedHeight()
    {
      return _titleButton.Height;
    }

    protected void OnCollapsed(EventArgs e)
    {
      if (Collapsed != null)
      {
        Collapsed(this, e);
      }
    }

    protected override void OnTextChanged(EventArgs e)
    {
      CreateTitleButton();
      base.OnTextChanged(e);
    }

    protected override void OnFontChanged(EventArgs e)
    {
      CreateTitleButton();
      base.OnFontChanged(e);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      // While collapsed the height is not recorded, so expanding restores the height from before
      // the collapse.
      if (!IsCollapsed)
      {
        _normalHeight = Height;
      }
      base.OnSizeChanged(e);
    }

    private void TitleButton_Click(object pSender, EventArgs e)
    {
      Collapse();
    }
  }
}
