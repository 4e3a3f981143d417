/*
 * Describes the PON I/F management object to the message framework through a structure descriptor
 * with no length field and one field. That field descriptor reads and writes the 32-bit PonIF
 * value and defers its presence check to the object's HasPonIF.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoManagementObjectPonIFDescriptor : StructureDescriptor<TelbezoManagementObjectPonIF>
    {
        /// <summary>
        /// Null as the last argument: unlike the SIP user parameters descriptor, no length field is
        /// declared.
        /// </summary>
        public TelbezoManagementObjectPonIFDescriptor()
            : base("TelbezoManagementObjectPonIF", "TELBEZO Management Object PON I/F", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {new TelbezoManagementObjectPonIF_PonIFFieldDescriptor()};
        }
    }

    internal class TelbezoManagementObjectPonIF_PonIFFieldDescriptor : FieldDescriptor<UInt32, TelbezoManagementObjectPonIF>
    {
        public TelbezoManagementObjectPonIF_PonIFFieldDescriptor()
            : base("PonIF", "PON I/F", "")
        {
        }

        public override UInt32 GetValue(TelbezoManagementObjectPonIF parent)
        {
            return parent.PonIF;
        }

        public override void SetValue(TelbezoManagementObjectPonIF parent, UInt32 value)
        {
            // Goes through the PonIF property, so assigning the current value raises no change
            // notification.
            parent.PonIF = value;
        }

        public override bool GetHasValue(TelbezoManagementObjectPonIF parent)
        {
            return parent.HasPonIF;
        }
    }
}
