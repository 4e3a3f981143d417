/*
 * Edits the IGMP frame-copy flags held in a DomainIgmpFrameCopyTemplate for one domain. A list
 * shows two italic header rows (indices 0 and 4) and seven frame categories, each with a status
 * suffix for the direction chosen by the radio buttons. Selecting a category loads the three
 * checkboxes from the flag bits of that category's Upstream or Downstream value. Ticking a
 * checkbox writes the bit back into the template and rebuilds the list. The shared suspendEvents
 * flag keeps these programmatic updates from re-entering the handlers, and an overlay label covers
 * the page while IGMP is disabled on the domain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui;
using PcHostGui.Templates;
using PcHostGui.Templates.Domain_Templates;
using SD = System.Drawing;

namespace PcHostGui.Panels.Domain_Panels
{
    /// <summary>
    /// Panel class controls behavior of the IGMP Frame Copy page used in a Domain
    /// </summary>
    public class DomainIgmpFrameCopyPanel : TemplatedControl
    {
        #region Dispose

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

        #region Private Variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private CheckBox chkCaptureIfNotForwarded;
        private CheckBox chkCaptureIfForwarded;
        private Button btnAllNotProc;
        private CheckBox chkAllowProcess;
        private Button btnAllNotCap;
        private Button btnAllCap;
        /// <summary>
        /// Holds the three flag checkboxes; it stays hidden until a category row is selected.
        /// </summary>
        private System.Windows.Forms.Panel PanelCheckBoxes;
        private GroupBox grpFrames;
        /// <summary>
        /// Row positions are fixed by UpdateListBox; GetCurrentStruct, the header checks and
        /// DrawItem all rely on the same indices.
        /// </summary>
        private ListBox lstMain;
        private RadioButton radioDownstream;
        private RadioButton radioUpstream;
        private Label lblDir;

        /// <summary>
        /// Both the source and the destination of every flag edit; null if a template of another
        /// type is assigned through the Template setter.
        /// </summary>
        private DomainIgmpFrameCopyTemplate template;
        /// <summary>
        /// True while this class changes the checkboxes or the list itself, so the event handlers
        /// ignore those changes instead of writing them back to the template.
        /// </summary>
        private bool suspendEvents = false;
        /// <summary>
        /// Created in FinishConstruction, not by the designer code.
        /// </summary>
        private Label overlayLbl;

        #endregion

        #region Class Interface

        /// <summary>
        /// Designer layout. It starts with the checkbox panel hidden and Upstream checked, so the
        /// direction is Upstream until the user changes it. Only radioUpstream has a handler;
        /// because the two radios share a group, it fires on every direction change.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkCaptureIfNotForwarded = new System.Windows.Forms.CheckBox();
            this.chkCaptureIfForwarded = new System.Windows.Forms.CheckBox();
            this.btnAllNotProc = new System.Windows.Forms.Button();
            this.chkAllowProcess = new System.Windows.Forms.CheckBox();
            this.btnAllNotCap = new System.Windows.Forms.Button();
            this.btnAllCap = new System.Windows.Forms.Button();
            this.PanelCheckBoxes = new System.Windows.Forms.Panel();
            this.grpFrames = new System.Windows.Forms.GroupBox();
            this.lstMain = new System.Windows.Forms.ListBox();
            this.radioDownstream = new System.Windows.Forms.RadioButton();
            this.radioUpstream = new System.Windows.Forms.RadioButton();
            this.lblDir = new System.Windows.Forms.Label();
            this.PanelCheckBoxes.SuspendLayout();
            this.grpFrames.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkCaptureIfNotForwarded
            // 
            this.chkCaptureIfNotForwarded.Location = new System.Drawing.Point(0, 128);
            this.chkCaptureIfNotForwarded.Name = "chkCaptureIfNotForwarded";
            this.chkCaptureIfNotForwarded.Size = new System.Drawing.Size(188, 60);
            this.chkCaptureIfNotForwarded.TabIndex = 4;
            this.chkCaptureIfNotForwarded.Text = "Capture these frames if the multicast group associated with the frame IS NOT curre" +
                "ntly being forwarded.";
            this.chkCaptureIfNotForwarded.CheckedChanged += new System.EventHandler(this.chkCaptureIfNotForwarded_CheckedChanged);
            // 
            // chkCaptureIfForwarded
            // 
            this.chkCaptureIfForwarded.Location = new System.Drawing.Point(0, 64);
            this.chkCaptureIfForwarded.Name = "chkCaptureIfForwarded";
            this.chkCaptureIfForwarded.Size = new System.Drawing.Size(188, 60);
            this.chkCaptureIfForwarded.TabIndex = 3;
            this.chkCaptureIfForwarded.Text = "Capture these frames if the multicast group associated with the frame IS currently" +
                " being forwarded.";
            this.chkCaptureIfForwarded.CheckedChanged += new System.EventHandler(this.chkCaptureIfForwarded_CheckedChanged);
            // 
            // btnAllNotProc
            // 
            this.btnAllNotProc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllNotProc.Location = new System.Drawing.Point(236, 321);
            this.btnAllNotProc.Name = "btnAllNotProc";
            this.btnAllNotProc.Size = new System.Drawing.Size(108, 23);
            this.btnAllNotProc.TabIndex = 7;
            this.btnAllNotProc.Text = "All: Not Processed";
            this.btnAllNotProc.UseVisualStyleBackColor = true;
            this.btnAllNotProc.Click += new System.EventHandler(this.btnAllNotProc_Click);
            // 
            // chkAllowProcess
            // 
            this.chkAllowProcess.Location = new System.Drawing.Point(0, 0);
            this.chkAllowProcess.Name = "chkAllowProcess";
            this.chkAllowProcess.Size = new System.Drawing.Size(188, 60);
            this.chkAllowProcess.TabIndex = 2;
            this.chkAllowProcess.Text = "Allow OLT IP Multicast proxy to process these frames.";
            this.chkAllowProcess.CheckedChanged += new System.EventHandler(this.chkAllowProcess_CheckedChanged);
            // 
            // btnAllNotCap
            // 
            this.btnAllNotCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllNotCap.Location = new System.Drawing.Point(122, 321);
            this.btnAllNotCap.Name = "btnAllNotCap";
            this.btnAllNotCap.Size = new System.Drawing.Size(108, 23);
            this.btnAllNotCap.TabIndex = 6;
            this.btnAllNotCap.Text = "All: Not Captured";
            this.btnAllNotCap.UseVisualStyleBackColor = true;
            this.btnAllNotCap.Click += new System.EventHandler(this.btnAllNotCap_Click);
            // 
            // btnAllCap
            // 
            this.btnAllCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllCap.Location = new System.Drawing.Point(8, 321);
            this.btnAllCap.Name = "btnAllCap";
            this.btnAllCap.Size = new System.Drawing.Size(108, 23);
            this.btnAllCap.TabIndex = 5;
            this.btnAllCap.Text = "All: Captured";
            this.btnAllCap.UseVisualStyleBackColor = true;
            this.btnAllCap.Click += new System.EventHandler(this.btnAllCap_Click);
            // 
            // PanelCheckBoxes
            // 
            this.PanelCheckBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelCheckBoxes.Controls.Add(this.chkCaptureIfNotForwarded);
            this.PanelCheckBoxes.Controls.Add(this.chkCaptureIfForwarded);
            this.PanelCheckBoxes.Controls.Add(this.chkAllowProcess);
            this.PanelCheckBoxes.Location = new System.Drawing.Point(301, 37);
            this.PanelCheckBoxes.Name = "PanelCheckBoxes";
            this.PanelCheckBoxes.Size = new System.Drawing.Size(188, 188);
            this.PanelCheckBoxes.TabIndex = 12;
            this.PanelCheckBoxes.Visible = false;
            // 
            // grpFrames
            // 
            this.grpFrames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFrames.Controls.Add(this.lstMain);
            this.grpFrames.Controls.Add(this.radioDownstream);
            this.grpFrames.Controls.Add(this.radioUpstream);
            this.grpFrames.Controls.Add(this.lblDir);
            this.grpFrames.Location = new System.Drawing.Point(8, 7);
            this.grpFrames.Name = "grpFrames";
            this.grpFrames.Size = new System.Drawing.Size(284, 308);
            this.grpFrames.TabIndex = 1;
            this.grpFrames.TabStop = false;
            this.grpFrames.Text = "Frame Types to Capture";
            // 
            // lstMain
            // 
            this.lstMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMain.BackColor = System.Drawing.SystemColors.Control;
            this.lstMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstMain.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstMain.IntegralHeight = false;
            this.lstMain.ItemHeight = 15;
            this.lstMain.Location = new System.Drawing.Point(8, 44);
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(264, 258);
            this.lstMain.TabIndex = 2;
            this.lstMain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstMain_DrawItem);
            this.lstMain.SelectedIndexChanged += new System.EventHandler(this.lstMain_SelectedIndexChanged);
            // 
            // radioDownstream
            // 
            this.radioDownstream.Location = new System.Drawing.Point(152, 20);
            this.radioDownstream.Name = "radioDownstream";
            this.radioDownstream.Size = new System.Drawing.Size(88, 20);
            this.radioDownstream.TabIndex = 1;
            this.radioDownstream.Text = "Downstream";
            // 
            // radioUpstream
            // 
            this.radioUpstream.Checked = true;
            this.radioUpstream.Location = new System.Drawing.Point(80, 20);
            this.radioUpstream.Name = "radioUpstream";
            this.radioUpstream.Size = new System.Drawing.Size(72, 20);
            this.radioUpstream.TabIndex = 0;
            this.radioUpstream.TabStop = true;
            this.radioUpstream.Text = "Upstream";
            this.radioUpstream.CheckedChanged += new System.EventHandler(this.radioUpstream_CheckedChanged);
            // 
            // lblDir
            // 
            this.lblDir.Location = new System.Drawing.Point(8, 20);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(72, 20);
            this.lblDir.TabIndex = 0;
            this.lblDir.Text = "Direction:";
            this.lblDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DomainIgmpFrameCopyPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnAllNotProc);
            this.Controls.Add(this.btnAllNotCap);
            this.Controls.Add(this.btnAllCap);
            this.Controls.Add(this.PanelCheckBoxes);
            this.Controls.Add(this.grpFrames);
            this.Name = "DomainIgmpFrameCopyPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.PanelCheckBoxes.ResumeLayout(false);
            this.grpFrames.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DomainIgmpFrameCopyPanel(DomainIgmpFrameCopyTemplate template)
        {
            // Only stores the template; no controls exist until FinishConstruction runs
            // InitializeComponent.
            this.template = template;
            
        }

        public override void FinishConstruction()
        {
            this.InitializeComponent();

            //Add any custom initiailizations here, and register all event handlers
            overlayLbl = new Label()
            {
                Text = "You must enable IP Multicast on this domain to use this feature.",
                AutoSize = false,
                Size = ClientSize,
                Location = new Point(0, 0),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right,
                TextAlign = ContentAlignment.MiddleCenter,
                Visible = false
            };
            // Controls.Add appends the label at the back of the z-order, behind the designer
            // controls, so UpdateOverlay must call BringToFront to show it. Its size is the client
            // size at creation, and anchoring all four sides makes it stretch with the panel.
            Controls.Add(overlayLbl);
            
        }

        #endregion

        #region API

        /// Returns whether this panel allows Apply
        override public bool CanApply { get { return true; } }
        /// Returns whether this panel allows Revert
        override public bool CanRevert { get { return true; } }
        /// Query/Set the Template
        override public DeviceTemplate Template
        { get { return template; }
            // The as-cast yields null for any other template type, and RevertWidgets then does
            // nothing.
            set { this.template = value as DomainIgmpFrameCopyTemplate; } }

        
        /// <summary>
        /// Called to refresh all GUI widgets from the Template
        /// </summary>
        public override void RevertWidgets()
        {
            if (this.template == null)
                return;

            // Invoke runs the refresh on the thread that owns the control handle and blocks until
            // it finishes, so callers on other threads can use it.
            Invoke(new MethodInvoker(this.RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // The list rebuild clears and re-adds items, which raises SelectedIndexChanged; the
            // flag keeps that from reloading the checkboxes.
            suspendEvents = true;
            PanelCheckBoxes.Visible = false;
            grpFrames.Visible = true;

            UpdateListBox(false);
            suspendEvents = false;
        }


        public override void UserViewStarted()
        {
            base.UserViewStarted();
            
            
            // Loads the domain's IGMP settings on the first view only, so Igmp.Enabled is current
            // before the overlay is decided.
            if (!template.Domain.Igmp.HasRevertedAtLeastOnce)
                template.Domain.Igmp.Revert();

            UpdateOverlay();

            RevertIfDirty();
            
        }

        public override void DoApply()
        {
            base.DoApply();
            // Reloads the widgets from the template after the base apply, so the list suffixes
            // show the applied values.
            this.DoRevert();
        }

        private void UpdateOverlay()
        {
            if (template.Domain.Igmp.Enabled)
            {
                overlayLbl.Visible = false;
            }
            else
            {
                overlayLbl.Visible = true;
                // Needed because the overlay was added last and sits behind the other controls.
                overlayLbl.BringToFront();
            }
        }

        #endregion

        #region Events

        private void lstMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (suspendEvents)
                return;

            // Header rows cannot be chosen. The selection moves to the next row, which raises this
            // event again for a real category. For example, a click on index 4 ends on index 5,
            // GeneratedReport.
            if (lstMain.SelectedIndex == 0 || lstMain.SelectedIndex == 4)
            {
                lstMain.SelectedIndex += 1;
                return;
            }

            suspendEvents = true;
            
            // Null when nothing is selected (index -1) or when the index has no category.
            DomainIgmpFrameCopyTemplate.ForwardingCtrlStruct cs = GetCurrentStruct();

            if (cs != null)
            {
                if (GetDirection() == Direction.Upstream)
                {
                    // The checkbox has the opposite sense of the bit: checked means DoNotProcess
                    // is clear.
                    chkAllowProcess.Checked = ((byte) (cs.Upstream & DomainIgmpFrameCopyTemplate.ForwardingInfos.DoNotProcess) == 0);
                }
                else
                {
                    chkAllowProcess.Checked = ((byte) (cs.Downstream & DomainIgmpFrameCopyTemplate.ForwardingInfos.DoNotProcess) == 0);
                }

                if (GetDirection() == Direction.Upstream)
                {
                    chkCaptureIfForwarded.Checked = ((byte) (cs.Upstream & DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfJoined) != 0);
                }
                else
                {
                    chkCaptureIfForwarded.Checked = ((byte) (cs.Downstream & DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfJoined) != 0);
                }

                if (GetDirection() == Direction.Upstream)
                {
                    chkCaptureIfNotForwarded.Checked = ((byte) (cs.Upstream & DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfNotJoined) != 0);
                }
                else
                {
                    chkCaptureIfNotForwarded.Checked = ((byte) (cs.Downstream & DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfNotJoined) != 0);
                }
               
            }

            

            suspendEvents = false;
            // Set after suspendEvents is released. The panel is shown only while a category is
            // selected.
            PanelCheckBoxes.Visible = (cs != null);
        }

        private void chkAllowProcess_CheckedChanged(object sender, System.EventArgs e)
        {
            if (suspendEvents)
                return;

            DomainIgmpFrameCopyTemplate.ForwardingCtrlStruct cs = GetCurrentStruct();

            // GetCurrentStruct can return null, so the struct type is a reference type. Changing
            // cs therefore changes the object stored in the template. Each handler sets or clears
            // one bit in the current direction and leaves the other bits alone.
            if (cs != null)
            {
                if (chkAllowProcess.Checked)
                {
                    if (GetDirection() == Direction.Upstream)
                    {
                        cs.Upstream &= ~DomainIgmpFrameCopyTemplate.ForwardingInfos.DoNotProcess;
                    }
                    else
                    {
                        cs.Downstream &= ~DomainIgmpFrameCopyTemplate.ForwardingInfos.DoNotProcess;
                    }
                }
                else
                {
                    if (GetDirection() == Direction.Upstream)
                    {
                        cs.Upstream |= DomainIgmpFrameCopyTemplate.ForwardingInfos.DoNotProcess;
                    }
                    else
                    {
                        cs.Downstream |= DomainIgmpFrameCopyTemplate.ForwardingInfos.DoNotProcess;
                    }
                }

            }

            // Rebuilds the rows so the status suffix shows the new bit, and keeps the same row
            // selected without reloading the checkboxes.
            UpdateListBox(true);
        }

        private void chkCaptureIfForwarded_CheckedChanged(object sender, System.EventArgs e)
        {
            if (suspendEvents)
                return;

            DomainIgmpFrameCopyTemplate.ForwardingCtrlStruct cs = GetCurrentStruct();

            if (cs != null)
            {
                if (chkCaptureIfForwarded.Checked)
                {
                    if (GetDirection() == Direction.Upstream)
                    {
                        cs.Upstream |= DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfJoined;
                    }
                    else
                    {
                        cs.Downstream |= DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfJoined;
                    }
                }
                else
                {
                    if (GetDirection() == Direction.Upstream)
                    {
                        cs.Upstream &= ~DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfJoined;
                    }
                    else
                    {
                        cs.Downstream &= ~DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfJoined;
                    }
                }

            }

            UpdateListBox(true);
        }

        private void chkCaptureIfNotForwarded_CheckedChanged(object sender, System.EventArgs e)
        {
            if (suspendEvents)
                return;

            DomainIgmpFrameCopyTemplate.ForwardingCtrlStruct cs = GetCurrentStruct();

            if (cs != null)
            {
                if (chkCaptureIfNotForwarded.Checked)
                {
                    if (GetDirection() == Direction.Upstream)
                    {
                        cs.Upstream |= DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfNotJoined;
                    }
                    else
                    {
                        cs.Downstream |= DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfNotJoined;
                    }
                }
                else
                {
                    if (GetDirection() == Direction.Upstream)
                    {
                        cs.Upstream &= ~DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfNotJoined;
                    }
                    else
                    {
                        cs.Downstream &= ~DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfNotJoined;
                    }
                }

            }

            UpdateListBox(true);
        }

        private void radioUpstream_CheckedChanged(object sender, System.EventArgs e)
        {
            // Called for both directions. The rebuild drops the selection and hides the checkbox
            // panel, so stale direction values are not shown.
            UpdateListBox(false);
        }


        /// <summary>
        /// Used for italicizing category headers
        /// </summary>
        private void lstMain_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            // Index is -1 when the list is empty; the background and focus rectangle are still
            // painted.
            if (e.Index < 0)
                return;

            // First create a new font from the one that is inherited from parent (italics)
            Font boldFont = new Font(e.Font, FontStyle.Italic);
            // Now determine which font should actually be drawn, italic or regular, using a ternary operator
            Font drawFont = (e.Index == 0 || e.Index == 4) ? boldFont : e.Font;
            // Get the item text
            string text = lstMain.Items[e.Index].ToString();
            //Measure the string, so we can position it correctly, based upon the font that is drawn 
            SizeF stringSize = e.Graphics.MeasureString(text, drawFont);

            // Text is indented 4 pixels and centred vertically. For example, a 15-pixel item with
            // 13-pixel text is drawn at Bounds.Y + 1.
            e.Graphics.DrawString(text, drawFont, new SolidBrush(e.ForeColor), (float)e.Bounds.X + 4,(float)e.Bounds.Y + (e.Bounds.Height - (int)stringSize.Height) / 2);
        }



        private DomainIgmpFrameCopyTemplate.ForwardingCtrlStruct GetCurrentStruct()
        {
            // Matches the row order in UpdateListBox: 1–3 are received Report, Leave and Query,
            // 5–7 are generated Report, Leave and Query, and 8 is all other frames. Headers 0 and
            // 4 and index -1 give null.
            switch (lstMain.SelectedIndex)
            {
                case 1:
                    return template.ReceivedReport;
                case 2:
                    return template.ReceivedLeave;
                case 3:
                    return template.ReceivedQuery;
                case 5:
                    return template.GeneratedReport;
                case 6:
                    return template.GeneratedLeave;
                case 7:
                    return template.GeneratedQuery;
                case 8:
                    return template.ReceivedOther;
                default:
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// Pairs display text with a tag object. ToString returns Display, so list controls show
        /// that text.
        /// </summary>
        private class ComboBoxItem
        {
            public string Display { get; set; }
            public Object Tag { get; set; }

            public ComboBoxItem(string display, object tag)
            {
                Display = display;
                Tag = tag;
            }

            public override string ToString()
            {
                return Display;
            }
        }

        private Direction GetDirection()
        {
            // Downstream whenever Upstream is not checked.
            return radioUpstream.Checked ? Direction.Upstream : Direction.Downstream;
        }


        private void UpdateListBox( bool restoreSelection )
        {
            // Read before Items.Clear, which resets the selection to -1.
            int idx = lstMain.SelectedIndex;

            if (restoreSelection)
            {
                // When restoring, events are suspended so clearing and reselecting do not reload
                // the checkboxes. Otherwise the selection will be lost, so the checkbox panel is
                // hidden.
                suspendEvents = true;
            }
            else
            {
                PanelCheckBoxes.Visible = false;
            }

            lstMain.BeginUpdate();
            lstMain.Items.Clear();

            bool upstream = GetDirection() == Direction.Upstream;

            // The header wording depends on the direction; each category row reads the same
            // direction's flags.
            String dirMain1 = upstream ? "Frames Entering EPON Port from PON" : "Frames Entering NNI Port from Network";
            String dirExp1 = upstream ? "Frames Generated by OLT and Exiting NNI Port" : "Frames Generated by OLT and Exiting EPON Port";

            // Two leading spaces indent the category rows under their header. The "All Other
            // Frames" row has no indent.
            string rr1 = "  Report Frames" + GetStatusString(upstream ? template.ReceivedReport.Upstream : template.ReceivedReport.Downstream);
            string lr1 = "  Leave Frames" + GetStatusString(upstream ? template.ReceivedLeave.Upstream : template.ReceivedLeave.Downstream);
            string qr1 = "  Query Frames" + GetStatusString(upstream ? template.ReceivedQuery.Upstream : template.ReceivedQuery.Downstream);

            string rg1 = "  Report Frames" + GetStatusString(upstream ? template.GeneratedReport.Upstream : template.GeneratedReport.Downstream);
            string lg1 = "  Leave Frames" + GetStatusString(upstream ? template.GeneratedLeave.Upstream : template.GeneratedLeave.Downstream);
            string qg1 = "  Query Frames" + GetStatusString(upstream ? template.GeneratedQuery.Upstream : template.GeneratedQuery.Downstream);
            string ot1 = "All Other Frames" + GetStatusString(upstream ? template.ReceivedOther.Upstream : template.ReceivedOther.Downstream);
           
            // This order must match the indices used in GetCurrentStruct,
            // lstMain_SelectedIndexChanged and lstMain_DrawItem.
            lstMain.Items.Add(dirMain1);
            lstMain.Items.Add(rr1);
            lstMain.Items.Add(lr1);
            lstMain.Items.Add(qr1);
            lstMain.Items.Add(dirExp1);
            lstMain.Items.Add(rg1);
            lstMain.Items.Add(lg1);
            lstMain.Items.Add(qg1);
            lstMain.Items.Add(ot1);

            lstMain.EndUpdate();

            if (restoreSelection)
            {
                // Reselecting under suspendEvents fires SelectedIndexChanged, but the handler
                // returns early; the checkboxes already hold these values. If idx was -1, nothing
                // is selected.
                lstMain.SelectedIndex = idx;
                suspendEvents = false;
            }
        }

        /// <summary>
        /// Replaces, rather than combines, the flags of both directions for all seven categories
        /// with the same value. The list is then rebuilt without a selection.
        /// </summary>
        private void SetAllOptions(DomainIgmpFrameCopyTemplate.ForwardingInfos info)
        {
            template.ReceivedReport.Upstream = info;
            template.ReceivedReport.Downstream = info;

            template.ReceivedLeave.Upstream = info;
            template.ReceivedLeave.Downstream = info;

            template.ReceivedQuery.Upstream = info;
            template.ReceivedQuery.Downstream = info;

            template.GeneratedReport.Upstream = info;
            template.GeneratedReport.Downstream = info;

            template.GeneratedLeave.Upstream = info;
            template.GeneratedLeave.Downstream = info;

            template.GeneratedQuery.Upstream = info;
            template.GeneratedQuery.Downstream = info;

            template.ReceivedOther.Upstream = info;
            template.ReceivedOther.Downstream = info;

            UpdateListBox(false);
        }

        private void btnAllCap_Click(object sender, System.EventArgs e)
        {
            // Sets both copy bits and leaves DoNotProcess clear, so every row reads " (Captured)".
            SetAllOptions(DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfJoined | DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfNotJoined);

        }

        private void btnAllNotCap_Click(object sender, System.EventArgs e)
        {
            // Zero clears every bit: frames are processed and not copied, and the status suffix is
            // empty.
            SetAllOptions(0);
        }

        private void btnAllNotProc_Click(object sender, System.EventArgs e)
        {
            // Only DoNotProcess is set, so no copy bit remains and every row reads " (Not
            // Processed)".
            SetAllOptions( DomainIgmpFrameCopyTemplate.ForwardingInfos.DoNotProcess );
        }

        /// <summary>
        /// Builds the row suffix from the flags. Capture counts if either copy bit is set. For
        /// example, DoNotProcess | CopyIfJoined gives " (Not Processed, Captured)", CopyIfNotJoined
        /// alone gives " (Captured)", and zero gives "".
        /// </summary>
        private static string GetStatusString(DomainIgmpFrameCopyTemplate.ForwardingInfos info)
        {
            bool doProcess = (((byte) (info & DomainIgmpFrameCopyTemplate.ForwardingInfos.DoNotProcess) == 0));
            bool doCapture = (((byte) (info & DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfJoined) != 0) ||
                              ((byte) (info & DomainIgmpFrameCopyTemplate.ForwardingInfos.CopyIfNotJoined) != 0));

            if (!doProcess && doCapture) return " (Not Processed, Captured)";

            if (!doProcess) return " (Not Processed)";

            if (doCapture) return " (Captured)";

            return "";
        }

        

    }
}
