/*
 * Exposes Reg as an editable field on both GetOltRegisterRequestBase and
 * GetOltRegisterResponseBase, shown in Hex8 mode. Each overload of GetValue and SetValue reads or
 * writes the Reg property of its parent type.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes a particular field within one or more
    /// messages, including how to modify the field.
    /// </summary>
    internal class GetOltRegister_IDField_RegFieldDescriptor : FieldDescriptor<UInt32, GetOltRegisterRequestBase, GetOltRegisterResponseBase>
    {
        public GetOltRegister_IDField_RegFieldDescriptor()
            : base("Reg", "Reg", "Register number")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            // Displayed in Hex8 mode.
            get { return FieldDisplayMode.Hex8; }
        }

        public override UInt32 GetValue(GetOltRegisterRequestBase parent) 
        { 
            return parent.Reg; 
        }
        
        public override void SetValue(GetOltRegisterRequestBase parent, UInt32 value) 
        { 
            // Writes through the property, so a changed value raises PropertyChanged on the
            // request.
            parent.Reg = value;
        }
        
        
        public override UInt32 GetValue(GetOltRegisterResponseBase parent) 
        { 
            return parent.Reg; 
        }
        
        public override void SetValue(GetOltRegisterResponseBase parent, UInt32 value) 
        { 
            // Writes through the property, so a changed value raises PropertyChanged on the
            // response.
            parent.Reg = value;
        }
    }
}
