using System.Windows.Forms;

namespace SharedControls
{
	/// <summary>
	/// Class is used for setting TreeView and its child controls flicker free
	/// </summary>
	public class FlickerFreeTreeView : TreeView
	{
		/// <summary>
		/// WINAPI constants
		/// </summary>
		const int WM_ERASEBKGND = 0x0014;

        /// <summary>
        /// Constructor
        /// </summary>
        public FlickerFreeTreeView()
            : base()
        {
        }

		/// <summary>
		/// WINAPI message dispatcher
		/// </summary>
		/// <param name="m">incoming message</param>
		protected override void WndProc(ref Message m)
		{
			// Swallowing WM_ERASEBKGND, by zeroing the message, stops the control from clearing
			// its background before painting, which is where the flicker comes from.
			if (WM_ERASEBKGND == m.Msg)
				m.Msg = 0;
			base.WndProc (ref m);
		}
	}
}
