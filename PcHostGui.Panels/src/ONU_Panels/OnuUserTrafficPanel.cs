/*
 * A Windows Forms panel that turns ONU user traffic on or off through an OnuUserTrafficTemplate
 * and shows the outcome of the last attempt. Each button hands DoEnableDisable to
 * PostActionDesired with a flag, true to enable and false to disable. DoEnableDisable calls the
 * template's Enable or Disable and writes the operation name and the result to two labels. When
 * the panel is built with a template, its controls exist only after FinishConstruction runs. The
 * panel never reads back the current traffic state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PcHostGui.Templates.ONU_Templates;


namespace PcHostGui.Panels.ONU_Panels
{
    public class OnuUserTrafficPanel : TemplatedControl
    {
        #region Constructors

        /// <summary>
        /// Constructor used at design time
        /// </summary>
        public OnuUserTrafficPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public OnuUserTrafficPanel(OnuUserTrafficTemplate pTemplate)
        {
            // Controls are not created here; they stay null until FinishConstruction runs
            // InitializeComponent.
            _t = pTemplate;
        }

        public override void FinishConstruction()
        {
            // Creates every child control and hooks up both Click handlers, so the template
            // constructor depends on this call.
            InitializeComponent();
        }

        #endregion

        #region Overrides

        public override bool CanApply
        {
            // The buttons act at once through DoEnableDisable, so this panel holds no pending edit
            // to apply.
            get { return false; }
        }

        public override bool CanRevert
        {
            // As with CanApply, no pending edit is held that could be reverted.
            get { return false; }
        }

        public override PcHostGui.Templates.DeviceTemplate Template
        {
            get { return _t; }
            // A template of any other type is stored as null, and DoEnableDisable then does
            // nothing.
            set { _t = value as OnuUserTrafficTemplate; }
        }

        #endregion

        #region Private Methods

        private void ButtonEnable_Click(object pSender, EventArgs e)
        {
            // The Disable button makes the same call but passes false, so both buttons share one
            // action.
            PostActionDesired(true, DoEnableDisable, true);
        }

        private void ButtonDisable_Click(object pSender, EventArgs e)
        {
            PostActionDesired(true, DoEnableDisable, false);
        }

        private void DoEnableDisable(bool pEnable)
        {
            // With no template or no connection, nothing is sent and both labels keep their
            // previous text.
            if (null != _t && _t.IsConnected)
            {
                // Only this boolean return reaches the panel, so the status label can say success
                // or failure and nothing more.
                bool result = pEnable
                                  ? _t.Enable()
                                  : _t.Disable();
                // The label reuses the button captions, so renaming a button also changes what is
                // shown here.
                LabelLastOpType.Text = pEnable
                                           ? ButtonEnable.Text
                                           : ButtonDisable.Text;
                LabelLastOpStatus.Text = result
                                             ? "Successful!"
                                             : "Not Successful!";
            }
        }

        #endregion

        #region Vars

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        private GroupBox GroupBoxMain;
        private Button ButtonEnable;
        private Button ButtonDisable;
        private Label LabelNote;
        private Label LabelLastOpLabel;
        private Label LabelLastOpType;
        private Label LabelLastOpStatus;
        private OnuUserTrafficTemplate _t;

        #endregion

        #region IDispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// LabelLastOpType starts as "None Yet" and LabelLastOpStatus starts empty. Both change
        /// only after DoEnableDisable runs with a connected template.
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBoxMain = new System.Windows.Forms.GroupBox();
            this.LabelLastOpStatus = new System.Windows.Forms.Label();
            this.LabelLastOpType = new System.Windows.Forms.Label();
            this.LabelLastOpLabel = new System.Windows.Forms.Label();
            this.LabelNote = new System.Windows.Forms.Label();
            this.ButtonDisable = new System.Windows.Forms.Button();
            this.ButtonEnable = new System.Windows.Forms.Button();
            this.GroupBoxMain.SuspendLayout();
            this.SuspendLayout();
            //
            // GroupBoxMain
            //
            this.GroupBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)
                                        ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                           | System.Windows.Forms.AnchorStyles.Right))));
            this.GroupBoxMain.Controls.Add(this.LabelLastOpStatus);
            this.GroupBoxMain.Controls.Add(this.LabelLastOpType);
            this.GroupBoxMain.Controls.Add(this.LabelLastOpLabel);
            this.GroupBoxMain.Controls.Add(this.LabelNote);
            this.GroupBoxMain.Controls.Add(this.ButtonDisable);
            this.GroupBoxMain.Controls.Add(this.ButtonEnable);
            this.GroupBoxMain.Location = new System.Drawing.Point(8, 8);
            this.GroupBoxMain.Name = "GroupBoxMain";
            this.GroupBoxMain.Size = new System.Drawing.Size(480, 120);
            this.GroupBoxMain.TabIndex = 0;
            this.GroupBoxMain.TabStop = false;
            this.GroupBoxMain.Text = "Enable/Disable ONU User Traffic";
            //
            // LabelLastOpStatus
            //
            this.LabelLastOpStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F,
                                                 System.Drawing.FontStyle.Bold,
                                                 System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelLastOpStatus.Location = new System.Drawing.Point(248, 88);
            this.LabelLastOpStatus.Name = "LabelLastOpStatus";
            this.LabelLastOpStatus.Size = new System.Drawing.Size(112, 20);
            this.LabelLastOpStatus.TabIndex = 4;
            this.LabelLastOpStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // LabelLastOpType
            //
            this.LabelLastOpType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                                                System.Drawing.FontStyle.Italic,
                                                System.Drawing.GraphicsUnit.Point,
                                                ((byte)(0)));
            this.LabelLastOpType.Location = new System.Drawing.Point(96, 88);
            this.LabelLastOpType.Name = "LabelLastOpType";
            this.LabelLastOpType.Size = new System.Drawing.Size(152, 20);
            this.LabelLastOpType.TabIndex = 3;
            this.LabelLastOpType.Text = "None Yet";
            this.LabelLastOpType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // LabelLastOpLabel
            //
            this.LabelLastOpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                                                 System.Drawing.FontStyle.Regular,
                                                 System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelLastOpLabel.Location = new System.Drawing.Point(8, 88);
            this.LabelLastOpLabel.Name = "LabelLastOpLabel";
            this.LabelLastOpLabel.Size = new System.Drawing.Size(88, 20);
            this.LabelLastOpLabel.TabIndex = 2;
            this.LabelLastOpLabel.Text = "Last Operation:";
            this.LabelLastOpLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // LabelNote
            //
            this.LabelNote.Location = new System.Drawing.Point(8, 16);
            this.LabelNote.Name = "LabelNote";
            this.LabelNote.Size = new System.Drawing.Size(440, 28);
            this.LabelNote.TabIndex = 0;
            this.LabelNote.Text = "Note: Information regarding whether ONU user traffic is currently enabled or disabled is not available.";
            this.LabelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ButtonDisable
            //
            this.ButtonDisable.Location = new System.Drawing.Point(176, 56);
            this.ButtonDisable.Name = "ButtonDisable";
            this.ButtonDisable.Size = new System.Drawing.Size(160, 23);
            this.ButtonDisable.TabIndex = 1;
            this.ButtonDisable.Text = "DISABLE ONU User Traffic";
            this.ButtonDisable.Click += new System.EventHandler(this.ButtonDisable_Click);
            //
            // ButtonEnable
            //
            this.ButtonEnable.Location = new System.Drawing.Point(8, 56);
            this.ButtonEnable.Name = "ButtonEnable";
            this.ButtonEnable.Size = new System.Drawing.Size(160, 23);
            this.ButtonEnable.TabIndex = 0;
            this.ButtonEnable.Text = "ENABLE ONU User Traffic";
            this.ButtonEnable.Click += new System.EventHandler(this.ButtonEnable_Click);
            //
            // OnuUserTrafficPanel
            //
            this.Controls.Add(this.GroupBoxMain);
            this.DockPadding.All = 4;
            this.Name = "OnuUserTrafficPanel";
            this.Size = new System.Drawing.Size(496, 352);
            this.GroupBoxMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
