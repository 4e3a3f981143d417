/*
 * Exposes the one-byte Reserved field of a GetTelbezoOltInteropMode response by name. The
 * description asks for 0, but SetValue itself passes any byte from 0 to 255 through unchecked.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	class GetTelbezoOltInteropMode_Response_ReservedFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOltInteropModeResponseBase>
	{
		public GetTelbezoOltInteropMode_Response_ReservedFieldDescriptor()
			: base("Reserved", "Reserved", "Reserved -- set to 0")
		{
		}

		public override Byte GetValue(GetTelbezoOltInteropModeResponseBase parent)
		{
			return parent.Reserved;
		}

		public override void SetValue(GetTelbezoOltInteropModeResponseBase parent, Byte value)
		{
			parent.Reserved = value;
		}
	}
}
