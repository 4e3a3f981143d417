/*
 * Keeps a template's byte list in sync with a hexadecimal byte box. The constructor only stores
 * the template, and FinishConstruction builds the controls, so it must run before any revert or
 * edit. RevertWidgets loads the template's bytes into the box on the UI thread. User edits replace
 * the template's bytes.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Link_Templates;
using SharedControls;

#endregion

namespace PcHostGui.Panels.Link_Panels
{
  public class LinkLegacyPppoePlusPanel : TemplatedControl
  {
    #region Fields

    private IContainer components;

    private Label lblTop;
    private ByteStringBox byteBox;

    #endregion

    private LinkLegacyPppoePlusTemplate template;

    /// <summary>
    /// Nesting counter: while it is above zero, byteBox_TextChanged ignores changes, so loading the
    /// box from the template does not write back into it.
    /// </summary>
    private int suspendEvents;

    #region controls written by form designer
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.lblTop = new System.Windows.Forms.Label();
      this.byteBox = new SharedControls.ByteStringBox();
      this.SuspendLayout();
      // 
      // lblTop
      // 
      this.lblTop.AutoSize = true;
      this.lblTop.Location = new System.Drawing.Point(7, 7);
      this.lblTop.Margin = new System.Windows.Forms.Padding(3);
      this.lblTop.Name = "lblTop";
      this.lblTop.Size = new System.Drawing.Size(216, 13);
      this.lblTop.TabIndex = 0;
      this.lblTop.Text = "Relay-Session-ID TAG Value (Hexadecimal):";
      // 
      // byteBox
      // 
      this.byteBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.byteBox.Location = new System.Drawing.Point(7, 26);
      this.byteBox.MaximumLength = -1;
      this.byteBox.Name = "byteBox";
      this.byteBox.Size = new System.Drawing.Size(474, 20);
      this.byteBox.TabIndex = 0;
      this.byteBox.TextChanged += new System.EventHandler(this.byteBox_TextChanged);
      // 
      // LinkLegacyPppoePlusPanel
      // 
      this.Controls.Add(this.lblTop);
      this.Controls.Add(this.byteBox);
      this.Name = "LinkLegacyPppoePlusPanel";
      this.Padding = new System.Windows.Forms.Padding(4);
      this.Size = new System.Drawing.Size(488, 326);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    public LinkLegacyPppoePlusPanel(LinkLegacyPppoePlusTemplate template)
    {
      this.template = template;
    }

    public override void FinishConstruction()
    {
      InitializeComponent();
    }

    public override bool CanApply
    {
      get { return true; }
    }

    public override bool CanRevert
    {
      get { return true; }
    }

    public override DeviceTemplate Template
    {
      get { return template; }
      // A template of any other type becomes null here, and RevertWidgets then does nothing.
      set { template = value as LinkLegacyPppoePlusTemplate;  }
    }

    public override void RevertWidgets()
    {
      if (template == null)
        return;
      Invoke(new MethodInvoker(RevertWidgetsGui));
    }

    private void RevertWidgetsGui()
    {
      suspendEvents++;

      byteBox.Value = template.Data.ToArray();

      suspendEvents--;
    }

    public override void UserViewStarted()
    {
      base.UserViewStarted();
      RevertIfDirty();
    }

    public override void DoApply()
    {
      base.DoApply();
      DoRevert();
    }

    private void byteBox_TextChanged(object sender, EventArgs e)
    {
      if (suspendEvents > 0)
        return;
      // Clearing first makes the box's bytes replace the list instead of being appended to it.
      template.Data.Clear();
      template.Data.AddRange(byteBox.Value);
    }
  }
}
