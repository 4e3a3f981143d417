/*
 * Describes each field of the SetLueDpWrite message by name, display name and description, and
 * gives typed get and set access to it on a message object. SetLueDpWriteDescriptor returns these
 * descriptors from its field lists: the Table, Ram and Addr descriptors appear in both the request
 * and response lists, while ToWrite appears only in the request lists. Each accessor simply reads
 * or writes the matching property, so the property setters still raise change notifications and
 * run their checks.
 */
using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reads and writes Table on both the request and the response, because Table is an ID field
    /// that SendResult checks for a match after a successful send.
    /// </summary>
    class SetLueDpWrite_IDField_TableFieldDescriptor
        : FieldDescriptor<LueDataPortTableSel, SetLueDpWriteRequest, SetLueDpWriteResponse>
    {
        public SetLueDpWrite_IDField_TableFieldDescriptor()
            : base("Table", "Table", "LUE table to write to")
        { }

		public override LueDataPortTableSel GetValue(SetLueDpWriteRequest parent)
		{
			return (parent).Table;
		}
		public override void SetValue(SetLueDpWriteRequest parent, LueDataPortTableSel value)
		{
			(parent).Table = value;
		}
		public override LueDataPortTableSel GetValue(SetLueDpWriteResponse parent)
		{
			return (parent).Table;
		}
		public override void SetValue(SetLueDpWriteResponse parent, LueDataPortTableSel value)
		{
			(parent).Table = value;
		}

    }

    class SetLueDpWrite_IDField_RamFieldDescriptor
        : FieldDescriptor<LueRamNum, SetLueDpWriteRequest, SetLueDpWriteResponse>
    {
        public SetLueDpWrite_IDField_RamFieldDescriptor()
            : base("Ram", "Ram", "LUE RAM to write to")
        { }

		public override LueRamNum GetValue(SetLueDpWriteRequest parent)
		{
			return (parent).Ram;
		}
		public override void SetValue(SetLueDpWriteRequest parent, LueRamNum value)
		{
			(parent).Ram = value;
		}
		public override LueRamNum GetValue(SetLueDpWriteResponse parent)
		{
			return (parent).Ram;
		}
		public override void SetValue(SetLueDpWriteResponse parent, LueRamNum value)
		{
			(parent).Ram = value;
		}

    }

    /// <summary>
    /// Addr is a ushort, which is why Pack writes it as two bytes.
    /// </summary>
    class SetLueDpWrite_IDField_AddrFieldDescriptor
        : FieldDescriptor<ushort, SetLueDpWriteRequest, SetLueDpWriteResponse>
    {
        public SetLueDpWrite_IDField_AddrFieldDescriptor()
            : base("Addr", "Addr", "Address to write to")
        { }

		public override ushort GetValue(SetLueDpWriteRequest parent)
		{
			return (parent).Addr;
		}
		public override void SetValue(SetLueDpWriteRequest parent, ushort value)
		{
			(parent).Addr = value;
		}
		public override ushort GetValue(SetLueDpWriteResponse parent)
		{
			return (parent).Addr;
		}
		public override void SetValue(SetLueDpWriteResponse parent, ushort value)
		{
			(parent).Addr = value;
		}

    }

    /// <summary>
    /// ToWrite exists only on the request, so this descriptor offers no response accessors.
    /// </summary>
    class SetLueDpWrite_Request_ToWriteFieldDescriptor
         : FieldDescriptor<BoundedList<uint>, SetLueDpWriteRequest>
    {
        public SetLueDpWrite_Request_ToWriteFieldDescriptor()
            : base("ToWrite","To Write","Data to write")
        {
        }

		public override IListFieldInfo GetListInfo()
		{
			// The 4 and 4 here match the BoundedList<uint>(4, 4) that the request constructor
			// builds. The ToWrite setter throws unless a new list has those same limits, and
			// GetByteLength counts 4 entries of 4 bytes each, which gives 16 bytes.
			return new ListFieldInfo<uint>(4, 4, null, null);
		}
		public override BoundedList<uint> GetValue(SetLueDpWriteRequest parent)
		{
			return (parent).ToWrite;
		}
		public override void SetValue(SetLueDpWriteRequest parent, BoundedList<uint> value)
		{
			(parent).ToWrite = value;
		}

    }

}
