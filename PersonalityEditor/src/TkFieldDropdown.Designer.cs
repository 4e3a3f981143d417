namespace PersonalityEditor
{
    partial class TkFieldDropdown
    {
        private System.Windows.Forms.Label LabelMain;
        private System.Windows.Forms.ComboBox ComboBoxMain;
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool pDisposing)
        {
            if (pDisposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(pDisposing);
        }

        private void InitializeComponent()
        {
            this.LabelMain = new System.Windows.Forms.Label();
            this.ComboBoxMain = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // LabelMain
            // 
            this.LabelMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelMain.Location = new System.Drawing.Point(0, 0);
            this.LabelMain.Name = "LabelMain";
            this.LabelMain.Size = new System.Drawing.Size(128, 21);
            this.LabelMain.TabIndex = 0;
            this.LabelMain.Text = "SelectionName:";
            this.LabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelMain.Click += new System.EventHandler(this.LabelMain_Click);
            // 
            // ComboBoxMain
            // 
            this.ComboBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComboBoxMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMain.Location = new System.Drawing.Point(128, 0);
            this.ComboBoxMain.MaxDropDownItems = 16;
            this.ComboBoxMain.Name = "ComboBoxMain";
            this.ComboBoxMain.Size = new System.Drawing.Size(128, 21);
            this.ComboBoxMain.TabIndex = 1;
            this.ComboBoxMain.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMain_SelectedIndexChanged);
            // 
            // TkFieldDropdown
            // 
            this.Controls.Add(this.ComboBoxMain);
            this.Controls.Add(this.LabelMain);
            this.Name = "TkFieldDropdown";
            this.Size = new System.Drawing.Size(256, 21);
            this.ResumeLayout(false);
        }
    }
}
