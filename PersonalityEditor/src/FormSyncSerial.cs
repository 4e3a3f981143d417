/*
 * Loads a profile from a device over the primary form's serial connection into the given tree, or
 * sends the tree to the device, depending on the constructor flag. On load, the form makes sure
 * that connection is online and closes itself if connecting fails. Each button click first runs a
 * query-and-check step and then the transfer. Each step builds its own SerialOperations on the
 * shared port and tree and routes that object's status and progress events to this form's status
 * bar and progress bar. The dialog result stays Cancel unless a transfer succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
	public class FormSyncSerial : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ProgressBar ProgressBarMain;
		private System.Windows.Forms.Button ButtonLoad;
		private System.Windows.Forms.StatusBar StatusBarMain;
		private System.Windows.Forms.Button ButtonSend;
		private PersTree _tree;

		public FormSyncSerial(PersTree pTree, bool pLoad)
		{
			_tree = pTree;
			// Set before anything else so that closing by any path other than a successful
			// transfer reports Cancel to the caller.
			DialogResult = DialogResult.Cancel;
			InitializeComponent();
			// Both buttons sit at the same location, so hiding one leaves only the chosen action
			// visible.
			if (pLoad)
			{
				ButtonSend.Visible = false;
			} else {
				ButtonLoad.Visible = false;
			}
		}

		protected override void Dispose( bool pDisposing )
		{
			if(pDisposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(pDisposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSyncSerial));
			this.ProgressBarMain = new System.Windows.Forms.ProgressBar();
			this.ButtonLoad = new System.Windows.Forms.Button();
			this.StatusBarMain = new System.Windows.Forms.StatusBar();
			this.ButtonSend = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ProgressBarMain
			// 
			this.ProgressBarMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ProgressBarMain.Location = new System.Drawing.Point(8, 8);
			this.ProgressBarMain.Name = "ProgressBarMain";
			this.ProgressBarMain.Size = new System.Drawing.Size(216, 16);
			this.ProgressBarMain.TabIndex = 0;
			// 
			// ButtonLoad
			// 
			this.ButtonLoad.Location = new System.Drawing.Point(8, 30);
			this.ButtonLoad.Name = "ButtonLoad";
			this.ButtonLoad.Size = new System.Drawing.Size(216, 24);
			this.ButtonLoad.TabIndex = 2;
			this.ButtonLoad.Text = "Load from Device";
			this.ButtonLoad.Click += new System.EventHandler(this.ButtonLoad_Click);
			// 
			// StatusBarMain
			// 
			this.StatusBarMain.Location = new System.Drawing.Point(0, 64);
			this.StatusBarMain.Name = "StatusBarMain";
			this.StatusBarMain.Size = new System.Drawing.Size(234, 20);
			this.StatusBarMain.SizingGrip = false;
			this.StatusBarMain.TabIndex = 0;
			this.StatusBarMain.Text = " Ready";
			// 
			// ButtonSend
			// 
			this.ButtonSend.Location = new System.Drawing.Point(8, 30);
			this.ButtonSend.Name = "ButtonSend";
			this.ButtonSend.Size = new System.Drawing.Size(216, 24);
			this.ButtonSend.TabIndex = 2;
			this.ButtonSend.Text = "Send to Device";
			this.ButtonSend.Click += new System.EventHandler(this.ButtonSend_Click);
			// 
			// FormSyncSerial
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(234, 84);
			this.Controls.Add(this.StatusBarMain);
			this.Controls.Add(this.ButtonLoad);
			this.Controls.Add(this.ProgressBarMain);
			this.Controls.Add(this.ButtonSend);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormSyncSerial";
			this.Text = "Sync Via Serial Port";
			this.Load += new System.EventHandler(this.FormSyncSerial_Load);
			this.ResumeLayout(false);

		}

		private void ButtonLoad_Click(object pSender, System.EventArgs e)
		{
			// If FormPrimary.ReactToValidationResult rejects the check, the click returns without
			// any transfer and the dialog stays open.
			if (!QueryAndCheck()) { return; }
			if (DoLoad())
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void ButtonSend_Click(object pSender, System.EventArgs e)
		{
			if (!QueryAndCheck()) { return; }
			if (DoSend())
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private bool QueryAndCheck()
		{
			SerialOperations ops = new SerialOperations(
				FormPrimary.Instance.CurrentSerial, _tree);

			ops.StatusMessageReady += new SerialOperations.StatusMessageReadyHandler(
				this.Ops_StatusMessageReady);
			ops.ProgressReady += new SerialOperations.ProgressReadyHandler(
				this.Ops_ProgressReady);

			SerialOperations.ReturnStatus rslt = ops.QueryAndCheck();

			return FormPrimary.ReactToValidationResult(rslt);			
		}

		private bool DoLoad()
		{
			// The previous cursor is saved and restored after the transfer in both outcomes, since
			// exceptions from LoadPersonality are caught below.
			Cursor c = this.Cursor;
			this.Cursor = Cursors.WaitCursor;

			SerialOperations ops = new SerialOperations(
				FormPrimary.Instance.CurrentSerial, _tree);

			ops.StatusMessageReady += new SerialOperations.StatusMessageReadyHandler(
				this.Ops_StatusMessageReady);
			ops.ProgressReady += new SerialOperations.ProgressReadyHandler(
				this.Ops_ProgressReady);

			// Do it!
			string err = null;
			// A null return means success; a non-null string, or the message of a thrown
			// exception, becomes the error text shown to the user.
			try
			{
				err = ops.LoadPersonality();
			}
			catch (Exception ex)
			{
				err = ex.Message;
			}

			if (err == null)
			{
				// Success
				FormPrimary.Instance.StatusBarText = "Successfully loaded profile from " +
					FormPrimary.Instance.CurrentSerial.PortLabel;
				
				// Refreshes the editor's selected node so the newly loaded data appears.
				FormPrimary.Instance.UpdateSelectedNode();

				MessageBox.Show(this,
					"The profile has been successfully loaded from " +
					FormPrimary.Instance.CurrentSerial.PortLabel +
					" and is now available in the editor.",
					"Profile Available");
			}
			else
			{
				// Failure

				MessageBox.Show(this,
					"Error! The profile has could not be loaded from " +
					FormPrimary.Instance.CurrentSerial.PortLabel + "! " + err,
					"Error Loading Profile");
			}

			this.Cursor = c;
			return err == null;
		}

		private bool DoSend()
		{
			Cursor c = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
						
			SerialPortCom com = FormPrimary.Instance.CurrentSerial;

			SerialOperations ops = new SerialOperations(
				com, _tree);

			ops.StatusMessageReady += new SerialOperations.StatusMessageReadyHandler(
				this.Ops_StatusMessageReady);
			ops.ProgressReady += new SerialOperations.ProgressReadyHandler(
				this.Ops_ProgressReady);

			// Do it!
			string err = null;
			// Starts empty so the failure dump still has a value if SendPersonality throws before
			// assigning it.
			string response = "";
			try
			{
				err = ops.SendPersonality(out response);
			}
			catch (Exception ex)
			{
				err = ex.Message;
			}

			if (err == null)
			{
				// Success
				this.StatusBarMain.Text = "Done transferring";
				FormPrimary.Instance.StatusBarText = "Successfully sent profile to " + com.PortLabel;

				DialogResult r = MessageBox.Show(this, "The profile has been successfully sent to " +
					com.PortLabel + ". Would you like to reset the device for the settings to " +
					"take effect?", "Profile Sent, Reset?", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question);
				if (r == DialogResult.Yes)
				{
					this.StatusBarMain.Text = "Resetting device...";
					// The reset command depends on the chip type: Olt uses "/olt/reset" and every
					// other chip type uses "/ontm/reset".
					com.SendCommand((_tree.ChipType == ChipType.Olt) ? "/olt/reset" : "/ontm/reset");
					MessageBox.Show(this, "The device has been reset. Please wait for it to boot before" +
						" performing any more operations.", "Device Reset", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				// Failure
				string transactionOutput;

				// Builds the message as the error text, a blank line, a "CLI Dump:" heading and
				// then the raw device response captured during the send.
				transactionOutput = "The profile could not be sent. " + err + Environment.NewLine;
				transactionOutput += Environment.NewLine + "CLI Dump:" + Environment.NewLine;
				transactionOutput += response;

				this.StatusBarMain.Text = "Error while sending...";
				MessageBox.Show(this, transactionOutput,
					"Error Sending Profile", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			this.Cursor = c;
			return err == null;
		}

		private void FormSyncSerial_Load(object pSender, System.EventArgs e)
		{
			// If there is no port or it is offline, asks the primary form to connect. The check
			// repeats afterwards because connecting may not succeed, and in that case the dialog
			// closes with its Cancel result.
			if ((FormPrimary.Instance.CurrentSerial == null) ||
				(!FormPrimary.Instance.CurrentSerial.Online))
			{
				FormPrimary.Instance.DoComConnect();
			}

			if ((FormPrimary.Instance.CurrentSerial == null) ||
				(!FormPrimary.Instance.CurrentSerial.Online))
			{
				this.Close();
			}

		}


		void Ops_StatusMessageReady(string pStatusMessage)
		{
			StatusBarMain.Text = pStatusMessage;
		}

		void Ops_ProgressReady(int pMax, int pCurrent)
		{
			// Maximum is set before Value because a ProgressBar throws when Value falls outside
			// Minimum to Maximum.
			ProgressBarMain.Maximum = pMax;
			ProgressBarMain.Value = pCurrent;
		}

	}
}
