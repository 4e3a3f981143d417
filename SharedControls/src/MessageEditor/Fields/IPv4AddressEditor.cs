/*
 * Edits message fields whose type is the aliased IpAddress, turning the user's text into an
 * address through the type's Parse method. The editor context, field descriptor and list index go
 * unchanged to the base editor.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using Ixnedex.Host.MessageFramework;
using Utilities;
using IPv4Address = Utilities.IpAddress;

namespace SharedControls.MessageEditor.Fields
{
    public class IPv4AddressEditor : MessageFieldEditor
    {
        
        public IPv4AddressEditor(MessageEditorInfo info, IFieldDescriptor field, int listIndex) : base(info, field, listIndex)
        {
            
        }
        

        public override bool CanEditType
        {
            get
            {
                return Type == typeof (IPv4Address);
            }
        }

        #region Methods
        
        /// <summary>
        /// Any parse failure is caught and returned as null instead of propagating, so the caller
        /// must treat null as invalid input.
        /// </summary>
        public override object ConvertFromString(string str)
        {
            try
            {
                return IPv4Address.Parse(str);
            }
            catch 
            {
                return null;
            }
        }

        #endregion Methods

    }
}
