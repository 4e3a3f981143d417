/*
 * Makes an Expander that, at construction, loads its style and two arrow geometries from a XAML
 * resource dictionary. LeftOriented then swaps which geometry sits under each arrow resource key.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Utilities
{
    public class VerticalExpander : Expander
    {
        public bool LeftOriented
        {
            get
            {
                return leftOriented;
            }
            set
            {
                leftOriented = value;
                // The geometries cached at load are written back crosswise: when false, the
                // "LeftArrowGeometry" key holds the right arrow and vice versa. Setting true
                // restores the loaded mapping.
                Resources["LeftArrowGeometry"] = leftOriented ? leftArrowGeometry : rightArrowGeometry;
                Resources["RightArrowGeometry"] = leftOriented ? rightArrowGeometry : leftArrowGeometry;
            }
        }
        private bool leftOriented = true;

        private System.Windows.Media.Geometry leftArrowGeometry;
        private System.Windows.Media.Geometry rightArrowGeometry;

        public VerticalExpander()
            : base()
        {
            LoadStyles();
        }

        private void LoadStyles()
        {
            ResourceDictionary d = new ResourceDictionary();
            d.Source = new Uri("/Utilites;component/WpfHelpers/VerticalExpanderStyles.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(d);

            // The style and geometries are looked up only after the merge, since they come from
            // the merged dictionary.
            this.Style = (System.Windows.Style)this.Resources["VerticalExpanderStyle"];
            leftArrowGeometry = (System.Windows.Media.Geometry)this.Resources["LeftArrowGeometry"];
            rightArrowGeometry = (System.Windows.Media.Geometry)this.Resources["RightArrowGeometry"];
        }
    }
}
