/*
 * Shows the template's list of allowed ONU MAC addresses in sorted order, above a single MAC
 * editor and a button whose label toggles between Add and Delete depending on whether the edited
 * MAC is already listed. Adding and deleting change the template's Links list, and
 * RevertWidgetsGui rebuilds the list box from that list after each change. Selecting a list entry
 * copies it into the editor, whose TextChanged handler relabels the button. Apply sends the
 * template through the base class and then reloads, while Clear goes straight to the device. When
 * the panel is built with the template constructor, FinishConstruction must run before any widget
 * is used.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates.TELBEZO;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using SharedControls;
using System.Drawing;

namespace PcHostGui.Panels.OLT_Panels.TELBEZO
{
	/// <summary>
	/// Configuration panel for "Allowed Links" support, TELBEZO version.
	/// </summary>
	public class OltTelbezoAllowedLinksPanel : TemplatedControl
	{
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Template whose Links list is the working copy the panel edits; null after the
        /// parameterless constructor or when Template is given a value of another type.
        /// </summary>
        private OltTelbezoAllowedLinksTemplate _t;
        private System.Windows.Forms.Label LabelTop;
        private System.Windows.Forms.ListBox ListBoxMain;
        private Utilities.MacAddrControl MacAddrControlMain;
        private System.Windows.Forms.Button ButtonAddOrDelete;
        private System.Windows.Forms.Button ButtonClear;
        private System.Windows.Forms.Label LabelOnuMac;

        public OltTelbezoAllowedLinksPanel()
        {
            InitializeComponent();
        }

        public OltTelbezoAllowedLinksPanel(OltTelbezoAllowedLinksTemplate pTemplate)
        {
            _t = pTemplate;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// Creates the widgets and wires the list selection, editor text and button click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelTop = new System.Windows.Forms.Label();
            this.ListBoxMain = new System.Windows.Forms.ListBox();
            this.MacAddrControlMain = new Utilities.MacAddrControl();
            this.LabelOnuMac = new System.Windows.Forms.Label();
            this.ButtonAddOrDelete = new System.Windows.Forms.Button();
            this.ButtonClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelTop
            // 
            this.LabelTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelTop.Location = new System.Drawing.Point(8, 8);
            this.LabelTop.Name = "LabelTop";
            this.LabelTop.Size = new System.Drawing.Size(400, 20);
            this.LabelTop.TabIndex = 0;
            this.LabelTop.Text = "List of ONUs allowed to register with this OLT:";
            this.LabelTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ListBoxMain
            // 
            this.ListBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
								| System.Windows.Forms.AnchorStyles.Left)
								| System.Windows.Forms.AnchorStyles.Right)));
            this.ListBoxMain.IntegralHeight = false;
            this.ListBoxMain.Location = new System.Drawing.Point(8, 32);
            this.ListBoxMain.Name = "ListBoxMain";
            this.ListBoxMain.Size = new System.Drawing.Size(480, 284);
            this.ListBoxMain.TabIndex = 0;
            this.ListBoxMain.SelectedIndexChanged += new System.EventHandler(this.ListBoxMain_SelectedIndexChanged);
            // 
            // MacAddrControlMain
            // 
            this.MacAddrControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MacAddrControlMain.Location = new System.Drawing.Point(72, 324);
            this.MacAddrControlMain.Name = "MacAddrControlMain";
            this.MacAddrControlMain.TabIndex = 2;
            this.MacAddrControlMain.Text = "000000000000";
			this.MacAddrControlMain.TextChanged += new System.EventHandler(this.MacAddrControlMain_TextChanged);
            // 
            // LabelOnuMac
            // 
            this.LabelOnuMac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelOnuMac.Location = new System.Drawing.Point(8, 324);
            this.LabelOnuMac.Name = "LabelOnuMac";
            this.LabelOnuMac.Size = new System.Drawing.Size(64, 20);
            this.LabelOnuMac.TabIndex = 0;
            this.LabelOnuMac.Text = "ONU MAC:";
            this.LabelOnuMac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButtonAddOrDelete
            // 
            this.ButtonAddOrDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonAddOrDelete.Location = new System.Drawing.Point(176, 324);
            this.ButtonAddOrDelete.Name = "ButtonAddOrDelete";
            this.ButtonAddOrDelete.Size = new System.Drawing.Size(75, 20);
            this.ButtonAddOrDelete.TabIndex = 1;
            this.ButtonAddOrDelete.Text = "Add";
            this.ButtonAddOrDelete.Click += new System.EventHandler(this.ButtonAddOrDelete_Click);
            // 
            // ButtonClear
            // 
            this.ButtonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonClear.Location = new System.Drawing.Point(256, 324);
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.Size = new System.Drawing.Size(75, 20);
            this.ButtonClear.TabIndex = 2;
            this.ButtonClear.Text = "Clear";
            this.ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // OltTelbezoAllowedLinksPanel
            // 
            this.Controls.Add(this.ButtonClear);
            this.Controls.Add(this.LabelOnuMac);
            this.Controls.Add(this.MacAddrControlMain);
            this.Controls.Add(this.ButtonAddOrDelete);
            this.Controls.Add(this.ListBoxMain);
            this.Controls.Add(this.LabelTop);
            this.DockPadding.All = 4;
            this.Name = "OltTelbezoAllowedLinksPanel";
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);

        }
        #endregion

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
            get { return _t; }
            set { _t = value as OltTelbezoAllowedLinksTemplate; }
        }

        public override void RevertWidgets()
        {
            if (_t == null)
            {
                return;
            }
            // Runs the rebuild on the control's own thread and waits for it to finish.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            ListBoxMain.BeginUpdate();
            // Clearing the items drops the current selection; the editor keeps its MAC, which
            // UpdateButtonText then checks against the rebuilt list.
            ListBoxMain.Items.Clear();
            foreach (MacAddress mac in _t.Links)
            {
                SortedInsert(mac);
            }
            ListBoxMain.EndUpdate();
            UpdateButtonText();
        }

        /// <summary>
        /// Does a sorted insert.
        /// </summary>
        private void SortedInsert(MacAddress pMac)
        {
            // Walks the already sorted items to the first one greater than the new MAC and inserts
            // there, so the list stays ascending and an equal MAC lands after its match; inserting
            // B into A, C stops at index 1 and gives A, B, C.
            int insertPos;
            for (insertPos = 0; insertPos < ListBoxMain.Items.Count; insertPos++)
            {
                MacAddress item = (MacAddress)ListBoxMain.Items[insertPos];
                if (pMac.CompareTo(item) < 0)
                {
                    break;
                }
            }
            ListBoxMain.Items.Insert(insertPos, pMac);
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // Reloads from the device when the template is dirty or never read, else shows it.
            if (_t != null)
            {
                RevertIfDirty();
            }
        }

        public override void DoApply()
        {
            //ask the template to send messages
            base.DoApply();
            //revert after applied
            DoRevert();
        }

        /// <summary>
        /// Based on whether it's in the list, update the button text.
        /// </summary>
        private void UpdateButtonText()
        {
            MacAddress mac = MacAddrControlMain.Mac;
            // IndexOf relies on MacAddress equality rather than reference identity, since the
            // control returns a new value.
            if (ListBoxMain.Items.IndexOf(mac) >= 0)
            {
                ButtonAddOrDelete.Text = "Delete";
            }
            else
            {
                ButtonAddOrDelete.Text = "Add";
            }
        }

        private void ButtonAddOrDelete_Click(object pSender, EventArgs e)
        {
            // The MAC is read from the editor as it now stands, whether typed or copied from the
            // list.
            MacAddress mac = MacAddrControlMain.Mac;
            // The same button adds or deletes: a MAC already in the template list is removed,
            // otherwise it is added, so duplicates are never added here.
            if (_t.Links.Contains(mac))
            {
                _t.Links.Remove(mac);
            }
            else
            {
                // The template list keeps insertion order; display order comes from SortedInsert,
                // so inserting at the front has no effect on what is shown.
                _t.Links.Insert(0, mac);
            }
            // Rebuilding the list also refreshes the button text for the MAC still in the editor.
            RevertWidgetsGui();
        }

        private void ButtonClear_Click(object pSender, EventArgs e)
        {
            // The clear message goes to the device at once, without waiting for Apply; the revert
            // then reloads the list from the device.
            _t.SendClearMessage();
            DoRevert();
        }

        private void ListBoxMain_SelectedIndexChanged(object pSender, EventArgs e)
        {
            // SelectedItem is null after the list is cleared during a rebuild, so the editor is
            // left alone then.
            if (ListBoxMain.SelectedItem != null)
            {
                // Copying the selection into the editor raises TextChanged, which switches the
                // button to Delete.
                MacAddrControlMain.Mac = (MacAddress)ListBoxMain.SelectedItem;
            }
        }

        private void MacAddrControlMain_TextChanged(object pSender, EventArgs e)
        {
            // Relabels the button on every edit, so it reads Delete whenever the edited MAC
            // matches a listed one.
            UpdateButtonText();
        }
    }
}
