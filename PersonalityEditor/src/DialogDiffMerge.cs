/*
 * Lets the user pick a left-hand and a right-hand set of personality values, builds a PersTree for
 * each and opens FormDiffMerge to compare or merge them. The left side is a clone of the editor's
 * tree, or a profile file with either its defaults or a TKF file applied. The right side is a
 * clone of the finished left tree with defaults or another TKF applied. An accepted tree is passed
 * to MergeComplete subscribers, with a flag saying whether a different profile was loaded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace PersonalityEditor
{
	public class DialogDiffMerge : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonMerge;
		private System.Windows.Forms.Button ButtonDiff;
		private System.Windows.Forms.GroupBox GroupBoxRight;
		private System.Windows.Forms.TextBox TextBoxRight;
		private System.Windows.Forms.RadioButton RadioButtonRightTkf;
		private System.Windows.Forms.RadioButton RadioButtonRightDefault;
		private System.Windows.Forms.Button ButtonRightBrowse;
		private System.Windows.Forms.GroupBox GroupBoxLeft;
		private System.Windows.Forms.RadioButton RadioButtonLeftCurrent;
		private System.Windows.Forms.TextBox TextBoxLeft;
		private System.Windows.Forms.RadioButton RadioButtonLeftTkf;
		private System.Windows.Forms.RadioButton RadioButtonLeftDefault;
		private System.Windows.Forms.Button ButtonLeftBrowse;		
		private System.Windows.Forms.Button ButtonProfileBrowse;
		private System.Windows.Forms.TextBox TextBoxProfile;
		private System.Windows.Forms.Label LabelProfile;		

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The editor's tree and the profile and TKF paths it came from; any may be null, and the
		/// profile path decides whether Current Editor Values can be offered.
		/// </summary>
		private PersTree _currentTree;
		private string _currentProfile;
		private string _currentTkf;

		/// <summary>
		/// Fields are set before the text boxes so that TextBoxProfile_TextChanged, which fires
		/// when TextBoxProfile.Text is assigned, compares against the real current profile.
		/// </summary>
		public DialogDiffMerge(PersTree pCurrentTree, string pCurrentProfile, string pCurrentTkf) : this()
		{
			_currentTree = pCurrentTree;
			_currentProfile = pCurrentProfile;
			_currentTkf = pCurrentTkf;

			// Without both a tree and its profile path there is nothing to use for the Current
			// option, so the TKF option is selected instead.
			if (_currentTree == null || _currentProfile == null)
			{
				RadioButtonLeftCurrent.Enabled = false;
				RadioButtonLeftTkf.Checked = true;
			}

			if (_currentProfile != null)
			{
				TextBoxProfile.Text = _currentProfile;
			}
			if (_currentTkf != null)
			{
				TextBoxLeft.Text = _currentTkf;
			}
		}

		public DialogDiffMerge()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool pDisposing )
		{
			if( pDisposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( pDisposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogDiffMerge));
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonMerge = new System.Windows.Forms.Button();
			this.ButtonDiff = new System.Windows.Forms.Button();
			this.GroupBoxRight = new System.Windows.Forms.GroupBox();
			this.TextBoxRight = new System.Windows.Forms.TextBox();
			this.RadioButtonRightTkf = new System.Windows.Forms.RadioButton();
			this.RadioButtonRightDefault = new System.Windows.Forms.RadioButton();
			this.ButtonRightBrowse = new System.Windows.Forms.Button();
			this.GroupBoxLeft = new System.Windows.Forms.GroupBox();
			this.RadioButtonLeftCurrent = new System.Windows.Forms.RadioButton();
			this.TextBoxLeft = new System.Windows.Forms.TextBox();
			this.RadioButtonLeftTkf = new System.Windows.Forms.RadioButton();
			this.RadioButtonLeftDefault = new System.Windows.Forms.RadioButton();
			this.ButtonLeftBrowse = new System.Windows.Forms.Button();
			this.ButtonProfileBrowse = new System.Windows.Forms.Button();
			this.TextBoxProfile = new System.Windows.Forms.TextBox();
			this.LabelProfile = new System.Windows.Forms.Label();
			this.GroupBoxRight.SuspendLayout();
			this.GroupBoxLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(342, 202);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.TabIndex = 14;
			this.ButtonCancel.Text = "Cancel";
			// 
			// ButtonMerge
			// 
			this.ButtonMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonMerge.Location = new System.Drawing.Point(262, 202);
			this.ButtonMerge.Name = "ButtonMerge";
			this.ButtonMerge.TabIndex = 13;
			this.ButtonMerge.Text = "Merge";
			this.ButtonMerge.Click += new System.EventHandler(this.ButtonMerge_Click);
			// 
			// ButtonDiff
			// 
			this.ButtonDiff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonDiff.Location = new System.Drawing.Point(182, 202);
			this.ButtonDiff.Name = "ButtonDiff";
			this.ButtonDiff.TabIndex = 12;
			this.ButtonDiff.Text = "Diff";
			this.ButtonDiff.Click += new System.EventHandler(this.ButtonDiff_Click);
			// 
			// GroupBoxRight
			// 
			this.GroupBoxRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.GroupBoxRight.Controls.Add(this.TextBoxRight);
			this.GroupBoxRight.Controls.Add(this.RadioButtonRightTkf);
			this.GroupBoxRight.Controls.Add(this.RadioButtonRightDefault);
			this.GroupBoxRight.Controls.Add(this.ButtonRightBrowse);
			this.GroupBoxRight.Location = new System.Drawing.Point(8, 128);
			this.GroupBoxRight.Name = "GroupBoxRight";
			this.GroupBoxRight.Size = new System.Drawing.Size(410, 68);
			this.GroupBoxRight.TabIndex = 11;
			this.GroupBoxRight.TabStop = false;
			this.GroupBoxRight.Text = "Right-Hand Values";
			// 
			// TextBoxRight
			// 
			this.TextBoxRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxRight.Location = new System.Drawing.Point(80, 16);
			this.TextBoxRight.Name = "TextBoxRight";
			this.TextBoxRight.Size = new System.Drawing.Size(238, 20);
			this.TextBoxRight.TabIndex = 1;
			this.TextBoxRight.Text = "";
			// 
			// RadioButtonRightTkf
			// 
			this.RadioButtonRightTkf.Location = new System.Drawing.Point(8, 16);
			this.RadioButtonRightTkf.Name = "RadioButtonRightTkf";
			this.RadioButtonRightTkf.Size = new System.Drawing.Size(72, 20);
			this.RadioButtonRightTkf.TabIndex = 0;
			this.RadioButtonRightTkf.Text = "TKF File:";
			// 
			// RadioButtonRightDefault
			// 
			this.RadioButtonRightDefault.Checked = true;
			this.RadioButtonRightDefault.Location = new System.Drawing.Point(8, 40);
			this.RadioButtonRightDefault.Name = "RadioButtonRightDefault";
			this.RadioButtonRightDefault.Size = new System.Drawing.Size(112, 20);
			this.RadioButtonRightDefault.TabIndex = 3;
			this.RadioButtonRightDefault.TabStop = true;
			this.RadioButtonRightDefault.Text = "Profile Defaults";
			// 
			// ButtonRightBrowse
			// 
			this.ButtonRightBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonRightBrowse.Location = new System.Drawing.Point(326, 16);
			this.ButtonRightBrowse.Name = "ButtonRightBrowse";
			this.ButtonRightBrowse.TabIndex = 2;
			this.ButtonRightBrowse.Text = "Browse";
			this.ButtonRightBrowse.Click += new System.EventHandler(this.ButtonRightBrowse_Click);
			// 
			// GroupBoxLeft
			// 
			this.GroupBoxLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.GroupBoxLeft.Controls.Add(this.RadioButtonLeftCurrent);
			this.GroupBoxLeft.Controls.Add(this.TextBoxLeft);
			this.GroupBoxLeft.Controls.Add(this.RadioButtonLeftTkf);
			this.GroupBoxLeft.Controls.Add(this.RadioButtonLeftDefault);
			this.GroupBoxLeft.Controls.Add(this.ButtonLeftBrowse);
			this.GroupBoxLeft.Location = new System.Drawing.Point(8, 32);
			this.GroupBoxLeft.Name = "GroupBoxLeft";
			this.GroupBoxLeft.Size = new System.Drawing.Size(410, 92);
			this.GroupBoxLeft.TabIndex = 10;
			this.GroupBoxLeft.TabStop = false;
			this.GroupBoxLeft.Text = "Left-Hand Values";
			// 
			// RadioButtonLeftCurrent
			// 
			this.RadioButtonLeftCurrent.Checked = true;
			this.RadioButtonLeftCurrent.Location = new System.Drawing.Point(8, 16);
			this.RadioButtonLeftCurrent.Name = "RadioButtonLeftCurrent";
			this.RadioButtonLeftCurrent.Size = new System.Drawing.Size(136, 20);
			this.RadioButtonLeftCurrent.TabIndex = 0;
			this.RadioButtonLeftCurrent.TabStop = true;
			this.RadioButtonLeftCurrent.Text = "Current Editor Values";
			// 
			// TextBoxLeft
			// 
			this.TextBoxLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxLeft.Location = new System.Drawing.Point(80, 40);
			this.TextBoxLeft.Name = "TextBoxLeft";
			this.TextBoxLeft.Size = new System.Drawing.Size(238, 20);
			this.TextBoxLeft.TabIndex = 2;
			this.TextBoxLeft.Text = "";
			// 
			// RadioButtonLeftTkf
			// 
			this.RadioButtonLeftTkf.Location = new System.Drawing.Point(8, 40);
			this.RadioButtonLeftTkf.Name = "RadioButtonLeftTkf";
			this.RadioButtonLeftTkf.Size = new System.Drawing.Size(72, 20);
			this.RadioButtonLeftTkf.TabIndex = 1;
			this.RadioButtonLeftTkf.Text = "TKF File:";
			// 
			// RadioButtonLeftDefault
			// 
			this.RadioButtonLeftDefault.Location = new System.Drawing.Point(8, 64);
			this.RadioButtonLeftDefault.Name = "RadioButtonLeftDefault";
			this.RadioButtonLeftDefault.Size = new System.Drawing.Size(112, 20);
			this.RadioButtonLeftDefault.TabIndex = 4;
			this.RadioButtonLeftDefault.Text = "Profile Defaults";
			// 
			// ButtonLeftBrowse
			// 
			this.ButtonLeftBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonLeftBrowse.Location = new System.Drawing.Point(326, 40);
			this.ButtonLeftBrowse.Name = "ButtonLeftBrowse";
			this.ButtonLeftBrowse.TabIndex = 3;
			this.ButtonLeftBrowse.Text = "Browse";
			this.ButtonLeftBrowse.Click += new System.EventHandler(this.ButtonLeftBrowse_Click);
			// 
			// ButtonProfileBrowse
			// 
			this.ButtonProfileBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonProfileBrowse.Location = new System.Drawing.Point(344, 8);
			this.ButtonProfileBrowse.Name = "ButtonProfileBrowse";
			this.ButtonProfileBrowse.TabIndex = 9;
			this.ButtonProfileBrowse.Text = "Browse";
			this.ButtonProfileBrowse.Click += new System.EventHandler(this.ButtonProfileBrowse_Click);
			// 
			// TextBoxProfile
			// 
			this.TextBoxProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.TextBoxProfile.Location = new System.Drawing.Point(56, 8);
			this.TextBoxProfile.Name = "TextBoxProfile";
			this.TextBoxProfile.Size = new System.Drawing.Size(278, 20);
			this.TextBoxProfile.TabIndex = 7;
			this.TextBoxProfile.Text = "";
			this.TextBoxProfile.TextChanged += new System.EventHandler(this.TextBoxProfile_TextChanged);
			// 
			// LabelProfile
			// 
			this.LabelProfile.Location = new System.Drawing.Point(8, 8);
			this.LabelProfile.Name = "LabelProfile";
			this.LabelProfile.Size = new System.Drawing.Size(48, 20);
			this.LabelProfile.TabIndex = 8;
			this.LabelProfile.Text = "Profile:";
			this.LabelProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DialogDiffMerge
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(424, 231);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonMerge);
			this.Controls.Add(this.ButtonDiff);
			this.Controls.Add(this.GroupBoxRight);
			this.Controls.Add(this.GroupBoxLeft);
			this.Controls.Add(this.ButtonProfileBrowse);
			this.Controls.Add(this.TextBoxProfile);
			this.Controls.Add(this.LabelProfile);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(432, 260);
			this.Name = "DialogDiffMerge";
			this.ShowInTaskbar = false;
			this.Text = "Diff / Merge";
			this.GroupBoxRight.ResumeLayout(false);
			this.GroupBoxLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion



		private void ButtonProfileBrowse_Click(object pSender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = Constants.GetFileFilter();
			dialog.FileName = TextBoxProfile.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				TextBoxProfile.Text = dialog.FileName;
			}
		}

		/// <summary>
		/// Choosing a file also selects the TKF option, so the chosen path is the one used; the
		/// right-hand browse does the same for its side.
		/// </summary>
		private void ButtonLeftBrowse_Click(object pSender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "TKF Files (*.tkf)|*.tkf|All Files (*.*)|*.*";
			dialog.FileName = TextBoxLeft.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				TextBoxLeft.Text = dialog.FileName;
				RadioButtonLeftTkf.Checked = true;
			}
		}

		private void ButtonRightBrowse_Click(object pSender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "TKF Files (*.tkf)|*.tkf|All Files (*.*)|*.*";
			dialog.FileName = TextBoxRight.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				TextBoxRight.Text = dialog.FileName;
				RadioButtonRightTkf.Checked = true;
			}
		}

		/// <summary>
		/// Current editor values belong to the profile they came from, so naming another profile
		/// disables that option and, if it was selected, switches to TKF. Does nothing when no
		/// current tree was given.
		/// </summary>
		private void TextBoxProfile_TextChanged(object pSender, EventArgs e)
		{
			if (_currentTree != null)
			{
				if (TextBoxProfile.Text != _currentProfile)
				{
					RadioButtonLeftCurrent.Enabled = false;
					if (RadioButtonLeftCurrent.Checked)
					{
						RadioButtonLeftTkf.Checked = true;
					}
				}
				else
				{
					RadioButtonLeftCurrent.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Diff and Merge share BringupDiffMerge; the dialog closes with OK on success and stays
		/// open after an error so the inputs can be corrected.
		/// </summary>
		private void ButtonDiff_Click(object pSender, EventArgs e)
		{
			if (BringupDiffMerge(false))
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}			
		}

		private void ButtonMerge_Click(object pSender, EventArgs e)
		{
			if (BringupDiffMerge(true))
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}			
		}

		/// <summary>
		/// Shows FormDiffMerge in merge mode when pMerge is true. Returns true once that form
		/// closes, whether or not a tree was accepted, and false after any exception, such as a
		/// missing file, which is shown in a message box.
		/// </summary>
		private bool BringupDiffMerge(bool pMerge)
		{
			try
			{
				PersTree leftTree = null;
				PersTree rightTree = null;
				bool newProfile = false;
				string leftHeader = null;
				string rightHeader = null;

				if (RadioButtonLeftCurrent.Checked)
				{
					leftTree = _currentTree.Clone();
					leftHeader = "Current Values";
				}
				else
				{
					leftTree = PersTree.FromXml(this.TextBoxProfile.Text);
					// Tells the subscriber that the accepted tree uses another profile; stays
					// false on the Current path.
					newProfile = this.TextBoxProfile.Text != _currentProfile;
					if (RadioButtonLeftDefault.Checked)
					{
						leftTree.DefaultsToValues();
						leftHeader = "Default Values";
					}
					else
					{
						using (FileStream input = new FileStream(this.TextBoxLeft.Text, FileMode.Open, FileAccess.Read))
						{
							leftTree.SetBytesWithTkf(input);
						}
						leftHeader = Path.GetFileName(this.TextBoxLeft.Text);
					}
				}

				// The right tree starts as a clone of the finished left tree, so both use the same
				// profile, and only the chosen right source is applied on top.
				rightTree = leftTree.Clone();
				if (RadioButtonRightDefault.Checked)
				{
					rightTree.DefaultsToValues();
					rightHeader = "Default Values";
				}
				else
				{
					using (FileStream input = new FileStream(this.TextBoxRight.Text, FileMode.Open, FileAccess.Read))
					{
						rightTree.SetBytesWithTkf(input);
					}
					rightHeader = Path.GetFileName(this.TextBoxRight.Text);
				}

				FormDiffMerge fdm = new FormDiffMerge(pMerge, leftTree, rightTree);
				fdm.HeaderLeft = leftHeader;
				fdm.HeaderRight = rightHeader;
				fdm.ShowDialog(this);
				if (fdm.AcceptedTree != null)
				{
					this.OnMergeComplete(fdm.AcceptedTree, newProfile);
				}

				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "There has been an error executing the merge/diff: " + ex.Message, 
					"Error Performing Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);            
				return false;
			}
		}

		public event PersTreeDelegate MergeComplete;
		/// <summary>
		/// Raises MergeComplete only if someone subscribed; pLoadedNewProfile is true only when the
		/// left side was read from a profile path other than the editor's.
		/// </summary>
		private void OnMergeComplete(PersTree pTree, bool pLoadedNewProfile)
		{
			if (this.MergeComplete != null)
			{
				this.MergeComplete(pTree, pLoadedNewProfile);
			}
		}
	}
}
