/*
 * Shows the field selectors of an OltFieldsTemplate as rows in a list view, and lets the user edit
 * the selected one through an OltFieldsControl and a layer combo box. RevertWidgets rebuilds the
 * rows on the UI thread. Each row's Tag holds the template's own Field object, so
 * fieldsCtrl_ValueChanged writes edits straight into the template and then refreshes that row's
 * text. The suspendEvents flag is shared by the rebuild, the list selection handler and the combo
 * handler, so that selection changes made by the panel itself are not taken as user choices.
 * Hard-coded fields are shown with dashes and a read-only message, and fields with a nonzero
 * reference count cannot be edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    public class OltFieldsPanel : TemplatedControl
    {
        /// <summary>
        /// Null when the Template setter receives a template of another type, because the setter
        /// uses an "as" cast; RevertWidgets then does nothing.
        /// </summary>
        private OltFieldsTemplate template;

        /// <summary>
        /// True while the panel changes the list or combo selection itself, so the selection
        /// handlers ignore those changes.
        /// </summary>
        private bool suspendEvents = false;

        public OltFieldsPanel(OltFieldsTemplate template)
        {
            this.template = template;
        }

        /// <summary>
        /// The constructor only stores the template, so no child controls exist until this method
        /// creates them.
        /// </summary>
        public override void FinishConstruction()
        {
            this.InitializeComponent();
        }

        public override bool CanApply
        {
            get
            {
                return true;
            }
        }

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }

        public override DeviceTemplate Template
        {
            get
            {
                return this.template;
            }
            set
            {
                this.template = value as OltFieldsTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if (this.template == null)
            {
                return;
            }
            // Invoke runs the rebuild synchronously on the thread that owns the control's handle,
            // so this can be called from another thread.
            this.Invoke(new MethodInvoker(this.RevertWidgetsGui));
        }

        /// <summary>
        /// Rows are added in the order of template.Fields, so a row's Index is also its field
        /// index; UpdateForSelection and the edit handlers rely on this.
        /// </summary>
        private void RevertWidgetsGui()
        {
            this.suspendEvents = true;

            this.lstMain.BeginUpdate();
            this.lstMain.Items.Clear();
            for (int i = 0; i < this.template.Fields.Count; ++i)
            {
                OltFieldsTemplate.Field field = this.template.Fields[i];

                ListViewItem item;
                // Hard-coded slots have a fixed meaning, so every numeric column shows a dash
                // instead of the field's values.
                if (this.template.IsHardCoded(i))
                {
                    item = new ListViewItem(new string[] { 
                        Layer.OltLayers.GetProperName(this.template, i),
                        "-", "-", "-", "-", "-"
                    });
                }
                else
                {
                    item = new ListViewItem(new string[] { 
                        Layer.OltLayers.GetProperName(this.template, i),
                        field.ReferenceCount.ToString(),
                        field.LayerSelect.ToString(),
                        field.DWordOffset.ToString(),
                        field.BitOffset.ToString(),
                        field.BitWidth.ToString()
                    });
                }

                // This holds a reference, not a copy, to the template's field; later handlers cast
                // Tag back and change the field in place.
                item.Tag = field;

                this.lstMain.Items.Add(item);
            }
            this.lstMain.EndUpdate();

            // Clearing the items also clears the selection, so this call takes the empty-selection
            // branch, which disables the layer panel and clears the combo.
            this.UpdateForSelection();

            this.suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // Reread on show only when the template has changed since it was last read; a clean
            // template is shown as it is.
            if (this.template != null)
            {
                this.RevertIfDirty();
            }
        }

        public override void DoApply()
        {
            base.DoApply();
            this.DoRevert();
        }

        private void OltFieldsPanel_Load(object pSender, EventArgs e)
        {
            // The editor stays read-only until a non-hard-coded field with a zero reference count
            // is selected.
            this.fieldsCtrl.ReadOnly = true;

            this.comboLayer.BeginUpdate();
            foreach (int i in OltFieldsTemplate.ValidLayers)
            {
                Layer layer = Layer.OltLayers.GetLayerForNumber(i);
                this.comboLayer.Items.Add(layer);
            }
            this.comboLayer.EndUpdate();
            // This raises comboLayer_SelectedIndexChanged, but fieldsCtrl is read-only at this
            // point, so the handler changes nothing.
            this.comboLayer.SelectedIndex = 0;
        }

        private void lstMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            // UpdateForSelection sets the combo selection, and without this guard the combo
            // handler would reset the offsets of the field just shown.
            this.suspendEvents = true;
            this.UpdateForSelection();
            this.suspendEvents = false;
        }

        private void UpdateForSelection()
        {
            if (this.lstMain.SelectedItems.Count == 0)
            {
                this.pnlLayer.Enabled = false;
                this.fieldsCtrl.SelectedLayer = -1;
                this.fieldsCtrl.Refresh();
                this.comboLayer.SelectedIndex = -1;
                return;
            }

            ListViewItem item = this.lstMain.SelectedItems[0];

            string hardCodedName = this.template.GetHardCodedFieldName(item.Index);
            if (hardCodedName != null)
            {
                this.pnlLayer.Enabled = false;
                this.comboLayer.SelectedIndex = -1;
                this.fieldsCtrl.SelectedLayer = -1;
                this.fieldsCtrl.ReadOnly = true;
                // The editor shows this message and stays read-only for reserved slots.
                this.fieldsCtrl.OverrideString = string.Format("This Field is Reserved and Has a Special Meaning\r\n({0})", hardCodedName);
            }
            else
            {
                this.fieldsCtrl.OverrideString = null;

                OltFieldsTemplate.Field field = (OltFieldsTemplate.Field)item.Tag;

                Layer layer = Layer.OltLayers.GetLayerForNumber(field.LayerSelect);

                // A field that is still referenced is locked: the editor is read-only and the
                // layer panel is disabled.
                this.fieldsCtrl.ReadOnly = field.ReferenceCount > 0;

                this.pnlLayer.Enabled = !this.fieldsCtrl.ReadOnly;

                // A LayerSelect that maps to no known layer leaves the layer panel enabled, so the
                // user can choose a valid layer.
                if (layer == null)
                {
                    this.pnlLayer.Enabled = true;
                    this.comboLayer.SelectedIndex = -1;
                    this.fieldsCtrl.SelectedLayer = -1;
                }
                else if (field.IsProper)
                {
                    this.fieldsCtrl.SelectedLayer = field.LayerSelect;
                    this.fieldsCtrl.DWord = field.DWordOffset;
                    this.fieldsCtrl.BitOffset = field.BitOffset;
                    this.fieldsCtrl.BitWidth = field.BitWidth;
                    this.comboLayer.SelectedItem = layer;
                }
                else
                {
                    // For a field that is not proper, the editor shows an empty selection on the
                    // L3 IPv4 header: DWord 0, BitOffset 32 and BitWidth 0.
                    this.fieldsCtrl.SelectedLayer = Layer.OltLayers.L3IpV4Header.LayerNum;
                    this.fieldsCtrl.DWord = 0;
                    this.fieldsCtrl.BitOffset = 32;
                    this.fieldsCtrl.BitWidth = 0;
                    this.comboLayer.SelectedItem = Layer.OltLayers.L3IpV4Header;
                }
            }
            this.fieldsCtrl.Refresh();
        }

        private void fieldsCtrl_ValueChanged(object pSender, EventArgs e)
        {
            if (this.lstMain.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lstMain.SelectedItems[0];
                OltFieldsTemplate.Field field = (OltFieldsTemplate.Field)item.Tag;
                // Edits to referenced fields are ignored. The values are narrowed to byte, so in
                // an unchecked context a DWord of 256 would be stored as 0.
                if (field.ReferenceCount == 0)
                {
                    field.LayerSelect = (byte)this.fieldsCtrl.SelectedLayer;
                    field.DWordOffset = (byte)this.fieldsCtrl.DWord;
                    field.BitOffset = (byte)this.fieldsCtrl.BitOffset;
                    field.BitWidth = (byte)this.fieldsCtrl.BitWidth;

                    // The name is read again from the template after the field changes; the
                    // reference-count column is left alone because nothing here edits it.
                    item.SubItems[0].Text = Layer.OltLayers.GetProperName(this.template, item.Index);
                    item.SubItems[2].Text = field.LayerSelect.ToString();
                    item.SubItems[3].Text = field.DWordOffset.ToString();
                    item.SubItems[4].Text = field.BitOffset.ToString();
                    item.SubItems[5].Text = field.BitWidth.ToString();
                }
            }
        }

        private void comboLayer_SelectedIndexChanged(object pSender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            // A layer change is only taken when the editor is writable and a row is selected, so
            // hard-coded and referenced fields cannot be changed this way.
            Layer layer = this.comboLayer.SelectedItem as Layer;
            if (layer != null && !this.fieldsCtrl.ReadOnly && this.lstMain.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lstMain.SelectedItems[0];
                item.SubItems[2].Text = layer.LayerNum.ToString();

                // Choosing a new layer resets the editor to an empty selection: DWord 0, BitOffset
                // 32 and BitWidth 0. Only the row's layer column text is updated here.
                this.fieldsCtrl.DWord = 0;
                this.fieldsCtrl.BitOffset = 32;
                this.fieldsCtrl.BitWidth = 0;
                this.fieldsCtrl.SelectedLayer = layer.LayerNum;
                this.fieldsCtrl.Refresh();
            }
        }

        #region Designer Generated

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.ListView lstMain;
        private System.Windows.Forms.ColumnHeader ColumnHeaderName;
        private System.Windows.Forms.ColumnHeader ColumnHeaderRefCount;
        private System.Windows.Forms.ColumnHeader ColumnHeaderLayer;
        private System.Windows.Forms.ColumnHeader ColumnHeaderDWord;
        private System.Windows.Forms.ColumnHeader ColumnHeaderBitOffset;
        private System.Windows.Forms.ColumnHeader ColumnHeaderBitWidth;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Panel pnlLayer;
        private System.Windows.Forms.ComboBox comboLayer;
        private System.Windows.Forms.Label lblLayber;
        private OltFieldsControl fieldsCtrl;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer; the base class then releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.lstMain = new System.Windows.Forms.ListView();
            this.ColumnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderRefCount = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderLayer = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderDWord = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderBitOffset = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderBitWidth = new System.Windows.Forms.ColumnHeader();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.fieldsCtrl = new PcHostGui.Panels.OLT_Panels.OltFieldsControl();
            this.lblLayber = new System.Windows.Forms.Label();
            this.comboLayer = new System.Windows.Forms.ComboBox();
            this.pnlLayer = new System.Windows.Forms.Panel();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.pnlLayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(4, 4);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.lstMain);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.lblInstructions);
            this.splitMain.Panel2.Controls.Add(this.pnlLayer);
            this.splitMain.Panel2.Controls.Add(this.fieldsCtrl);
            this.splitMain.Size = new System.Drawing.Size(488, 344);
            this.splitMain.SplitterDistance = 143;
            this.splitMain.TabIndex = 1;
            // 
            // lstMain
            // 
            this.lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeaderName,
            this.ColumnHeaderRefCount,
            this.ColumnHeaderLayer,
            this.ColumnHeaderDWord,
            this.ColumnHeaderBitOffset,
            this.ColumnHeaderBitWidth});
            this.lstMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMain.FullRowSelect = true;
            this.lstMain.HideSelection = false;
            this.lstMain.Location = new System.Drawing.Point(0, 0);
            this.lstMain.MultiSelect = false;
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(488, 143);
            this.lstMain.TabIndex = 0;
            this.lstMain.UseCompatibleStateImageBehavior = false;
            this.lstMain.View = System.Windows.Forms.View.Details;
            this.lstMain.SelectedIndexChanged += new System.EventHandler(this.lstMain_SelectedIndexChanged);
            // 
            // ColumnHeaderName
            // 
            this.ColumnHeaderName.Text = "Name";
            this.ColumnHeaderName.Width = 143;
            // 
            // ColumnHeaderRefCount
            // 
            this.ColumnHeaderRefCount.Text = "Ref Count";
            this.ColumnHeaderRefCount.Width = 65;
            // 
            // ColumnHeaderLayer
            // 
            this.ColumnHeaderLayer.Text = "Layer";
            this.ColumnHeaderLayer.Width = 65;
            // 
            // ColumnHeaderDWord
            // 
            this.ColumnHeaderDWord.Text = "DWord";
            this.ColumnHeaderDWord.Width = 65;
            // 
            // ColumnHeaderBitOffset
            // 
            this.ColumnHeaderBitOffset.Text = "Bit Offset";
            this.ColumnHeaderBitOffset.Width = 65;
            // 
            // ColumnHeaderBitWidth
            // 
            this.ColumnHeaderBitWidth.Text = "Bit Width";
            this.ColumnHeaderBitWidth.Width = 65;
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point(-3, 0);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(488, 28);
            this.lblInstructions.TabIndex = 6;
            this.lblInstructions.Text = "To view or edit an LUE field selector, choose one from the list above. Click \"app" +
                "ly\" to commit the changes. Note that fields with a nonzero reference count canno" +
                "t be changed.";
            this.lblInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fieldsCtrl
            // 
            this.fieldsCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fieldsCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fieldsCtrl.Location = new System.Drawing.Point(0, 32);
            this.fieldsCtrl.Name = "fieldsCtrl";
            this.fieldsCtrl.Size = new System.Drawing.Size(488, 136);
            this.fieldsCtrl.TabIndex = 0;
            this.fieldsCtrl.ValueChanged += new System.EventHandler(this.fieldsCtrl_ValueChanged);
            // 
            // lblLayber
            // 
            this.lblLayber.AutoSize = true;
            this.lblLayber.Location = new System.Drawing.Point(0, 3);
            this.lblLayber.Name = "lblLayber";
            this.lblLayber.Size = new System.Drawing.Size(90, 13);
            this.lblLayber.TabIndex = 0;
            this.lblLayber.Text = "Layer Select:";
            this.lblLayber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboLayer
            // 
            this.comboLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLayer.Location = new System.Drawing.Point(78, 0);
            this.comboLayer.Name = "comboLayer";
            this.comboLayer.Size = new System.Drawing.Size(410, 21);
            this.comboLayer.TabIndex = 0;
            this.comboLayer.SelectedIndexChanged += new System.EventHandler(this.comboLayer_SelectedIndexChanged);
            // 
            // pnlLayer
            // 
            this.pnlLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLayer.Controls.Add(this.comboLayer);
            this.pnlLayer.Controls.Add(this.lblLayber);
            this.pnlLayer.Enabled = false;
            this.pnlLayer.Location = new System.Drawing.Point(0, 174);
            this.pnlLayer.Name = "pnlLayer";
            this.pnlLayer.Size = new System.Drawing.Size(488, 23);
            this.pnlLayer.TabIndex = 1;
            // 
            // OltFieldsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitMain);
            this.Name = "OltFieldsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.Load += new System.EventHandler(this.OltFieldsPanel_Load);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.pnlLayer.ResumeLayout(false);
            this.pnlLayer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
