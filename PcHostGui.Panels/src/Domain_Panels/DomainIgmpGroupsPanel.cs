using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates.Domain_Templates;

namespace PcHostGui.Panels.Domain_Panels {
  public class DomainIgmpGroupsPanel : TemplatedControl {
    #region Component Designer generated code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated methods

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.elemHostMain = new System.Windows.Forms.Integration.ElementHost();
      this.SuspendLayout();
      // 
      // elemHostMain
      // 
      this.elemHostMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.elemHostMain.Location = new System.Drawing.Point(4, 4);
      this.elemHostMain.Name = "elemHostMain";
      this.elemHostMain.Size = new System.Drawing.Size(488, 344);
      this.elemHostMain.TabIndex = 0;
      this.elemHostMain.Text = "elementHost1";
      this.elemHostMain.Child = null;
      // 
      // DomainIgmpGroupsPanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.elemHostMain);
      this.Name = "DomainIgmpGroupsPanel";
      this.Padding = new System.Windows.Forms.Padding(4);
      this.Size = new System.Drawing.Size(496, 352);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Integration.ElementHost elemHostMain;

    #endregion
    private DomainIpmcGroupsControl mainCtrl;
    private DomainIgmpGroupsTemplate template;
    private Label overlayLbl;

    public DomainIgmpGroupsPanel(DomainIgmpGroupsTemplate template) {
      this.template = template;
    }

    // Call this method to perform initialization
    // process that should be performed after the template
    // has been loaded.
    public override void FinishConstruction() {
      // Layout is built here rather than in the constructor, so it runs only after the template
      // has been loaded.
      InitializeComponent();

      overlayLbl = new System.Windows.Forms.Label() {
        Text = "You must enable IP Multicast on this domain to use this feature.",
        AutoSize = false,
        Size = this.ClientSize,
        Location = new Point(0, 0),
        Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
        TextAlign = ContentAlignment.MiddleCenter,
        Visible = false
      };

      this.Controls.Add(overlayLbl);


      mainCtrl = new DomainIpmcGroupsControl(template);


      elemHostMain.Child = mainCtrl;
    }

    public override PcHostGui.Templates.DeviceTemplate Template {
      get { return template; }
      // A template of any other type leaves the field null, which RevertWidgets then skips.
      set { template = value as DomainIgmpGroupsTemplate; }
    }

    #region Buttons

    public override bool CanApply {
      get { return true; }
    }

    public override bool CanRevert {
      get { return true; }
    }

    #endregion
    #region Gui Update Functions

    // Updates the Panel to show the selected template data
    public override void RevertWidgets() {
      if (template == null) { //No need to revert as this is not our template
        return;
      }
      // Marshals the refresh onto the UI thread; Invoke blocks until it finishes.
      Invoke(new MethodInvoker(RevertWidgetsGui));
    }

    private void RevertWidgetsGui() {
      mainCtrl.ForceRefresh();
    }

    #endregion
    #region Overrides

    /// <summary>
    /// Loads the domain's multicast settings only on the first view; later views reuse them. The
    /// overlay is updated after the dirty check, whose revert can reload the Enabled state, so the
    /// notice reflects the Enabled state that is shown.
    /// </summary>
    public override void UserViewStarted() {
      base.UserViewStarted();
      if (!template.Domain.Igmp.HasRevertedAtLeastOnce)
        template.Domain.Igmp.Revert();
      RevertIfDirty();
      UpdateOverlay();
    }

    public override void DoApply() {
      base.DoApply();
      // After applying, reverts so the list is reloaded from the applied settings.
      DoRevert();
    }

    #endregion
    private void UpdateOverlay() {
      if (template.Domain.Igmp.Enabled) {
        overlayLbl.Visible = false;
      } else {
        overlayLbl.Visible = true;
        // The label was added after the element host, so it is brought to the front to cover the
        // hosted control while multicast is off.
        overlayLbl.BringToFront();
      }
    }
  }
}
