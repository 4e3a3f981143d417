/*
 * Shows a bold caption, then a bold link label, over a sunken line panel. Clicking the link raises
 * ButtonClicked with this control as the argument.
 */
namespace PersonalityEditor {
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class TkFieldSeparator : UserControl {
		private Container components;
		private Panel PanelLine;
		private LinkLabel LinkLabelMain;
		private Label LabelMain;

		public event Utilities.ValueChangedHandler ButtonClicked;

		public TkFieldSeparator(string pText, string pButtonText) {
			InitializeComponent();
			LabelMain.Text = pText;
			// The link's left edge is placed at the caption's right edge after the caption text is
			// set.
			LinkLabelMain.Left = LabelMain.Right;
			LinkLabelMain.Text = pButtonText;
		}

		protected override void Dispose(bool pDisposing) {
			if (pDisposing && components != null) {
				components.Dispose();
			}
			base.Dispose(pDisposing);
		}

		private void InitializeComponent() {
			PanelLine = new Panel();
			LabelMain = new Label();
			LinkLabelMain = new LinkLabel();
			SuspendLayout();
			// 
			// PanelLine
			// 
			PanelLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			PanelLine.BorderStyle = BorderStyle.Fixed3D;
			PanelLine.Location = new Point(-16, 16);
			PanelLine.Name = "PanelLine";
			PanelLine.Size = new Size(360, 4);
			PanelLine.TabIndex = 0;
			// 
			// LabelMain
			// 
			LabelMain.AutoSize = true;
			LabelMain.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			LabelMain.Location = new Point(16, 8);
			LabelMain.Name = "LabelMain";
			LabelMain.Size = new Size(75, 16);
			LabelMain.TabIndex = 1;
			LabelMain.Text = "Default Value";
			LabelMain.TextAlign = ContentAlignment.BottomLeft;
			// 
			// LinkLabelMain
			// 
			LinkLabelMain.AutoSize = true;
			LinkLabelMain.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			LinkLabelMain.Location = new Point(104, 8);
			LinkLabelMain.Name = "LinkLabelMain";
			LinkLabelMain.Size = new Size(53, 16);
			LinkLabelMain.TabIndex = 2;
			LinkLabelMain.TabStop = true;
			LinkLabelMain.Text = "(Refresh)";
			LinkLabelMain.TextAlign = ContentAlignment.BottomLeft;
			LinkLabelMain.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabelMain_LinkClicked);
			// 
			// TkFieldSeparator
			// 
			Controls.Add(LinkLabelMain);
			Controls.Add(LabelMain);
			Controls.Add(PanelLine);
			Name = "TkFieldSeparator";
			Size = new Size(344, 24);
			ResumeLayout(false);
		}

		private void OnButtonClicked() {
			// Raising is skipped when no handler is subscribed.
			if (ButtonClicked != null) {
				ButtonClicked(this);
			}
		}

		private void LinkLabelMain_LinkClicked(object pSender, LinkLabelLinkClickedEventArgs e) {
			OnButtonClicked();
		}

	}
}
