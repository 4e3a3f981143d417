/*
 * Exposes the TodString list of a SendOltClockTransportTodStringRequest to the message framework
 * by name, reading and writing it through the request's property.
 */
using System;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
		internal class SendOltClockTransportTodString_Request_TodStringFieldDescriptor : FieldDescriptor<BoundedList<Byte>, SendOltClockTransportTodStringRequest>
		{
			public SendOltClockTransportTodString_Request_TodStringFieldDescriptor()
				: base("TodString", "TOD String", "")
			{
			}
			public override IListFieldInfo GetListInfo()
			{
					// All four list settings are passed as null, unlike a fixed-size field such as
					// the OUI bytes.
					return new ListFieldInfo<Byte>(null, null, null, null);
			}
			public override  BoundedList<Byte> GetValue(SendOltClockTransportTodStringRequest parent)
			{
				return parent.TodString;
			}
			public override void SetValue(SendOltClockTransportTodStringRequest parent, BoundedList<Byte> value)
			{
				// Goes through the property setter, so the bound check and change notification
				// apply.
				parent.TodString = value;
			}}
	}
