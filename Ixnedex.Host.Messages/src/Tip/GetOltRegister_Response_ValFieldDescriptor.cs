using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes a particular field within one or more
    /// messages, including how to modify the field.
    /// </summary>
    internal class GetOltRegister_Response_ValFieldDescriptor : FieldDescriptor<UInt32, GetOltRegisterResponseBase>
    {
        /// <summary>
        /// Describes the register value, which only the reply carries.
        /// </summary>
        public GetOltRegister_Response_ValFieldDescriptor()
            : base("Val", "Val", "Register value")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            // Shown as eight hex digits, covering the full 32-bit range.
            get { return FieldDisplayMode.Hex8; }
        }

        public override UInt32 GetValue(GetOltRegisterResponseBase parent) 
        { 
            return parent.Val; 
        }
        
        public override void SetValue(GetOltRegisterResponseBase parent, UInt32 value) 
        { 
            parent.Val = value;
        }
    }
}
