/*
 * Exposes the AfterNextBoot flag of a set-NVS request to the framework with a name, a display
 * label and a description, and reads and writes it through the property.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Int8 = System.SByte;
using UInt8 = System.Byte;
using Int16 = System.Int16;
using UInt16 = System.UInt16;
using Int32 = System.Int32;
using UInt32 = System.UInt32;
using IEEEDouble = Ixnedex.Host.MessageFramework.IEEEDouble;
using MACAddress = Ixnedex.Host.MessageFramework.MACAddress;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Bound to the request base type, so it works on any object derived from
    /// SetOltNvsEnabledDisabledRequestBase.
    /// </summary>
    class SetOltNvsEnabledDisabled_Request_AfterNextBootFieldDescriptor : FieldDescriptor<bool, SetOltNvsEnabledDisabledRequestBase>
    {
        public SetOltNvsEnabledDisabled_Request_AfterNextBootFieldDescriptor()
            : base(
                "AfterNextBoot",
                "After Next Boot",
                "OLT NVS enabled status after next boot")
        {
        }

        public override bool GetValue(SetOltNvsEnabledDisabledRequestBase parent)
        {
            return parent.AfterNextBoot;
        }

        /// <summary>
        /// Goes through the property setter, so PropertyChanged fires when the value changes.
        /// </summary>
        public override void SetValue(SetOltNvsEnabledDisabledRequestBase parent, bool value)
        {
            parent.AfterNextBoot = value;
        }
    }
}
