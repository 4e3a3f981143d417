using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

namespace Utilities
{
	/// <summary>
	/// Used for treeview connecting lines
	/// </summary>
	public class LeftMarginMultiplierConverter : IValueConverter
	{
        /// <summary>
        /// How long the left margin segment is in pixels
        /// </summary>
        public double Length {
            get;
            set;
        }

		/// <summary>
		/// Indents by Length per tree level, e.g. Length 19 at depth 2 gives a left margin of 38;
		/// anything not a TreeViewItem gets zero.
		/// </summary>
		public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
		{
			var item = value as TreeViewItem;
			if (item == null)
				return new Thickness(0);

			return new Thickness(Length * item.GetDepth(), 0, 0, 0);
		}

		public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
		{
			// One-way conversion only.
			throw new NotSupportedException();
		}
	}
}
