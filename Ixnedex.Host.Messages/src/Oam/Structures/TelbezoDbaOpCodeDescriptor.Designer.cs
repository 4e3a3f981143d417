using System.Collections.Generic;

using System.Xml.Serialization;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoDbaOpCodeDescriptor : EnumDescriptor<TelbezoDbaOpCode, byte>
	{
		public TelbezoDbaOpCodeDescriptor() 
			: base("TelbezoDbaOpCode", "TELBEZO DBA Op Code", "", Categories.Misc, false)
		{ }


		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[]{
				new EnumEntryDescriptor<byte>("GetRequest", "Get Request", "Retrieves the DBA Reporting LLID", (byte)0),
				new EnumEntryDescriptor<byte>("GetResponse", "Get Response", "Response to DBA Get Reporting LLID Request", (byte)1),
				new EnumEntryDescriptor<byte>("SetRequest", "Set Request", "Sets the DBA Reporting LLID", (byte)2),
				new EnumEntryDescriptor<byte>("SetResponse", "Set Response", "Response to DBA Set Reporting LLID Request", (byte)3),
			};
		}	
	}
}
