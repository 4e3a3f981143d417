using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

/* Structure TelbezoTlvDataBase 
* TELBEZO TLV chunk associated with type data 
* Unknown Length Structure with Classifying Field TelbezoExtVer 
*/
namespace Ixnedex.Host.Messages.Tip.Structures
{
	//Structure Descriptor 
	internal class TelbezoTlvDataBaseDescriptor : ClassifiedStructureDescriptor<TelbezoTlvDataBase, TelbezoVersion>
	{
		/// <summary>
		/// Constructs a TelbezoTlvDataBaseDescriptor.
		/// </summary>
		public TelbezoTlvDataBaseDescriptor() : base("TelbezoTlvDataBase", "Telbezo Tlv Data Base", "Telbezo Tlv Data Base", 
			Categories.Telbezo, null, new TelbezoTlvDataBase_TelbezoExtVerFieldDescriptor())
		{
		}


		/// <summary>
		/// TelbezoExtVer is the common field, and its value decides which substructure is used.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			return new IFieldDescriptor[] { 
				new TelbezoTlvDataBase_TelbezoExtVerFieldDescriptor(),
			};
		}

		public override System.Collections.Generic.IEnumerable<SubStructureDescriptor<TelbezoVersion>> GetSubStructures()
		{
			// TelbezoTlvDataUnknown is listed without a classifier value, so it serves for versions
			// that match neither entry below.
			return new SubStructureDescriptor<TelbezoVersion>[] {
                //include the unknown data structure
			    new SubStructureDescriptor<TelbezoVersion>(typeof(TelbezoTlvDataUnknown)),
				new SubStructureDescriptor<TelbezoVersion>(typeof(TelbezoTlvData21),(TelbezoVersion)33), 
				new SubStructureDescriptor<TelbezoVersion>(typeof(TelbezoTlvData20),(TelbezoVersion)32), 
			};
		}
	}

	//Field Descriptors 
	internal class TelbezoTlvDataBase_TelbezoExtVerFieldDescriptor : FieldDescriptor<TelbezoVersion, TelbezoTlvDataBase>
	{
		public TelbezoTlvDataBase_TelbezoExtVerFieldDescriptor() : base("TelbezoExtVer", "Telbezo Ext Ver", "TELBEZO Version") { }

		public override TelbezoVersion GetValue(TelbezoTlvDataBase parent)
		{
			return parent.TelbezoExtVer;
		}
		public override void SetValue(TelbezoTlvDataBase parent, TelbezoVersion value)
		{
			parent.TelbezoExtVer = value;
		}
	}
}
