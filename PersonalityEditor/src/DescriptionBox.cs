using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
	/// <summary>
	/// This is just a RichTextBox with certain spellcheck behaviour that updates every couple seconds.
	/// It has a mind-boggling number of quirks - clicking inside a misspelled word restarts its update when it otherwise
	/// wouldn't (this causes bizarre behaviour where the first left-click in a misspelled word results in its being spell-checked,
	/// which is fine, but the second left-click starts a new timer and kills any right-click context menu that might be showing).
	/// as if it needs any excuse to, the WndProc goes a little crazy on us here - this is to prevent it from repainting over
	/// and over again when SpellChecker.Check inevitably changes the carat position and selection
	/// </summary>
	public class DescriptionBox: RichTextBox, IDisposable
	{
		#region Ctors and Dtor
		public DescriptionBox()
		{
			// The timer re-checks every 2000 ms, but ColorSpellcheck does nothing while _results
			// is still set, so only text edited since the last check is re-coloured.
			_timer = new System.Windows.Forms.Timer();
			_timer.Interval = 2000;
			_timer.Tick += new EventHandler(Timer_Tick);
			_timer.Enabled = true;

			MenuItem cut = new MenuItem("Cu&t"),
				copy = new MenuItem("&Copy"),
				paste = new MenuItem("&Paste"),
				divisor = new MenuItem("-");
			// Popup finds items by position: 0–2 cut/copy/paste, 3 divider, 4–8 these five
			// suggestions, 9 divider, 10 Ignore, 11 Add. Adding or reordering items breaks those
			// indices.
			MenuItem[] sugg = new MenuItem[5];
			for(int i=0; i<5; i++)
			{
				sugg[i] = new MenuItem("");
				sugg[i].Click += new EventHandler(SuggItm_Click);
			}
			MenuItem divisor2 = new MenuItem("-"),
				ignore = new MenuItem("&Ignore (until PE restart)"),
				add = new MenuItem("&Add to Dictionary");
			cut.Click += new EventHandler(CutItm_Click);
			copy.Click += new EventHandler(CopyItm_Click);
			paste.Click += new EventHandler(PasteItm_Click);
			ignore.Click += new EventHandler(IgnoreItm_Click);
			add.Click += new EventHandler(AddItm_Click);
			ArrayList items = new ArrayList();
			items.AddRange(new MenuItem[]{cut,copy,paste,divisor});
			items.AddRange(sugg);
			items.AddRange(new MenuItem[]{divisor2,ignore,add});
			_cxt = new ContextMenu((MenuItem[])items.ToArray(typeof(MenuItem)));
			_cxt.Popup += new EventHandler(ContextMenu_Popup);
			this.ContextMenu = _cxt;

			this.Disposed += new EventHandler(DescriptionBox_Disposed);
			this.MouseDown += new MouseEventHandler(DescriptionBox_MouseDown);
		}
		#endregion
		#region Public Interface

		/// <summary>
		/// this is a beta workaround to a bug that shows up only on infrequently accessed tabs that contain numerous multiline textboxes
		/// </summary>
		public void ForceSpellCheck()
		{
			ColorSpellcheck();
		}

		#endregion
		#region Protected Overrides
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if(this.DesignMode)
			{
				base.WndProc(ref m);
				return;
			}
			// Paste is swallowed here and done by DoPaste, so base never handles WM_PASTE.
			if(m.Msg == 0x302) // WM_PASTE
			{
				DoPaste();
			}
			else if(m.Msg == 0xf) // WM_PAINT
			{
				// While ColorSpellcheck or a suggestion replacement is moving the selection, paint
				// messages are dropped to avoid repeated repaints.
				if(this._allowPaint)
					base.WndProc(ref m);
				else
					m.Result = IntPtr.Zero;
			}
			else
			{
				base.WndProc(ref m);
			}
		}
		protected override void OnTextChanged(EventArgs e)
		{
			// Text changes raised during the check itself keep the results. A user edit clears
			// them so the next tick re-checks.
			if(!_performingCheck)
			{
				lock(this._resultsLock)
				{
					this._results = null;
				}
			}
			base.OnTextChanged(e);
		}
		#endregion
		#region Private Methods
		private void DoPaste()
		{
			if(System.Windows.Forms.Clipboard.GetDataObject().GetDataPresent(DataFormats.StringFormat, true))
			{
				string clip = (string)System.Windows.Forms.Clipboard.GetDataObject().GetData(DataFormats.StringFormat, true);
				// this inserts clip as one string, rather than pasting it in as a series of keypresses
				// (it only works if AcceptsTab = true, oddly)
				int idx = 0;
				// The caret goes to the end of the pasted text: a selection at 4 with "abc" pasted
				// puts it at 7.
				if(this.SelectionStart >= 0)
				{
					idx = this.SelectionStart + clip.Length;
				}
				string newtxt = this.Text;
				if(this.SelectionStart >= 0)
				{
					newtxt = newtxt.Substring(0, this.SelectionStart) + clip + newtxt.Substring(this.SelectionStart+this.SelectionLength);
				}
				this.Text = newtxt;
				this.SelectionStart = idx;
			}
		}
		private void ColorSpellcheck()
		{
			// Non-null results mean the text has not changed since the last check.
			if(_results != null)
				return;
			_performingCheck = true;
			// we don't want WndProc rendering as we do this, to avoid a 'repaint' loop
			_allowPaint = false;
			// grab the current scrollpos so we can restore it afterwards - with a larger amount of text, I find the scroll bar resets to top after a check, which is very irritating
			Win32.POINT point = GetScrollPos();
			int selectionStart = this.SelectionStart;
			int selectionLength = this.SelectionLength;
			Font NormalFont = new Font(this.Font, FontStyle.Regular);
			Font UnderlinedFont = new Font(this.Font, FontStyle.Underline);
			// Everything is reset to plain first, so words that are now correct lose their red
			// underline.
			this.SelectionStart = 0;
			this.SelectionLength = this.TextLength;
			this.SelectionColor = SystemColors.WindowText;
			this.SelectionFont = NormalFont;
			// A read-only box is only reset to plain. _results stays null there, so every tick
			// repeats the reset.
			if(!this.ReadOnly)
			{
				lock(this._resultsLock)
				{
					_results = SpellChecker.Check(this.Text);
					foreach(SpellChecker.Result r in _results)
					{
						this.SelectionStart = r.Start;
						this.SelectionLength = r.Original.Length;
						this.SelectionColor = Color.Red;
						this.SelectionFont = UnderlinedFont;
					}
				}
			}
			// Colouring moves the selection and scroll position, so both are restored before
			// painting resumes.
			this.SelectionStart = selectionStart;
			this.SelectionLength = selectionLength;
			SetScrollPos(point);
			_allowPaint = true;
			_performingCheck = false;
		}
		#endregion
		#region Private Interface
		private void Timer_Tick(object sender, System.EventArgs e)
		{
			if(this.DesignMode)
				return;
			// The timer can tick before the handle exists or after disposal.
			if(this.IsHandleCreated && !this.IsDisposed)
				ColorSpellcheck();
		}
		private void DescriptionBox_Disposed(object sender, System.EventArgs e)
		{
			// Disposing the timer with the control stops further ticks.
			_timer.Dispose();
		}
		private void ContextMenu_Popup(object sender, System.EventArgs e)
		{
			_clickedError = null;
			// make all suggestion items invisible
			for(int i=3; i<_cxt.MenuItems.Count; i++)
			{
				_cxt.MenuItems[i].Visible = false;
			}
			lock(this._resultsLock)
			{
				if(_results == null)
					ColorSpellcheck();
				if(_results == null)
					return;
				foreach(SpellChecker.Result r in _results)
				{
					int start = r.Start;
					int end = start + r.Original.Length;
					// The range includes the end, so a click just after the last letter still
					// selects the word.
					if(_clickedIdx >= start && _clickedIdx <= end)
					{
						_clickedError = r;
						// The divider shows only when there is at least one suggestion.
						_cxt.MenuItems[3].Visible = !(r.Suggestions.Length == 0);
						for(int i=0; i<r.Suggestions.Length; i++)
						{
							_cxt.MenuItems[4+i].Text = r.Suggestions[i];
							_cxt.MenuItems[4+i].Visible = true;
						}
						_cxt.MenuItems[9].Visible = _cxt.MenuItems[10].Visible = _cxt.MenuItems[11].Visible = true;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Popup uses the stored character index to find which error was right-clicked.
		/// </summary>
		private void DescriptionBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//
			// I guess we don't update the spellcheck properly unless the user
			// follows a mouseclick... this fixes it.
			//
			// however,thereby also is built a beautifully maddening Heisenburgian
			// bug, where a mouse click inside a misspelled word results in the
			// spellcheck being redone, which kills a context menu if one is
			// showing, which definitely fixes our inability here to detect a context
			// menu _before_ that click. ARGH!!!!!
			//
			ColorSpellcheck();
			//
			//Keep the location so we can show a spell suggestion
			//if it exists.
			_clickedIdx = this.GetCharIndexFromPosition(new Point(e.X,e.Y));
		}
		private void CutItm_Click(object sender, System.EventArgs e)
		{
			this.Cut();
		}
		private void CopyItm_Click(object sender, System.EventArgs e)
		{
			this.Copy();
		}
		private void PasteItm_Click(object sender, System.EventArgs e)
		{
			this.Paste();
		}
		private void IgnoreItm_Click(object sender, System.EventArgs e)
		{
			if(_clickedError != null)
			{
				SpellChecker.IgnoreForSession(_clickedError.Original);
				lock(this._resultsLock)
				{
					// Clearing the results forces a full re-check, so the ignored word loses its
					// marking at once.
					_results = null;
				}
				ColorSpellcheck();
			}
		}
		private void AddItm_Click(object sender, System.EventArgs e)
		{
			if(_clickedError != null)
			{
				SpellChecker.AddToDictionary(_clickedError.Original);
				lock(this._resultsLock)
				{
					_results = null;
				}
				ColorSpellcheck();
			}
		}
		/// <summary>
		/// This relies on _clickedError set by Popup, since suggestion items are visible only when
		/// an error matched.
		/// </summary>
		private void SuggItm_Click(object sender, System.EventArgs e)
		{
			string newText = ((MenuItem)sender).Text;
			this._allowPaint = false;
			this.SelectionStart = _clickedError.Start;
			this.SelectionLength = _clickedError.Original.Length;
			this.SelectedText = newText;
			this._allowPaint = true;
			// Setting SelectedText clears _results through OnTextChanged, so this re-checks the
			// new text.
			ColorSpellcheck();
		}
		private unsafe Win32.POINT GetScrollPos()
		{
			Win32.POINT point = new Win32.POINT();
			IntPtr p = new IntPtr((void*)(&point));
			NativeFuncs.SendMessage(this.Handle, 1245, 0, p); // EM_GETSCROLLPOS
			return point;
		}
		private unsafe void SetScrollPos(Win32.POINT point)
		{
			NativeFuncs.SendMessage(this.Handle, 1246, 0, new IntPtr((void*)(&point))); // EM_SETSCROLLPOS
		}
		#endregion
		#region Private Fields
		System.Windows.Forms.Timer _timer = null;
		bool _allowPaint = true;
		SpellChecker.Result[] _results;
		object _resultsLock = new Object();
		SpellChecker.Result _clickedError;
		ContextMenu _cxt;
		int _clickedIdx;
		bool _performingCheck;
		#endregion
	}
}
