using System;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Field descriptor for the Table ID field
    /// </summary>
    internal class SetLueDpWrite_IDField_TableFieldDescriptor : FieldDescriptor<LueDataPortTableSel, SetLueDpWriteRequest, SetLueDpWriteResponse>
    {
        /// <summary>
        /// Constructs the field with a name and description
        /// </summary>
        public SetLueDpWrite_IDField_TableFieldDescriptor()
            : base("Table", "Table", "")
        {
        }

        /// <summary>
        /// Reads the request's Table so generic tools can show it without knowing the message type.
        /// </summary>
        public override LueDataPortTableSel GetValue(SetLueDpWriteRequest parent)
        {
            return parent.Table;
        }

        public override void SetValue(SetLueDpWriteRequest parent, LueDataPortTableSel value)
        {
            parent.Table = value;
        }

        /// <summary>
        /// The same field is read back from the response, because the reply echoes the request's
        /// identifying fields.
        /// </summary>
        public override LueDataPortTableSel GetValue(SetLueDpWriteResponse parent)
        {
            return parent.Table;
        }

        public override void SetValue(SetLueDpWriteResponse parent, LueDataPortTableSel value)
        {
            parent.Table = value;
        }
    }

    /// <summary>
    /// Field descriptor for the Ram ID field
    /// </summary>
    internal class SetLueDpWrite_IDField_RamFieldDescriptor : FieldDescriptor<LueRamNum, SetLueDpWriteRequest, SetLueDpWriteResponse>
    {
        /// <summary>
        /// Constructs the field with a name and description
        /// </summary>
        public SetLueDpWrite_IDField_RamFieldDescriptor()
            : base("Ram", "Ram", "")
        {
        }

        public override LueRamNum GetValue(SetLueDpWriteRequest parent)
        {
            return parent.Ram;
        }

        public override void SetValue(SetLueDpWriteRequest parent, LueRamNum value)
        {
            parent.Ram = value;
        }

        public override LueRamNum GetValue(SetLueDpWriteResponse parent)
        {
            return parent.Ram;
        }

        public override void SetValue(SetLueDpWriteResponse parent, LueRamNum value)
        {
            parent.Ram = value;
        }
    }

    /// <summary>
    /// Field descriptor for the Addr ID field
    /// </summary>
    internal class SetLueDpWrite_IDField_AddrFieldDescriptor : FieldDescriptor<UInt16, SetLueDpWriteRequest, SetLueDpWriteResponse>
    {
        /// <summary>
        /// Constructs the field with a name and description
        /// </summary>
        public SetLueDpWrite_IDField_AddrFieldDescriptor()
            : base("Addr", "Addr", "")
        {
        }

        public override UInt16 GetValue(SetLueDpWriteRequest parent)
        {
            return parent.Addr;
        }

        public override void SetValue(SetLueDpWriteRequest parent, UInt16 value)
        {
            parent.Addr = value;
        }

        public override UInt16 GetValue(SetLueDpWriteResponse parent)
        {
            return parent.Addr;
        }

        public override void SetValue(SetLueDpWriteResponse parent, UInt16 value)
        {
            parent.Addr = value;
        }
    }

    /// <summary>
    /// Field descriptor for a list of UInt32
    /// </summary>
    internal class SetLueDpWrite_Request_ToWriteFieldDescriptor : FieldDescriptor<BoundedList<UInt32>, SetLueDpWriteRequest>
    {
        /// <summary>
        /// Constructs the list with a name and description
        /// </summary>
        public SetLueDpWrite_Request_ToWriteFieldDescriptor()
            : base("ToWrite", "To Write", "")
        {
        }

        /// <summary>
        /// Minimum and maximum are both 4, so ToWrite always holds exactly four 32-bit words and
        /// packs to a fixed 16 bytes.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<UInt32>(4, 4, null, null);
        }


        public override BoundedList<UInt32> GetValue(SetLueDpWriteRequest parent)
        {
            return parent.ToWrite;
        }

        /// <summary>
        /// The list is handed over as is, not copied, so later edits to it show through the
        /// request.
        /// </summary>
        public override void SetValue(SetLueDpWriteRequest parent, BoundedList<UInt32> value)
        {
            parent.ToWrite = value;
        }
    }
}
