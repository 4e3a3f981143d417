using static PcHostGui.Templates.Layer;
using Utilities;

namespace PcHostGui.Panels.ONU_Panels
{
    partial class OnuFieldsPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ////<summary>
        ////Required method for Designer support - do not modify
        ////the contents of this method with the code editor.
        ////</summary>
        private void InitializeComponent()
        {
            this.LabelPort = new System.Windows.Forms.Label();
            this.ComboBoxPort = new System.Windows.Forms.ComboBox();
            this.ListViewMain = new System.Windows.Forms.ListView();
            this.ColumnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderRefCount = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderLayer = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderDWord = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderBitOffset = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderBitWidth = new System.Windows.Forms.ColumnHeader();
            this.LabelLayer = new System.Windows.Forms.Label();
            this.LabelInstructions = new System.Windows.Forms.Label();
            this.OnuFieldsControlMain = new PcHostGui.Panels.ONU_Panels.Graphical.OnuFieldsControl();
            this.PanelLayerSelect = new System.Windows.Forms.Panel();
            this.ComboBoxLayer = new System.Windows.Forms.ComboBox();
            this.PanelLayerSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelPort
            // 
            this.LabelPort.Location = new System.Drawing.Point(4, 4);
            this.LabelPort.Name = "LabelPort";
            this.LabelPort.Size = new System.Drawing.Size(48, 21);
            this.LabelPort.TabIndex = 0;
            this.LabelPort.Text = "Port:";
            this.LabelPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBoxPort
            // 
            this.ComboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPort.Location = new System.Drawing.Point(52, 4);
            this.ComboBoxPort.Name = "ComboBoxPort";
            this.ComboBoxPort.Size = new System.Drawing.Size(96, 21);
            this.ComboBoxPort.TabIndex = 0;
            this.ComboBoxPort.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPort_SelectedIndexChanged);
            // 
            // ListViewMain
            // 
            this.ListViewMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeaderName,
            this.ColumnHeaderRefCount,
            this.ColumnHeaderLayer,
            this.ColumnHeaderDWord,
            this.ColumnHeaderBitOffset,
            this.ColumnHeaderBitWidth});
            this.ListViewMain.FullRowSelect = true;
            this.ListViewMain.HideSelection = false;
            this.ListViewMain.Location = new System.Drawing.Point(4, 28);
            this.ListViewMain.MultiSelect = false;
            this.ListViewMain.Name = "ListViewMain";
            this.ListViewMain.Size = new System.Drawing.Size(488, 120);
            this.ListViewMain.TabIndex = 1;
            this.ListViewMain.UseCompatibleStateImageBehavior = false;
            this.ListViewMain.View = System.Windows.Forms.View.Details;
            this.ListViewMain.SelectedIndexChanged += new System.EventHandler(this.ListViewMain_SelectedIndexChanged);
            // 
            // ColumnHeaderName
            // 
            this.ColumnHeaderName.Text = "Name";
            this.ColumnHeaderName.Width = 128;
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
            // LabelLayer
            // 
            this.LabelLayer.AutoSize = true;
            this.LabelLayer.Location = new System.Drawing.Point(0, 3);
            this.LabelLayer.Name = "LabelLayer";
            this.LabelLayer.Size = new System.Drawing.Size(97, 13);
            this.LabelLayer.TabIndex = 0;
            this.LabelLayer.Text = "Layer Select:";
            this.LabelLayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelInstructions
            // 
            this.LabelInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelInstructions.Location = new System.Drawing.Point(4, 152);
            this.LabelInstructions.Name = "LabelInstructions";
            this.LabelInstructions.Size = new System.Drawing.Size(488, 28);
            this.LabelInstructions.TabIndex = 0;
            this.LabelInstructions.Text = "To view or edit an LUE field selector, choose one from the list above. Click \"app" +
                "ly\" to commit the changes. Note that fields with a nonzero reference count canno" +
                "t be changed.";
            this.LabelInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OnuFieldsControlMain
            // 
            this.OnuFieldsControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OnuFieldsControlMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OnuFieldsControlMain.Location = new System.Drawing.Point(4, 184);
            this.OnuFieldsControlMain.Name = "OnuFieldsControlMain";
            this.OnuFieldsControlMain.Size = new System.Drawing.Size(488, 140);
            this.OnuFieldsControlMain.TabIndex = 2;
            this.OnuFieldsControlMain.ValueChanged += new System.EventHandler(this.OnuFieldsControlMain_ValueChanged);
            // 
            // PanelLayerSelect
            // 
            this.PanelLayerSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelLayerSelect.Controls.Add(this.ComboBoxLayer);
            this.PanelLayerSelect.Controls.Add(this.LabelLayer);
            this.PanelLayerSelect.Enabled = false;
            this.PanelLayerSelect.Location = new System.Drawing.Point(4, 328);
            this.PanelLayerSelect.Name = "PanelLayerSelect";
            this.PanelLayerSelect.Size = new System.Drawing.Size(488, 24);
            this.PanelLayerSelect.TabIndex = 3;
            // 
            // ComboBoxLayer
            // 
            this.ComboBoxLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxLayer.Location = new System.Drawing.Point(78, 0);
            this.ComboBoxLayer.Name = "ComboBoxLayer";
            this.ComboBoxLayer.Size = new System.Drawing.Size(404, 21);
            this.ComboBoxLayer.TabIndex = 0;
            this.ComboBoxLayer.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLayer_SelectedIndexChanged);
            // 
            // OnuFieldsPanel
            // 
            this.Controls.Add(this.PanelLayerSelect);
            this.Controls.Add(this.OnuFieldsControlMain);
            this.Controls.Add(this.LabelInstructions);
            this.Controls.Add(this.ListViewMain);
            this.Controls.Add(this.ComboBoxPort);
            this.Controls.Add(this.LabelPort);
            this.Name = "OnuFieldsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.Load += new System.EventHandler(this.OnuFieldsPanel_Load);
            this.PanelLayerSelect.ResumeLayout(false);
            this.PanelLayerSelect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LabelPort;
        private System.Windows.Forms.ComboBox ComboBoxPort;
        private System.Windows.Forms.ListView ListViewMain;
        private System.Windows.Forms.Label LabelLayer;
        private System.Windows.Forms.Label LabelInstructions;
        private Graphical.OnuFieldsControl OnuFieldsControlMain;
        private System.Windows.Forms.Panel PanelLayerSelect;
        private System.Windows.Forms.ComboBox ComboBoxLayer;
        private System.Windows.Forms.ColumnHeader ColumnHeaderName;
        private System.Windows.Forms.ColumnHeader ColumnHeaderRefCount;
        private System.Windows.Forms.ColumnHeader ColumnHeaderLayer;
        private System.Windows.Forms.ColumnHeader ColumnHeaderDWord;
        private System.Windows.Forms.ColumnHeader ColumnHeaderBitOffset;
        private Templates.ONU_Templates.OnuFieldsTemplate _t;
        private System.Windows.Forms.ColumnHeader ColumnHeaderBitWidth;
        private bool _suspendEvents;
    }
}
