using System;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// An attribute used to refer to which control should be used to edit this property
    /// </summary>
    public class SettingEditorAttribute : Attribute
    {
        /// <summary>
        /// The type of setting editor that can edit the attributed property
        /// </summary>
        public Type SettingEditor;

        /// <summary>
        /// Cosntructs a new SettingEditorAttribute class
        /// </summary>
        /// <param name="settingEditor">The class that implements ISettingEditor</param>
        public SettingEditorAttribute(Type settingEditor)
        {
            SettingEditor = settingEditor;
            // The interface is matched by simple name, so any interface called ISettingEditor
            // passes; a null Type throws NullReferenceException here rather than
            // ArgumentException.
            if(settingEditor.GetInterface("ISettingEditor") == null
                || !settingEditor.IsSubclassOf(typeof(Control)))
            {
                throw new ArgumentException("The supplied Type is either not a valid ISettingEditor, or not a Windows Control", "settingEditor");
            }
        }
    }
}
