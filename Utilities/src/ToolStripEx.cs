/*
 * A ToolStrip that, while ClickThrough is true, lets the first click on an inactive window both
 * activate the window and reach the clicked item.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Utilities
{
	public class ToolStripEx : ToolStrip
	{
		private bool clickThrough = true;

		/// <summary>
		/// These are the Win32 values WM_MOUSEACTIVATE (0x21), MA_ACTIVATE and MA_ACTIVATEANDEAT.
		/// </summary>
		private const uint WmMouseActivate = 33;
		private const uint MaActivate = 1;
		private const uint MaActivateAndEat = 2;

		#region Properties

		[Category("Behavior")]
		[Description("Whether to honor item clicks when containing form does not have focus")]
		[DefaultValue(true)]
		public bool ClickThrough
		{
			get { return clickThrough; }
			set { clickThrough = value; }
		}

		#endregion // Properties

		#region Methods

		protected override void WndProc(ref Message m)
		{
			// The base handler must run first to set m.Result; only after that is a "discard the
			// click" reply turned into plain activation.
			base.WndProc(ref m);

			if (clickThrough && (m.Msg == WmMouseActivate) && (m.Result == (IntPtr)MaActivateAndEat))
				m.Result = (IntPtr)MaActivate;
		}

		#endregion // Methods
	}
}
