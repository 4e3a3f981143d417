/*
 * Holds a collection of AppAction items that can be declared in XAML, together with the menu,
 * context menu, toolbar and items-control styles used to render them. Constructing a set loads a
 * style dictionary from a component XAML resource and registers the set itself under the
 * "ActionSet" key. It also attaches a style selector to the base menu style. For each item, the
 * selector picks either the shared separator style or the action's own menu item style, so menus
 * bound to Actions render separators and ordinary actions differently.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace Utilities
{
    /// <summary>
    /// Marks Actions as the XAML content property, so child elements written inside an AppActionSet
    /// element are added to the Actions collection.
    /// </summary>
    [ContentProperty("Actions")]
    public class AppActionSet : DependencyObject
    {
        /// <summary>
        /// Registers ToolBarDisplay as a dependency property so it can be bound or styled; when
        /// nothing sets it, it reads as ImageAndText.
        /// </summary>
        public static DependencyProperty ToolBarDisplayProperty = DependencyProperty.Register(
            "ToolBarDisplay", typeof(AppActionSetToolBarDisplay), typeof(AppActionSet),
            new FrameworkPropertyMetadata(
                AppActionSetToolBarDisplay.ImageAndText));

        /// <summary>
        /// Style dictionary loaded once per instance in LoadResources; every style property below
        /// reads from it by key, and the nested selector reads the separator style from it through
        /// the owning set.
        /// </summary>
        ResourceDictionary resources;

        public ObservableCollection<AppAction> Actions { get; private set; }

        /// <summary>
        /// Whether to display actions in toolbars with images or text or both.
        /// </summary>
        public AppActionSetToolBarDisplay ToolBarDisplay
        {
            get { return (AppActionSetToolBarDisplay)GetValue(ToolBarDisplayProperty); }
            set { SetValue(ToolBarDisplayProperty, value); }
        }

        /// <summary>
        /// Menu Style
        /// </summary>
        public Style MenuStyle
        {
            get { return (Style)resources["ActStyleMenu"]; }
        }

        /// <summary>
        /// Menu Item Style
        /// </summary>
        public Style MenuItemStyle
        {
            get { return (Style)resources["ActStyleMenuItemContainer"]; }
        }

        /// <summary>
        /// Context Menu Style
        /// </summary>
        public Style ContextMenuStyle
        {
            get { return (Style)resources["ActStyleContextMenu"]; }
        }

        /// <summary>
        /// ToolBar Style
        /// </summary>
        public Style ToolBarStyle
        {
            get { return (Style)resources["ActStyleToolBar"]; }
        }

        /// <summary>
        /// ItemsControl Style
        /// </summary>
        public Style ItemsControlStyle
        {
            get { return (Style)resources["ActStyleItemsControl"]; }
        }

        public AppActionSet()
        {
            // The collection is created before any XAML content is added to it. It is observable,
            // so bound menus and toolbars follow actions being added or removed.
            Actions = new ObservableCollection<AppAction>();
            LoadResources();
        }

        private void LoadResources()
        {
            resources = new ResourceDictionary();
            // Setting Source loads the XAML, so the lookup of ActStyleMenuBase below depends on
            // this line running first.
            resources.Source = new Uri(@"/Utilites;component/WpfHelpers/AppActionSetStyles.xaml",UriKind.Relative);

            // Define a ResourceKey so that the 
            // styles can reference this object.
            resources["ActionSet"] = this;

            // Define a StyleSelector to handle
            // action separators
            ((Style)resources["ActStyleMenuBase"]).Setters.Add(new Setter(
                ItemsControl.ItemContainerStyleSelectorProperty,
                new MenuItemStyleSelector(this)));
        }

        class MenuItemStyleSelector : StyleSelector
        {
            public AppActionSet AppActionSet { get; private set; }

            public MenuItemStyleSelector(AppActionSet appActionSet)
            {
                AppActionSet = appActionSet;
            }

            public override Style SelectStyle(object item,
                DependencyObject container)
            {
                // The cast assumes every item is an AppAction; any other item type throws
                // InvalidCastException.
                AppAction action = (AppAction)item;
                if (action.IsSeparator)
                    return (Style)AppActionSet.resources["ActStyleMenuSeparator"];
                else
                    return action.MenuItemStyle;
            }
        }
    }
}
