using System;

namespace Utilities.Editors
{
    /// <summary>
    /// Asks the handler for the display name of one bit of a bitmap editor's value.
    /// </summary>
    public class BitmapEditorNameEventArgs : EventArgs
    {
        public BitmapEditorNameEventArgs(object value, string name)
        {
            Value = value;
            Name = name;
        }

        /// <summary>
        /// The single-bit value, of the edited value's type (e.g. an enum member).
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// The name to show; starts as the default name.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Asks the handler whether one bit of a bitmap editor's value may be changed.
    /// </summary>
    public class BitmapEditorEnabledEventArgs : EventArgs
    {
        public BitmapEditorEnabledEventArgs(object value)
        {
            Value = value;
            IsEnabled = true;
        }

        /// <summary>
        /// The single-bit value, of the edited value's type (e.g. an enum member).
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// Starts true; a handler sets false to disable the bit.
        /// </summary>
        public bool IsEnabled { get; set; }
    }
}
