/*
 * Wraps a text box and a selection button into a WPF file picker whose FileText dependency
 * property mirrors the box's text in both directions. Setting FileText writes the text box through
 * the change callback, and typing or a confirmed dialog choice writes the text back into FileText
 * through the TextChanged handler. A button click raises BeforeShowDialog, shows the
 * caller-supplied FileDialog, then raises AfterShowDialog.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace Utilities.Editors
{
    /// <summary>
    /// Interaction logic for FileBox.xaml
    /// </summary>
    public partial class FileBox : UserControl
    {
        #region Dependancy Properties

        public static readonly DependencyProperty FileTextProperty = DependencyProperty.Register("FileText", typeof(string), typeof(FileBox), 
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnFileTextPropertyChanged));

        /// <summary>
        /// The TextChanged handler sets the same value straight back, and WPF skips this callback
        /// when a value is unchanged, so the two-way sync does not loop.
        /// </summary>
        private static void OnFileTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FileBox control = d as FileBox;
            if (control != null)
            {
                control.txtFile.Text = (string)e.NewValue;
            }
        }

        #endregion

        public event RoutedEventHandler BeforeShowDialog
        {
            add { AddHandler(BeforeShowDialogEvent, value); }
            remove { RemoveHandler(BeforeShowDialogEvent, value); }
        }

        public event RoutedEventHandler AfterShowDialog
        {
            add { AddHandler(AfterShowDialogEvent, value); }
            remove { RemoveHandler(AfterShowDialogEvent, value); }
        }

        public static readonly RoutedEvent BeforeShowDialogEvent = EventManager.RegisterRoutedEvent("BeforeShowDialog",RoutingStrategy.Direct, 
            typeof(RoutedEventHandler), typeof(FileBox));

        public static readonly RoutedEvent AfterShowDialogEvent = EventManager.RegisterRoutedEvent("AfterShowDialog", RoutingStrategy.Direct, 
            typeof(RoutedEventHandler), typeof(FileBox));

        /// <summary>
        /// Must be assigned before the button is clicked, because the click handler calls
        /// ShowDialog on it without checking.
        /// </summary>
        public FileDialog FileDialog { get; set; }

        public string FileText
        {
            get { return (string)GetValue(FileTextProperty); }
            set { SetValue(FileTextProperty, value); }
        }

        public FileBox()
        {
            InitializeComponent();
        }

        private void btnSelections_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs arg = new RoutedEventArgs(BeforeShowDialogEvent, this);
            this.RaiseEvent(arg);

            // ShowDialog gives null or false when cancelled, which leaves the text unchanged;
            // AfterShowDialog is still raised either way.
            bool? dr = FileDialog.ShowDialog();
            if (dr.HasValue && dr.Value)
            {
                txtFile.Text = FileDialog.FileName;
            }

            arg = new RoutedEventArgs(AfterShowDialogEvent, this);
            this.RaiseEvent(arg);
        }

        private void txtFile_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetValue(FileTextProperty, txtFile.Text);
        }
    }
}
