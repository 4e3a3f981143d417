using PcHostGui.Panels.Common_Controls;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Link_Templates;
namespace PcHostGui.Panels.OLT_Panels
{
    partial class OltAdvFiltersPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelCurrentRules;
        private System.Windows.Forms.Label LabelPort;
        private System.Windows.Forms.ComboBox ComboBoxPort;
        private System.Windows.Forms.RadioButton RadioButtonPort;
        private System.Windows.Forms.RadioButton RadioButtonLink;
        private LinkSelectorCombo LinkSelectorComboMain;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            // Initialize components
            this.LabelCurrentRules = new System.Windows.Forms.Label();
            this.LabelPort = new System.Windows.Forms.Label();
            this.ComboBoxPort = new System.Windows.Forms.ComboBox();
            this.RadioButtonPort = new System.Windows.Forms.RadioButton();
            this.RadioButtonLink = new System.Windows.Forms.RadioButton();
            this.LinkSelectorComboMain = new PcHostGui.Panels.LinkSelectorCombo();
            this.FilterEditorMain = new PcHostGui.Panels.Common_Controls.OltAdvFilterEditor();
            this.statusLueAvail = new System.Windows.Forms.StatusStrip();
            this.statusLblLue = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLueAvail.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelCurrentRules
            // 
            this.LabelCurrentRules.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelCurrentRules.Location = new System.Drawing.Point(4, 32);
            this.LabelCurrentRules.Name = "LabelCurrentRules";
            this.LabelCurrentRules.Size = new System.Drawing.Size(252, 20);
            this.LabelCurrentRules.TabIndex = 0;
            this.LabelCurrentRules.Text = "Current Filters:";
            this.LabelCurrentRules.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelPort
            // 
            this.LabelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelPort.Location = new System.Drawing.Point(8, 8);
            this.LabelPort.Name = "LabelPort";
            this.LabelPort.Size = new System.Drawing.Size(40, 21);
            this.LabelPort.TabIndex = 0;
            this.LabelPort.Text = "Port:";
            this.LabelPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBoxPort
            // 
            this.ComboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPort.Location = new System.Drawing.Point(48, 8);
            this.ComboBoxPort.Name = "ComboBoxPort";
            this.ComboBoxPort.Size = new System.Drawing.Size(121, 21);
            this.ComboBoxPort.TabIndex = 0;
            this.ComboBoxPort.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPort_SelectedIndexChanged);
            // 
            // RadioButtonPort
            // 
            this.RadioButtonPort.Checked = true;
            this.RadioButtonPort.Location = new System.Drawing.Point(176, 8);
            this.RadioButtonPort.Name = "RadioButtonPort";
            this.RadioButtonPort.Size = new System.Drawing.Size(48, 21);
            this.RadioButtonPort.TabIndex = 1;
            this.RadioButtonPort.TabStop = true;
            this.RadioButtonPort.Text = "Port";
            this.RadioButtonPort.CheckedChanged += new System.EventHandler(this.RadioButtonPort_CheckedChanged);
            // 
            // RadioButtonLink
            // 
            this.RadioButtonLink.Location = new System.Drawing.Point(224, 8);
            this.RadioButtonLink.Name = "RadioButtonLink";
            this.RadioButtonLink.Size = new System.Drawing.Size(48, 21);
            this.RadioButtonLink.TabIndex = 2;
            this.RadioButtonLink.Text = "Link:";
            // 
            // LinkSelectorComboMain
            // 
            this.LinkSelectorComboMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LinkSelectorComboMain.Enabled = false;
            this.LinkSelectorComboMain.Location = new System.Drawing.Point(272, 8);
            this.LinkSelectorComboMain.Name = "LinkSelectorComboMain";
            this.LinkSelectorComboMain.Size = new System.Drawing.Size(124, 21);
            this.LinkSelectorComboMain.TabIndex = 3;
            this.LinkSelectorComboMain.SelectedIndexChanged += new System.EventHandler(this.LinkSelectorComboMain_SelectedIndexChanged);
            //
            // FilterEditorMain
            //
            this.FilterEditorMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FilterEditorMain.Location = new System.Drawing.Point(7, 52);
            this.FilterEditorMain.Name = "FilterEditorMain";
            this.FilterEditorMain.Size = new System.Drawing.Size(482, 271);
            this.FilterEditorMain.TabIndex = 4;
            this.FilterEditorMain.RulesChanged += new System.EventHandler(this.FilterEditorMain_RulesChanged);
            // 
            // statusLueAvail
            // 
            this.statusLueAvail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLblLue});
            this.statusLueAvail.Location = new System.Drawing.Point(4, 326);
            this.statusLueAvail.Name = "statusLueAvail";
            this.statusLueAvail.Size = new System.Drawing.Size(488, 22);
            this.statusLueAvail.SizingGrip = false;
            this.statusLueAvail.TabIndex = 5;
            // 
            // statusLblLue
            // 
            this.statusLblLue.Name = "statusLblLue";
            this.statusLblLue.Size = new System.Drawing.Size(0, 17);
            //
            // OltAdvFiltersPanel
            //
            this.Controls.Add(this.statusLueAvail);
            this.Controls.Add(this.FilterEditorMain);
            this.Controls.Add(this.LinkSelectorComboMain);
            this.Controls.Add(this.RadioButtonLink);
            this.Controls.Add(this.RadioButtonPort);
            this.Controls.Add(this.ComboBoxPort);
            this.Controls.Add(this.LabelPort);
            this.Controls.Add(this.LabelCurrentRules);
            this.Name = "OltAdvFiltersPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.statusLueAvail.ResumeLayout(false);
            this.statusLueAvail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip statusLueAvail;
        private System.Windows.Forms.ToolStripStatusLabel statusLblLue;
        private OltAdvFilterEditor FilterEditorMain;
    }
}
