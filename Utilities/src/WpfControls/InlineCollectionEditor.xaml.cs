using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Data;
using System.Windows.Markup;

namespace Utilities.WpfControls {
    /// <summary>
    /// editor for dynamically editing a collection of values of any type, with the UI layout defined inline so you have full control over it
    /// </summary>
    public partial class InlineCollectionEditor : UserControl {
        #region dependency properties

        /// <summary>
        /// collection of items to edit; must implement IList<T> and T must have a default constructor
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(IList), typeof(InlineCollectionEditor),
            new FrameworkPropertyMetadata(null, ValueChanged, CoerceValue));

        /// <summary>
        /// type of controlto create for each item in the Value collection
        /// </summary>
        public static readonly DependencyProperty EditorTypeProperty = DependencyProperty.Register("EditorType", typeof(Type), typeof(InlineCollectionEditor),
            new FrameworkPropertyMetadata(null, EditorTypeChanged));

        /// <summary>
        /// name of the property on the EditorType to bind the item in Value to
        /// </summary>
        public static readonly DependencyProperty EditorValuePropertyProperty = DependencyProperty.Register("EditorValueProperty", typeof(DependencyProperty), typeof(InlineCollectionEditor),
            new FrameworkPropertyMetadata(null, EditorValuePropertyChanged));

        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            InlineCollectionEditor editor = (InlineCollectionEditor)d;

