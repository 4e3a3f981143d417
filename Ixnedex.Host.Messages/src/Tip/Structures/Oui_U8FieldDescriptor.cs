/*
 * Exposes the OUI's byte list to the framework as field U8, shown as fixed-width hex. Reads and
 * writes go through Oui.U8, so a new list must carry the same bounds.
 */
using System;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{
		internal class Oui_U8FieldDescriptor : FieldDescriptor<BoundedList<Byte>, Oui>
		{
			public Oui_U8FieldDescriptor()
				: base("U8", "U8", "The 3 byte mac address bytes")
			{
			}
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.FixedHex; } }
			public override IListFieldInfo GetListInfo()
			{
					// Reports a size of exactly three bytes, the same bounds the Oui constructor
					// gives its list.
					return new ListFieldInfo<Byte>(3, 3, null, null);
			}
			public override  BoundedList<Byte> GetValue(Oui parent)
			{
				return parent.U8;
			}
			public override void SetValue(Oui parent, BoundedList<Byte> value)
			{
				parent.U8 = value;
			}}
	}
