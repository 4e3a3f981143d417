using System.Windows;

namespace PcHostGui.Panels
{
	/// <summary>
	/// Helpers for the WPF controls of the panels.
	/// </summary>
	internal static class WpfExtensions
	{
		/// <summary>
		/// The window that contains the element, or null.
		/// </summary>
		public static Window GetParentWindow(DependencyObject element)
		{
			return Window.GetWindow(element);
		}
	}
}