            if (editor.Value == null) {
                editor.lstMain.ItemsSource = null;
            }
            else {
                // The template is rebuilt before the new items are shown, because the converter
                // captures the element type of the current Value and a template from an earlier
                // list would convert to the old type.
                editor.RecreateItemTemplate();

                editor.lstMain.ItemsSource = new ObservableListWrapper<object>(editor.Value);
            }
        }

        /// <summary>
        /// Runs before the value is stored, so an unsupported list never reaches ValueChanged and
        /// the exception surfaces to whoever assigned Value.
        /// </summary>
        private static object CoerceValue(DependencyObject d, object baseValue) {
            if (baseValue != null) {
                Type itemType = GetElementType(baseValue.GetType());

                // must implement IList<T>
                if (itemType == null) {
                    throw new NotSupportedException("Only collections that implement IList<T> are allowed");
                }

                // type must have default constructor
                if (itemType.IsClass && itemType.GetConstructor(new Type[] { }) == null) {
                    throw new NotSupportedException("Element types must have a default constructor");
                }
            }

            return baseValue;
        }

        #endregion

        #region dependency property changed events

        private static void EditorTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((InlineCollectionEditor)d).RecreateItemTemplate();
        }

        private static void EditorValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((InlineCollectionEditor)d).RecreateItemTemplate();
        }

        #endregion

        #region Commands

        //behind the scenes I'm not using data binding to these commands, I'm just using hard-coded handlers

        /// <summary>add new item command</summary>
        public static readonly RoutedCommand AddCommand = new RoutedCommand("Add", typeof(InlineCollectionEditor),
            new InputGestureCollection(new KeyGesture[] { new KeyGesture(Key.N, ModifierKeys.Control) }));

        /// <summary>delete selected item command</summary>
        public static readonly RoutedCommand DeleteCommand = new RoutedCommand("Delete", typeof(InlineCollectionEditor),
            new InputGestureCollection(new KeyGesture[] { new KeyGesture(Key.Delete) }));

        /// <summary>duplicate selected item command</summary>
        public static readonly RoutedCommand DuplicateCommand = new RoutedCommand("Duplicate", typeof(InlineCollectionEditor),
            new InputGestureCollection());

        /// <summary>move selected item up command</summary>
        public static readonly RoutedCommand UpCommand = new RoutedCommand("Up", typeof(InlineCollectionEditor),
            new InputGestureCollection());

        /// <summary>move selected item down command</summary>
        public static readonly RoutedCommand DownCommand = new RoutedCommand("Down", typeof(InlineCollectionEditor),
            new InputGestureCollection());

        #endregion

        #region converters

        /// <summary>simple converter to just call ConvertType on the values, since I don't need to do anything unique</summary>
        public class GenericConverter : IValueConverter {
            /// <summary>type to convert values to</summary>
            public Type Type { get; private set; }

            /// <summary>ctor</summary>
            /// <param name="type">type to convert values to</param>
            public GenericConverter(Type type) {
                // This is the element type of the edited list, which ConvertBack targets.
                Type = type;
            }

            /// <summary>IValueConverter.Convert</summary>
            /// <param name="value">value to convert</param>
            /// <param name="targetType">target type for conversion</param>
            /// <param name="parameter">parameter</param>
            /// <param name="culture">culture</param>
            /// <returns>converted value</returns>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
                return util.ConvertType(value, targetType);
            }

            /// <summary>IValueConverter.ConvertBack</summary>
            /// <param name="value">value to convert back to</param>
            /// <param name="targetType">target type</param>
            /// <param name="parameter">parameter</param>
            /// <param name="culture">culture</param>
            /// <returns>converted value</returns>
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
                return util.ConvertType(value, Type);
            }
        }

        #endregion

        #region constructor

        /// <summary>ctor</summary>
        public InlineCollectionEditor() {
            InitializeComponent();
        }

        #endregion

        #region methods

        private static Type GetElementType(Type type) {
            // Matches the generic IList<T> interface by name; a list that implements only the
            // non-generic IList yields null and is rejected in CoerceValue.
            Type retval = type.GetInterface("IList`1");

            if (retval == null) {
                return null;
            }

            return retval.GetGenericArguments()[0];
        }

        /// <summary>collection of items to edit; must implement IList<T> and T must have a default constructor</summary>
        public IList Value {
            get {
                return (IList)GetValue(ValueProperty);
            }

            set {
                SetValue(ValueProperty, value);
            }
        }

        /// <summary>type of controlto create for each item in the Value collection</summary>
        public Type EditorType {
            get {
                return (Type)GetValue(EditorTypeProperty);
            }

            set {
                SetValue(EditorTypeProperty, value);
            }
        }

        /// <summary>name of the property on the EditorType to bind the item in Value to</summary>
        public DependencyProperty EditorValueProperty {
            get {
                return (DependencyProperty)GetValue(EditorValuePropertyProperty);
            }

            set {
                SetValue(EditorValuePropertyProperty, value);
            }
        }

        private ObservableListWrapper<object> Wrapper {
            get {
                // The cast assumes ItemsSource was set by this control, so any command that uses
                // Wrapper needs a non-null Value.
                return (ObservableListWrapper<object>)lstMain.ItemsSource;
            }
        }

        /// <summary>gets the value of the Value dependency property out, creates a list wrapper around it, and tells the list box to use the values as its item source.  This must be called manually if the contents of the Value property change (e.g. by re-assigning it)</summary>
        public void RefreshListFromValue() {
            // Wrapping the list again rebuilds the items from its current contents; until this is
            // called, changes made directly to the list are not shown.
            lstMain.ItemsSource = Value == null ? null : new ObservableListWrapper<object>(Value);
        }

        /// <summary>Mouse left button down handler on the collection item border - selects the item</summary>
        /// <param name="sender">border in the item template</param>
        /// <param name="e">event args</param>
        private void ListItemBorderMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // reason I don't use an item container style with the MouseLeftButtonDown event handler defined 
            // is that then if the user clicks on a non-border part of the list item the event won't get raised.
            // so I use the border wrapped around the template

            ListBoxItem item = (ListBoxItem)VisualTreeHelper.GetParent((DependencyObject)sender);
            lstMain.SelectedItem = item.DataContext;
        }

        #region Command Handlers

        private void AddCanExecute(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = true;
        }

        /// <summary>
        /// If Value is null there is no element type, so nothing is added. A new item is appended
        /// with its default constructor and then selected.
        /// </summary>
        private void AddExecuted(object sender, ExecutedRoutedEventArgs e) {
            Type elementType = GetValueElementType();

            if (elementType != null) {
                Wrapper.Add(Activator.CreateInstance(elementType));

                lstMain.SelectedIndex = Wrapper.Count - 1;
            }
        }

        private void DeleteCanExecute(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = lstMain.SelectedIndex >= 0;
        }

        private void DeleteExecuted(object sender, ExecutedRoutedEventArgs e) {
            int index = lstMain.SelectedIndex;

            Wrapper.RemoveAt(index);

            // Keeps the selection on the same position after removal, clamped to the new last
            // item. For example, deleting index 2 from three items leaves two, so the selection
            // moves to index 1. When the list becomes empty this sets -1, which clears the
            // selection.
            if (index >= Wrapper.Count - 1) {
                index = Wrapper.Count - 1;
            }

            lstMain.SelectedIndex = index;
        }

        private void DuplicateCanExecute(object sender, CanExecuteRoutedEventArgs e) {
            // can duplicate if the item is cloneable or if it's a primitive
            object item = lstMain.SelectedItem;

            if (item == null) {
                e.CanExecute = false;
            } else {
                // Other reference types are excluded because inserting the same instance twice
                // would make two entries share one object.
                e.CanExecute = item is ICloneable || item.GetType().IsPrimitive;
            }
        }

        private void DuplicateExecuted(object sender, ExecutedRoutedEventArgs e) {
            // The copy goes directly below the original and becomes the selection, so repeated
            // Duplicate commands keep copying the newest entry.
            int newExecutionIndex = lstMain.SelectedIndex + 1;

            object selectedItem = lstMain.SelectedItem;

            // Primitives are boxed values, so inserting the selected value again gives an
            // independent entry without any cloning.
            if (selectedItem is ICloneable) {
                selectedItem = ((ICloneable)selectedItem).Clone();
            }

            Wrapper.Insert(newExecutionIndex, selectedItem);

            lstMain.SelectedIndex = newExecutionIndex;
        }

        private void UpCanExecute(object sender, CanExecuteRoutedEventArgs e) {
            // can move up if not already the first item
            int index = lstMain.SelectedIndex; 

            e.CanExecute = index > 0;
        }

        private void UpExecuted(object sender, ExecutedRoutedEventArgs e) {
            int index = lstMain.SelectedIndex;

            // The selection is set again after the move because the ListBox does not keep the
            // moved item selected on its own. UpCanExecute guarantees that index is at least 1
            // here.
            Wrapper.Move(index, index - 1);

            lstMain.SelectedIndex = index - 1;
        }

        private void DownCanExecute(object sender, CanExecuteRoutedEventArgs e) {
            // can move down if not already the last item
            int index = lstMain.SelectedIndex;

            // The check on index >= 0 also covers the case with no selection, where SelectedIndex
            // is -1.
            e.CanExecute = index >= 0 && index < lstMain.Items.Count - 1;
        }

        private void DownExecuted(object sender, ExecutedRoutedEventArgs e) {
            int index = lstMain.SelectedIndex;

            // DownCanExecute guarantees that index + 1 is still inside the list.
            Wrapper.Move(index, index + 1);

            lstMain.SelectedIndex = index + 1;
        }

        #endregion

        private Type GetValueElementType() {
            if (Value == null) {
                return null;
            }

            return GetElementType(Value.GetType());
        }

        /// <summary>re-create the item template for the listbox based on the current EditorType and EditorValueProperty</summary>
        private void RecreateItemTemplate() {
            // Both values are needed to build an editor; until both are set, the ListBox falls
            // back to its default item display.
            if ((EditorType == null) || (EditorValueProperty == null)) {
                this.lstMain.ItemTemplate = null;
                return;
            }

            FrameworkElementFactory factory = new FrameworkElementFactory(EditorType);
            // This is null when Value is null, and the converter then holds a null target type.
            // ValueChanged rebuilds the template once a list is assigned.
            Type elementType = GetValueElementType();

            // When focus enters an item's editor, its row is selected so that Delete, Duplicate,
            // Up and Down act on the entry being edited.
            factory.AddHandler(UIElement.GotFocusEvent, new RoutedEventHandler(delegate(object sender, RoutedEventArgs e) {
                lstMain.SelectedItem = ((FrameworkElement)sender).DataContext;
            }));

            // The binding has no Path, so it binds to the item itself through the DataContext.
            // Because it is OneWay, changes made in the editor are not pushed back through this
            // binding.
            factory.SetBinding(EditorValueProperty, new Binding() {
                Mode = BindingMode.OneWay,
                Converter = new GenericConverter(elementType)
            });

            // the DataContext of the children in the item template will be the value in Value list
            this.lstMain.ItemTemplate = new DataTemplate() {
                VisualTree = factory
            };
        }

        #endregion
    }
}
