/*
 * Lists the byte-valued TaggedLabel keys for the message framework under the Misc category, with a
 * name and description for each. These are the tag bytes that TaggedLabelBase.Pack writes first
 * and that TaggedLabelBase.StaticUnpack reads to pick a label class. A new TaggedLabelBase starts
 * out with Empty, the 0x00 entry.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 169
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip.Structures
{
internal sealed class TaggedLabelDescriptor : Ixnedex.Host.MessageFramework.EnumDescriptor<TaggedLabel, byte>
{
	public override string ShortName
	{
		get { return "TaggedLabel"; }
	}
	public override string LongName
	{
		get { return "Tagged Label"; }
	}
	public override string Description
	{
		get { return "Keys to indicate which type of label a tagged label is"; }
	}
	public override ICategory Category
	{
		get { return Categories.Misc; }
	}
	public override bool Flags
	{
		get { return false; }
	}

	public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
	{
		// Returns a new array on each call. Keys run 0x00 to 0x0E without gaps, and StaticUnpack
		// has a branch for each of these fifteen keys. Any other byte, such as 0x0F, falls through
		// to TaggedLabelUnknown instead of failing. A key added here therefore also needs a
		// matching branch in StaticUnpack, or it decodes as unknown.
		return new EnumEntryDescriptor<byte>[]
		{
			new EnumEntryDescriptor<byte>("Empty", "Empty", "Useful in application labels to indate no inner label", (byte)0x00),
			new EnumEntryDescriptor<byte>("Onu", "ONU", "Specifies an ONU", (byte)0x01),
			new EnumEntryDescriptor<byte>("OnuPort", "ONU Port", "Specifies an ONU port", (byte)0x02),
			new EnumEntryDescriptor<byte>("OnuLink", "ONU Link", "Specifies an ONU logical link", (byte)0x03),
			new EnumEntryDescriptor<byte>("OnuPortQueue", "ONU Port Queue", "Specifies an ONU port queue", (byte)0x04),
			new EnumEntryDescriptor<byte>("OltPort", "OLT Port", "Specifies an OLT port", (byte)0x05),
			new EnumEntryDescriptor<byte>("OltQueue", "OLT Queue", "Specifies an OLT queue", (byte)0x06),
			new EnumEntryDescriptor<byte>("OltLink", "OLT Link", "Specifies an OLT logical link", (byte)0x07),
			new EnumEntryDescriptor<byte>("Olt", "OLT", "Specifies an OLT", (byte)0x08),
			new EnumEntryDescriptor<byte>("OltApp", "OLT App", "Specifies OLT application-specific data", (byte)0x09),
			new EnumEntryDescriptor<byte>("OltPath", "OLT Path", "Specifies an OLT path", (byte)0x0A),
			new EnumEntryDescriptor<byte>("OltDomain", "OLT Domain", "Specifies an OLT domain", (byte)0x0B),
			new EnumEntryDescriptor<byte>("OnuLinkQueue", "ONU Link Queue", "Specifies an ONU logical link queue", (byte)0x0C),
			new EnumEntryDescriptor<byte>("OltDest", "OLT Dest", "Specifies an OLT destination", (byte)0x0D),
			new EnumEntryDescriptor<byte>("LueStatID", "Lue Stat I D", "Specifies a user-defined LUE statistic index", (byte)0x0E),
		};
	}
}
}
