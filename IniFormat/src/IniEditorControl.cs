/*
 * A WinForms user control that shows an IniFile as a vertical stack of collapsible boxes, one for
 * each category not listed in ExcludedCategories, with a label and an editor for each name-value
 * pair. Sync rebuilds everything from Ini through CreateCollapseBox, AddValueField and
 * AddValueControl, which pick an editor from the IniInfo metadata for that category and name. Each
 * editor keeps its field name in Tag and finds its category from its parent box's Text. Its change
 * handler writes straight back into Ini, so edits update the IniFile as they happen.
 * SyncJustValues refreshes only the values and relies on the boxes built by the last Sync.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;

namespace IniFormat
{
	public class IniEditorControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds one help string so that each Help button's Click handler shows its own text;
		/// AddValueControl creates one instance per Help button.
		/// </summary>
		private class HelpWindowCreator
		{
			private string _stringToShow;

			public HelpWindowCreator( string pStringToShow )
			{ _stringToShow = pStringToShow; }

			public void OnButtonClick( object pSender, EventArgs pArgs )
			{
				MessageBox.Show( _stringToShow, "BriroVio Field Help", MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
		}

		/// <summary>
		/// Labels sit at Left 8, so they end at 188, and AddValueControl starts each editor 4
		/// pixels further right, at 192.
		/// </summary>
		private const int LabelWidth = 180;

		private IniFile ini;
		public IniFile Ini
		{
			get
			{ return ini; }
			set
			{ ini = value; }
		}

		private IniInfoCollection info;
		public IniInfoCollection IniInfos
		{
			get
			{ return info; }
			set
			{ info = value; }
		}

		/// <summary>
		/// Starts empty so that Array.IndexOf in Sync matches nothing and no category is skipped;
		/// changing it has no effect until Sync runs again.
		/// </summary>
		private string[] excludedCategories = new string[0];
		public string[] ExcludedCategories
		{
			get
			{ return excludedCategories; }
			set
			{ excludedCategories = value; }
		}


		public IniEditorControl()
			: this( new IniFile( "iniFile.ini" ) )
		{ }

		public IniEditorControl( IniFile pIniFile )
			: this( pIniFile, new IniInfoCollection() )
		{ }
		/// <summary>
		/// Ini and info must be assigned before Sync, since Sync reads the categories and
		/// AddValueField looks up IniInfos.
		/// </summary>
		public IniEditorControl( IniFile pIniFile, IniInfoCollection pIniInfo )
		{
			ini = pIniFile;
			info = pIniInfo;
			InitializeComponent();

			Sync();
		}

		/// <summary>
		/// Changes the values of the controls on the control to reflect the values
		/// stored in Ini, but assumes that the structure of the IniFile is the same
		/// as when the control was last synced.
		/// </summary>
		public void SyncJustValues()
		{
			// Only controls whose Tag is a string are updated, which leaves out labels (no Tag)
			// and Browse or Help buttons (Tag is a TextBox); a field missing from Ini (null) keeps
			// its current value.
			foreach ( CollapseBox box in collapseBoxes )
			{
				string category = box.Text;
				foreach ( Control c in box.Controls )
				{
					string field = c.Tag as string;
					if ( field != null )
					{
						string value = Ini[ category, field ];
						if ( value != null )
							SyncJustValue( c, value );
					}
				}
			}
		}
		/// <summary>
		/// bool.Parse throws for any text other than True or False in any letter case, while a
		/// NumericUpDown silently keeps its old value when parsing fails or the number is out of
		/// range.
		/// </summary>
		protected virtual void SyncJustValue( Control control, string value )
		{
			if ( control is TextBox )
				( (TextBox)control ).Text = value;
			else if ( control is CheckBox )
				( (CheckBox)control ).Checked = bool.Parse( value );
			else if ( control is NumericUpDown )
			{
				try
				{ ( (NumericUpDown)control ).Value = decimal.Parse( value ); }
				catch ( Exception )
				{ }
			}
		}

		/// <summary>
		/// Syncs the UI with the IniFile. Note that this will reset the structure
		/// of the control (i.e. any changes made to the structure of the control
		/// will be undone).
		/// </summary>
		public void Sync()
		{
			// Invoke blocks until Sync has run on the UI thread, and the return stops it from also
			// running on the calling thread.
			if ( InvokeRequired )
			{
				this.Invoke( new MethodInvoker( Sync ) );
				return;
			}

			SuspendLayout();

			// The controls are copied out before Clear so they can be disposed afterwards without
			// changing the collection being enumerated.
			ArrayList temp = new ArrayList( Controls );
			Controls.Clear();
			foreach ( Control c in temp )
				c.Dispose();

			// A fresh list makes GetLastCollapseBox return null for the first new box, so that box
			// is placed at Top 0.
			collapseBoxes = new ArrayList();

			string[] categories = Ini.GetAllCategories();
			foreach ( string category in categories )
			{
				if ( Array.IndexOf( excludedCategories, category ) >= 0 )
					continue;

				CollapseBox box = CreateCollapseBox( category );
				// The box is collapsed before it is added to the list, so the next box stacks
				// under the collapsed height: a collapsed box ending at Bottom 20 puts the next
				// one at Top 26.
				box.Collapse();
				collapseBoxes.Add( box );
				this.Controls.Add( box );
			}

			ResumeLayout();
		}

		/// <summary>
		/// Runs pFunc over every TextBox, including multi-line, path and help fields; a null result
		/// leaves that box alone, and any change fires TextChanged, which writes the new text into
		/// Ini.
		/// </summary>
		public void ManipulateTextBoxes(ChangeString pFunc)
		{
			foreach ( CollapseBox box in collapseBoxes )
			{
				foreach ( Control c in box.Controls )
				{
					if ( c is TextBox )
					{
						string newText = pFunc( ( (TextBox)c ).Text );
						if ( newText != null )
							( (TextBox)c ).Text = newText;
					}
				}
			}
		}

		/// <summary>
		/// With an empty list the index is -1, which throws; the exception is caught and null is
		/// returned.
		/// </summary>
		private CollapseBox GetLastCollapseBox()
		{
			try
			{
				return (CollapseBox)collapseBoxes[ collapseBoxes.Count - 1 ];
			}
			catch ( Exception )
			{
				return null;
			}
		}

		private CollapseBox CreateCollapseBox( string pName )
		{
			// Called before newBox joins collapseBoxes, so lastBox is the box above it.
			CollapseBox lastBox = GetLastCollapseBox();
			CollapseBox newBox = new CollapseBox();

			if ( lastBox == null )
				newBox.Top = 0;
			else
				newBox.Top = lastBox.Bottom + 6;
			newBox.Text = pName;
			newBox.Width = Width - 2;	// account for border
			newBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			newBox.Collapsed += new EventHandler( CollapseBox_SizeChanged );

			// build box with name-values pairs
			string[,] values = Ini.GetAllValues( pName );
			// Column 0 of each row holds the name and column 1 holds the value.
			for ( int i = 0; i < values.GetLength( 0 ); i++ )
			{
				AddValueField( newBox, values[ i, 0 ], values[ i, 1 ] );
			}

			FitHeightToControls( newBox );

			return newBox;
		}

		private void AddValueField( CollapseBox pBox, string pName, string pValue )
		{
			// A metadata entry with a null Description hides the field, while a field with no
			// metadata still appears, labelled with its raw name and edited as a plain string.
			IniInfo valueInfo = this.IniInfos[ pBox.Text, pName ];
			if ( valueInfo != null && valueInfo.Description == null )
				return;

			// The new field goes 2 pixels below whatever child was added last, so the order in
			// which AddValueControl adds controls decides where the next field starts.
			int top = pBox.Controls[ pBox.Controls.Count - 1 ].Bottom + 2;

			Label l = new Label();
			l.Text = ( valueInfo == null ? pName : valueInfo.Description );
			l.Top = top;
			l.Left = 8;
			l.Width = LabelWidth;
			l.Height = 20;
			l.TextAlign = ContentAlignment.MiddleLeft;
			pBox.Controls.Add( l );

			AddValueControl( valueInfo, pBox, l, pName, pValue );
		}

		protected virtual void AddValueControl( IniInfo info, Control box, Control label, string name, string value )
		{
			// Only a non-null info can produce types other than String, so the cases that read
			// info.MinValue or info.Help always have an info.
			IniInfo.FieldTypes type = ( info == null ? IniInfo.FieldTypes.String : info.DataType );

			int top = label.Top;
			int left = label.Right + 4;
			// Leaves a 12-pixel right margin; for a box 300 wide, left is 192 and maxRight is 288,
			// so a text box gets width 96.
			int maxRight = box.Width - 12;

			switch ( type )
			{
				case IniInfo.FieldTypes.Bool:
				{
					CheckBox c = new CheckBox();
					c.Top = top;
					c.Left = left;
					c.Text = "";
					c.CheckAlign = ContentAlignment.MiddleLeft;
					c.Height = 20;
					c.Checked = bool.Parse( value );
					c.Tag = name;
					// Handlers are attached only after the initial value is set, so filling the
					// editor does not write back into Ini; the other cases keep the same order.
					c.CheckedChanged += new EventHandler( InnerCheckBox_CheckedChanged );
					box.Controls.Add( c );
					break;
				}

				case IniInfo.FieldTypes.Int:
				{
					NumericUpDown n = new NumericUpDown();
					n.Top = top;
					n.Left = left;
					n.Width = maxRight - n.Left;
					n.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					// The range is set before the value; a value that fails int.Parse or falls
					// outside the range is dropped.
					n.Minimum = info.MinValue;
					n.Maximum = info.MaxValue;
					try
					{ n.Value = int.Parse( value ); }
					catch ( Exception )
					{ }
					n.Tag = name;
					// This handler only reads Value; the write to Ini comes from the ValueChanged
					// handler.
					n.TextChanged += new EventHandler( InnerNumUpDown_TextChanged );
					n.ValueChanged += new EventHandler( InnerNumUpDown_ValueChanged );
					box.Controls.Add( n );
					break;
				}

				case IniInfo.FieldTypes.String:
				{
					TextBox t = new TextBox();
					t.Top = top;
					t.Left = left;
					t.Width = maxRight - t.Left;
					t.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					t.Text = value;
					t.Tag = name;
					t.TextChanged += new EventHandler( InnerTextBox_TextChanged );
					box.Controls.Add( t );
					break;
				}

				case IniInfo.FieldTypes.MultiLineString:
				{
					// label to show user they should use a new line per value
					Label l = new Label();
					l.Left = label.Left;
					l.Top = label.Bottom;
					l.Width = label.Width;
					l.Height = label.Height;
					l.TextAlign = ContentAlignment.MiddleLeft;
					l.Text = "(one per line)";
					l.ForeColor = SystemColors.ControlDark;
					box.Controls.Add( l );

					TextBox t = new TextBox();
					t.Multiline = true;
					t.AcceptsTab = true;
					t.AcceptsReturn = true;
					t.ScrollBars = ScrollBars.Vertical;
					t.Top = top;
					t.Left = left;
					t.Width = maxRight - t.Left;
					t.Height *= 4;
					t.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					t.Text = value;
					t.Tag = name;
					t.TextChanged += new EventHandler( InnerTextBox_TextChanged );
					box.Controls.Add( t );
					break;
				}

				case IniInfo.FieldTypes.FilePath:
				case IniInfo.FieldTypes.FolderPath:
				{
					TextBox t = new TextBox();
					Button b = new Button();
					b.Text = "Browse";
					b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
					b.Top = label.Top;
					b.Height = 20;
					t.Top = top;
					t.Left = left;
					// Makes room for the button: in a 300-wide box with a 75-wide button, the text
					// box is 19 wide and the button spans 213 to 288, ending at maxRight.
					t.Width = box.Width - t.Left - 14 - b.Width;
					b.Left = t.Right + 2;
					t.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					t.Text = value;
					t.Tag = name;
					// The button's Tag holds the text box so the Browse handlers can read and
					// replace the path, while the text box's Tag holds the field name.
					b.Tag = t;
					t.TextChanged += new EventHandler( InnerTextBox_TextChanged );
					b.Click += type == IniInfo.FieldTypes.FilePath
						? new EventHandler( BrowseFile_Click )
						: new EventHandler( BrowseFolder_Click );
					box.Controls.Add( t );
					box.Controls.Add( b );
					break;
				}

				case IniInfo.FieldTypes.StringWithHelp:
				{
					TextBox t = new TextBox();
					Button b = new Button();
					b.Text = "Help";
					b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
					b.Top = label.Top;
					b.Height = 20;
					t.Top = top;
					t.Left = left;
					t.Width = box.Width - t.Left - 14 - b.Width;
					b.Left = t.Right + 2;
					t.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					t.Text = value;
					t.Tag = name;
					b.Tag = t;
					t.TextChanged += new EventHandler( InnerTextBox_TextChanged );
				  // The help text is captured once, when the control is built.
				  HelpWindowCreator func = new HelpWindowCreator( info.Help );
					b.Click += new EventHandler( func.OnButtonClick );
					// The text box is added last, so the next field is stacked below it rather
					// than below the button.
					box.Controls.Add( b );
					box.Controls.Add( t );
					break;
				}

				case IniInfo.FieldTypes.MultiLineStringWithHelp:
				{
					Label l = new Label();
					l.Left = label.Left;
					l.Top = label.Bottom;
					l.Width = label.Width;
					l.Height = label.Height;
					l.TextAlign = ContentAlignment.MiddleLeft;
					l.Text = "(one per line)";
					l.ForeColor = SystemColors.ControlDark;
					box.Controls.Add( l );

					TextBox t = new TextBox();
					Button b = new Button();
					b.Text = "Help";
					// This Help button sits under the hint label in the label column, anchored
					// left, instead of beside the text box.
					b.Anchor = AnchorStyles.Top | AnchorStyles.Left;
					b.Left = l.Left;
					b.Top = l.Bottom + 4;
					b.Height = 20;
					t.Multiline = true;
					t.AcceptsTab = true;
					t.AcceptsReturn = true;
					t.ScrollBars = ScrollBars.Vertical;
					t.Top = top;
					t.Left = left;
					t.Width = maxRight - t.Left;
					t.Height *= 4;
					t.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					t.Text = value;
					t.Tag = name;
					b.Tag = t;
					t.TextChanged += new EventHandler( InnerTextBox_TextChanged );
				  HelpWindowCreator func = new HelpWindowCreator( info.Help );
					b.Click += new EventHandler( func.OnButtonClick );
					box.Controls.Add( b );
					box.Controls.Add( t );
					break;
				}
			}
		}

		private void DoVerticalLayout()
		{
			// Starts at 1 so the first box stays put; each later box is placed 6 pixels below the
			// one before it in list order.
			for ( int i = 1; i < collapseBoxes.Count; i++ )
			{
				CollapseBox lastBox = (CollapseBox)collapseBoxes[ i - 1 ];
				CollapseBox box = (CollapseBox)collapseBoxes[ i ];
				box.Top = lastBox.Bottom + 6;
			}
		}

		/// <summary>
		/// Sets the height of the pControl to be just enough to show all of its controls.
		/// </summary>
		/// <param name="pControl"></param>
		private static void FitHeightToControls( Control pControl )
		{
			// Adds 8 pixels of padding below the lowest child: a lowest Bottom of 120 gives height
			// 128, and a box with no children gets height 8.
			int bottom = 0;
			foreach ( Control ctl in pControl.Controls )
			{
				if ( ctl.Bottom > bottom )
					bottom = ctl.Bottom;
			}
			pControl.Height = bottom + 8;
		}

		protected override void Dispose( bool pDisposing )
		{
			if ( pDisposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( pDisposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// IniEditorControl
			// 
			this.AutoScroll = true;
			this.Name = "IniEditorControl";
			this.Size = new System.Drawing.Size( 296, 144 );
			this.ResumeLayout( false );

		}
		#endregion

		private ArrayList collapseBoxes;
		private System.ComponentModel.Container components;

		private void CollapseBox_SizeChanged( object pSender, EventArgs e )
		{
			DoVerticalLayout();
		}

		private void InnerTextBox_TextChanged( object pSender, EventArgs e )
		{
			// The category comes from the parent box's Text, so the editor must be a direct child
			// of its CollapseBox.
			string category = ( (Control)pSender ).Parent.Text;
			string field = (string)( (TextBox)pSender ).Tag;
			this.Ini[ category, field ] = ( (Control)pSender ).Text;
		}
		private void InnerCheckBox_CheckedChanged( object pSender, EventArgs e )
		{
			string category = ( (Control)pSender ).Parent.Text;
			string field = (string)( (CheckBox)pSender ).Tag;
			// bool.ToString gives True or False, which bool.Parse in SyncJustValue and
			// AddValueControl can read back.
			this.Ini[ category, field ] = ( (CheckBox)pSender ).Checked.ToString();
		}
		private void InnerNumUpDown_TextChanged( object pSender, EventArgs e )
		{
			decimal value = ( (NumericUpDown)pSender ).Value;
		}
		private void InnerNumUpDown_ValueChanged( object pSender, EventArgs e )
		{
			string category = ( (Control)pSender ).Parent.Text;
			string field = (string)( (NumericUpDown)pSender ).Tag;
			this.Ini[ category, field ] = ( (NumericUpDown)pSender ).Value.ToString();
		}

		private void BrowseFile_Click( object pSender, EventArgs e )
		{
			Control c = (Control)pSender;
			OpenFileDialog diag = new OpenFileDialog();
			diag.Filter = "All Files (*.*)|*.*";
			diag.Title = "Select a File";
			// The dialog opens on the current text; a cancel changes nothing, and an accepted file
			// sets the text box, whose TextChanged handler stores the path in Ini.
			diag.FileName = ( (TextBox)c.Tag ).Text;
			if ( diag.ShowDialog( this ) == DialogResult.OK )
				( (TextBox)c.Tag ).Text = diag.FileName;
		}
		private void BrowseFolder_Click( object pSender, EventArgs e )
		{
			Control c = (Control)pSender;
			FolderBrowserDialog diag = new FolderBrowserDialog();
			diag.Description = "Select a folder:";
			diag.SelectedPath = ( (TextBox)c.Tag ).Text;
			// The folder path goes through the same route: setting the text box stores it in Ini.
			if ( diag.ShowDialog() == DialogResult.OK )
				( (TextBox)c.Tag ).Text = diag.SelectedPath;
		}
	}
}
