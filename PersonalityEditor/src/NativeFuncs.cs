using System.Runtime.InteropServices;

namespace PersonalityEditor
{
	/// <summary>
	/// This class contains native function calls used throughout the PersonalityEditor
	/// </summary>
	public class NativeFuncs
	{
		/// <summary>
		/// 0x000B is the value sent as the message for redraw here, and the wParam of SendMessage
		/// turns drawing off or on.
		/// </summary>
		public const int WM_SETREDRAW	= 0x000B;
		public const int WM_USER		= 0x0400;
		/// <summary>
		/// The rich edit messages are counted up from WM_USER, so 0x0400 plus 59 and 0x0400 plus
		/// 69.
		/// </summary>
		public const int EM_GETEVENTMASK = (WM_USER + 59);
		public const int EM_SETEVENTMASK = (WM_USER + 69);
		public const int SB_HORZ = 0x0;
		public const int SB_VERT = 0x1;
		/// <summary>
		/// When sent with WM_HSCROLL or WM_VSCROLL, this scroll code moves the view to a position
		/// placed in the high word of wParam.
		/// </summary>
		public const int SB_THUMBPOSITION = 4;
		public const int WM_HSCROLL = 0x0114;
		public const int WM_VSCROLL = 0x0115;

		/// <summary>
		/// Sends a message to the windows message queue.
		/// </summary>
		/// <param name="pHWnd">The window to receive the message</param>
		/// <param name="pMsg">Specifies the message to be sent.</param>
		/// <param name="pWParam">Specifies additional message-specific information</param>
		/// <param name="pLParam">Specifies additional message-specific information.</param>
		/// <returns>The return value specifies the result of the message processing; it depends on the message sent.</returns>
		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern nint SendMessage(nint pHWnd,	// handle to destination window 
			int pMsg,											// message 
			int pWParam,										// first message parameter 
			nint pLParam										// second message parameter 
			);

		/// <summary>
		/// PostMessage queues the message and returns at once, where SendMessage waits until the
		/// window has handled it.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern bool PostMessage(
			nint pHWnd, // handle to destination window 
			int pMsg, // message 
			int pWParam, // first message parameter 
			int pLParam // second message parameter 
			);

		[DllImport("user32.dll")]
		public static extern int GetScrollPos(nint pHWnd,	// handle to window with a standard scroll bar
			int pNBar			// scroll bar flag
			);

		/// <summary>
		/// Setting the scroll position only moves the thumb, so a scroll message must follow it to
		/// move the content too.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int SetScrollPos(	nint pHWnd,	// handle to window with a standard scroll bar
												int pNBar,			// scroll bar flag
												int pNPos,			// new position of scroll box
												bool pBRedraw		// repaint flag
												);
	}
}
