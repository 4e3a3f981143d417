using System;
using System.Windows;
using System.Windows.Input;

namespace Utilities
{
    /// <summary>
    /// One command of the application with the text shown for it, declared once (usually as a XAML
    /// resource) and listed in any number of AppActionSets, which show it in menus and tool bars.
    /// </summary>
    public class AppAction : DependencyObject
    {
        public static DependencyProperty CommandProperty = DependencyProperty.Register(
            "Command", typeof(ICommand), typeof(AppAction));

        public static DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(AppAction));

        public static DependencyProperty DisabledBehaviorProperty = DependencyProperty.Register(
            "DisabledBehavior", typeof(AppActionDisabledBehavior), typeof(AppAction),
            new FrameworkPropertyMetadata(AppActionDisabledBehavior.Gray));

        public static DependencyProperty MenuItemStyleProperty = DependencyProperty.Register(
            "MenuItemStyle", typeof(Style), typeof(AppAction));

        /// <summary>
        /// Shared copy of the action styles, for actions that set no MenuItemStyle of their own.
        /// </summary>
        static ResourceDictionary defaultResources;

        /// <summary>
        /// The command run when the action is clicked; it also decides whether the action is enabled.
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Menu header and tool bar button text.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Whether the action is grayed or hidden while its command cannot execute.
        /// </summary>
        public AppActionDisabledBehavior DisabledBehavior
        {
            get { return (AppActionDisabledBehavior)GetValue(DisabledBehaviorProperty); }
            set { SetValue(DisabledBehaviorProperty, value); }
        }

        /// <summary>
        /// Style of the menu item container showing this action; without one set, the standard
        /// action menu item style (Text as header, Command as command).
        /// </summary>
        public Style MenuItemStyle
        {
            get
            {
                Style style = (Style)GetValue(MenuItemStyleProperty);
                if (style != null)
                    return style;
                return (Style)DefaultResources["ActStyleMenuItemContainer"];
            }
            set { SetValue(MenuItemStyleProperty, value); }
        }

        /// <summary>
        /// Separators are drawn as a line and run nothing.
        /// </summary>
        public virtual bool IsSeparator
        {
            get { return false; }
        }

        static ResourceDictionary DefaultResources
        {
            get
            {
                if (defaultResources == null)
                {
                    ResourceDictionary resources = new ResourceDictionary();
                    resources.Source = new Uri(@"/Utilites;component/WpfHelpers/AppActionSetStyles.xaml", UriKind.Relative);
                    defaultResources = resources;
                }
                return defaultResources;
            }
        }
    }
}
