using System;
using System.Windows;
using System.Windows.Controls;

namespace Utilities
{
	/// <summary>
	/// A treeview with support for full row selection, showing the connecting lines between levels,
	/// animated expansion, and multiple styles.  This is all supported through templates and will work
	/// with the WPF Expression Designer
	/// </summary>
	public class FullRowSelectTreeView : TreeView
	{
		public bool HideSelection {
            get { return (bool) GetValue(HideSelectionProperty); }
			set { SetValue(HideSelectionProperty, value); }
		}

		/// <summary>
		/// Defaults to true.
		/// </summary>
		public static readonly DependencyProperty HideSelectionProperty = DependencyProperty.Register("HideSelection", typeof(bool), typeof(FullRowSelectTreeView), new FrameworkPropertyMetadata(true));

		public FullRowSelectTreeView() {
            LoadStyles();
		}
        private void LoadStyles() {
            ResourceDictionary styles = new ResourceDictionary();
            // The styles are loaded in the constructor, so this component URI must name the
            // assembly and path of the XAML resource as built, or creating the control throws.
            styles.Source = new Uri("/Utilites;component/WpfHelpers/FullRowSelectTreeViewStyles.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(styles);
        }
    }
}
