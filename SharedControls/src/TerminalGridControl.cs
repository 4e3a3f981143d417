/*
 * Terminal view over a character grid: each incoming character goes through a
 * TerminalOutputStream, which yields a printable character (inserted or overwritten at the
 * cursor), an escape sequence (cursor moves, clears, save/restore, visibility) or nothing yet.
 * Screen updates are blocked while an entry or string is applied and the grid is invalidated
 * afterwards. Key presses on the grid are not drawn here; they are passed out through
 * OnUserCharacterProduced and its event.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace SharedControls {
	public class TerminalGridControl : SelectableCharacterGridControl {
		[Category("Action")]
		[Description("Called whenever the user produces character output to be handled.")]
		public event EventHandler<UserCharEventArgs> UserCharacterProduced;
		TerminalOutputStream terminalStream = new TerminalOutputStream();
		bool overwriteMode;

		public TerminalGridControl() {
			CharacterGrid.KeyPress += CharacterGrid_KeyPress;
		}

		public void PasteCharacterInput() {
			if (Clipboard.ContainsText()) {
				ProcessMultiCharacterInput(Clipboard.GetText());
			}
		}

		/// <summary>
		/// Keeps BlockScreenUpdates set across the whole string and restores the caller's value
		/// afterwards, so a call made while updates are already blocked leaves them blocked and
		/// skips the final invalidate.
		/// </summary>
		public void ProcessMultiCharacterInput(string command) {
			bool oldValue = CharacterGrid.BlockScreenUpdates;
			CharacterGrid.BlockScreenUpdates = true;
			foreach (var ch in command) {
				ProcessCharacterInput(ch);
			}

			// Restore the old value, and if it was false, invalidate the grid.
			CharacterGrid.BlockScreenUpdates = oldValue;
			if (!oldValue) {
				CharacterGrid.Invalidate();
			}
		}

		public void ProcessCharacterInput(char ch) {
			// A null entry means the stream produced nothing to show for this character, and the
			// grid is left untouched.
			TerminalOutputStream.Entry e = terminalStream.Process(ch);
			if (e != null) {
				bool oldValue = CharacterGrid.BlockScreenUpdates;
				CharacterGrid.BlockScreenUpdates = true;
				if (e.Character != null) {
					InsertChar(e.Character.Value);
				}
				else if (e.EscapeSeq != null) {
					ProcessEscapeSequence(e.EscapeSeq);
				}

				// Restore the old value and invalidate the grid.
				CharacterGrid.BlockScreenUpdates = oldValue;
				CharacterGrid.Invalidate();
			}
		}
		
		void ProcessEscapeSequence(TerminalOutputStream.EscapeSeq seq) {
			// Sequences without a parameter list are dropped entirely, including Backspace and the
			// cursor show/hide codes.
			if (seq.Parameters == null) {
				return;
			}
			var topLeft = CharacterGrid.CursorLocation;
			// Missing parameters default to 1, so a bare cursor-up moves one row; an explicit 0 is
			// kept as 0.
			int p0 = seq.Parameters.Count >= 1 ? seq.Parameters[0] : 1;
			int p1 = seq.Parameters.Count >= 2 ? seq.Parameters[1] : 1;
			switch (seq.EscapeCode) {
				case TerminalOutputStream.EscapeSeqType.Backspace:
					CharacterGrid.DoBackspace();
					break;
				case TerminalOutputStream.EscapeSeqType.MoveCursorUp:
					CharacterGrid.OffsetCursor(0, -p0);
					break;
				case TerminalOutputStream.EscapeSeqType.MoveCursorDown:
					CharacterGrid.OffsetCursor(0, p0);
					break;
				case TerminalOutputStream.EscapeSeqType.MoveCursorLeft:
					CharacterGrid.OffsetCursor(-p0, 0);
					break;
				case TerminalOutputStream.EscapeSeqType.MoveCursorRight:
					CharacterGrid.OffsetCursor(p0, 0);
					break;
				case TerminalOutputStream.EscapeSeqType.MoveCursorNextLineBeginning:
					CharacterGrid.CursorLocation = new System.Drawing.Point(0, topLeft.Y + p0);
					break;
				case TerminalOutputStream.EscapeSeqType.MoveCursorPrevLineBeginning:
					CharacterGrid.CursorLocation = new System.Drawing.Point(0, topLeft.Y - p0);
					break;
				case TerminalOutputStream.EscapeSeqType.MoveCursorToColumn:
					// The column parameter is 1-based: 5 puts the cursor at X 4 on the current
					// row.
					CharacterGrid.CursorLocation = new System.Drawing.Point(p0 - 1, topLeft.Y);
					break;
				case TerminalOutputStream.EscapeSeqType.MoveCursorToRowAndColumn:
					// Both parameters are 1-based; the first (row) sets the point's Y, the second
					// (column) its X, so 3 and 7 give the point (6, 2).
					CharacterGrid.CursorLocation = new System.Drawing.Point(p1 - 1, p0 - 1);
					break;
				case TerminalOutputStream.EscapeSeqType.ClearPartOfScreen:
					// The Count check is needed because a missing parameter makes p0 1; no
					// parameter or 0 clears from the cursor, 1 clears up to it, and any other
					// value such as 2 homes the cursor and empties every line.
					if (seq.Parameters.Count == 0 || p0 == 0) {
						CharacterGrid.ClearFromCursor();
					}
					else if (p0 == 1) {
						CharacterGrid.ClearToCursor();
					}
					else {
						CharacterGrid.CursorLocation = new System.Drawing.Point(0, 0);
						CharacterGrid.Lines = new string[0];
					}
					break;
				case TerminalOutputStream.EscapeSeqType.ClearPartOfLine:
					if (seq.Parameters.Count == 0 || p0 == 0) {
						CharacterGrid.ClearLineFromCursor();
					}
					else if (p0 == 1) {
						CharacterGrid.ClearLineToCursor();
					}
					else {
						// Any value other than 0 or 1 clears both sides, wiping the current line
						// while the cursor stays put.
						CharacterGrid.ClearLineToCursor();
						CharacterGrid.ClearLineFromCursor();
					}
					break;
				case TerminalOutputStream.EscapeSeqType.SaveCursorPos:
					CharacterGrid.SaveCursorPosition();
					break;
				case TerminalOutputStream.EscapeSeqType.RestoreCursorPos:
					CharacterGrid.LoadCursorPosition();
					break;
				case TerminalOutputStream.EscapeSeqType.HideCursor:
					CharacterGrid.CursorVisible = false;
					break;
				case TerminalOutputStream.EscapeSeqType.ShowCursor:
					CharacterGrid.CursorVisible = true;
					break;
				default:
					throw new ApplicationException("Invalid escape sequence");
			}

			// A sequence that leaves the cursor outside the grid is undone: moving up 5 from row 2
			// puts the cursor back where it started.
			if (!CharacterGrid.CursorIsValid) {
				CharacterGrid.CursorLocation = topLeft;
			}
		}

		void InsertChar(char ch) {
			if (overwriteMode) {
				CharacterGrid.OverwriteChar(ch);
			}
			else {
				CharacterGrid.InsertChar(ch);
			}
		}

		/// <summary>
		/// Typed characters are only reported, not echoed; anything shown must come back through
		/// ProcessCharacterInput.
		/// </summary>
		void CharacterGrid_KeyPress(object sender, KeyPressEventArgs e) {
			OnUserCharacterProduced(new UserCharEventArgs { Character = e.KeyChar });
		}

		/// <summary>
		/// Derived controls override this to act on keystrokes; calling the base keeps the public
		/// event raised.
		/// </summary>
		protected virtual void OnUserCharacterProduced(UserCharEventArgs e) {
			if (UserCharacterProduced != null) {
				UserCharacterProduced(this, e);
			}
		}

		public class UserCharEventArgs : EventArgs {
			public char Character { get; set; }
		}
	}
}
