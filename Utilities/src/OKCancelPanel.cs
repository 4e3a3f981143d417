using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
  /// <summary>
  /// Hosts one control above a row of OK and Cancel buttons. The panel only reports the clicks;
  /// whoever shows it decides what OK and Cancel do and closes it.
  /// </summary>
  public class OKCancelPanel : UserControl
  {
    private const int BUTTON_WIDTH = 75;
    private const int BUTTON_HEIGHT = 23;
    private const int BUTTON_MARGIN = 6;

    private Panel pnlContent;
    private Panel pnlButtons;
    private Button btnOK;
    private Button btnCancel;

    public event EventHandler OKClicked;
    public event EventHandler CancelClicked;

    public OKCancelPanel()
    {
      InitializeComponent();
    }

    internal Button OKButton
    {
      get { return btnOK; }
    }

    internal Button CancelButton
    {
      get { return btnCancel; }
    }

    /// <summary>
    /// Replaces the hosted control. The panel takes the control's size plus the button row, and is
    /// never narrower than the two buttons.
    /// </summary>
    public void InstallControl(Control control)
    {
      Size contentSize = control.Size;
      pnlContent.Controls.Clear();
      control.Dock = DockStyle.Fill;
      pnlContent.Controls.Add(control);
      Size = new Size(
        Math.Max(contentSize.Width, MinimumButtonRowWidth),
        contentSize.Height + pnlButtons.Height);
    }

    internal static int MinimumButtonRowWidth
    {
      get { return 2 * BUTTON_WIDTH + 3 * BUTTON_MARGIN; }
    }

    protected virtual void OnOKClicked(EventArgs e)
    {
      if (OKClicked != null)
        OKClicked(this, e);
    }

    protected virtual void OnCancelClicked(EventArgs e)
    {
      if (CancelClicked != null)
        CancelClicked(this, e);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      OnOKClicked(EventArgs.Empty);
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      OnCancelClicked(EventArgs.Empty);
    }

    private void InitializeComponent()
    {
      this.pnlContent = new System.Windows.Forms.Panel();
      this.pnlButtons = new System.Windows.Forms.Panel();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.pnlButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlContent
      // 
      this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlContent.Name = "pnlContent";
      this.pnlContent.TabIndex = 0;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnOK.Location = new System.Drawing.Point(MinimumButtonRowWidth - 2 * (BUTTON_WIDTH + BUTTON_MARGIN), BUTTON_MARGIN);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(BUTTON_WIDTH, BUTTON_HEIGHT);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnCancel.Location = new System.Drawing.Point(MinimumButtonRowWidth - (BUTTON_WIDTH + BUTTON_MARGIN), BUTTON_MARGIN);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(BUTTON_WIDTH, BUTTON_HEIGHT);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // pnlButtons
      // 
      // Sized before the buttons are added, so that their right anchors keep the margin.
      this.pnlButtons.Size = new System.Drawing.Size(MinimumButtonRowWidth, BUTTON_HEIGHT + 2 * BUTTON_MARGIN);
      this.pnlButtons.Controls.Add(this.btnOK);
      this.pnlButtons.Controls.Add(this.btnCancel);
      this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlButtons.Name = "pnlButtons";
      this.pnlButtons.TabIndex = 1;
      // 
      // OKCancelPanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.pnlContent);
      this.Controls.Add(this.pnlButtons);
      this.Name = "OKCancelPanel";
      this.Size = new System.Drawing.Size(MinimumButtonRowWidth, 100);
      this.pnlButtons.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
