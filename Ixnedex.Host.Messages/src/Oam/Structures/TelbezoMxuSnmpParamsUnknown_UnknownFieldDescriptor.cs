/*
 * Exposes the Unknown byte list of TelbezoMxuSnmpParamsUnknown to the message framework as a
 * field. Reads and writes go straight to that property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Field descriptor
    /// </summary>
    internal class TelbezoMxuSnmpParamsUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoMxuSnmpParamsUnknown>
    {
        public TelbezoMxuSnmpParamsUnknown_UnknownFieldDescriptor()
            : base("Unknown",
                   "Unknown",
                   "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // All four arguments of the list info are passed as null.
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoMxuSnmpParamsUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoMxuSnmpParamsUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }
    }
}
