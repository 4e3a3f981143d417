/*
 * Describes the read-response fields of OltI2CActionSetReadResponse: the bytes returned by the
 * device and their count. The structure derives the count as BytesRead.Count cast to UInt16, so
 * the count descriptor is read-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltI2CActionSetReadResponseDescriptor : StructureDescriptor<OltI2CActionSetReadResponse>
	{
		public OltI2CActionSetReadResponseDescriptor()
			: base("OltI2CActionSetReadResponse", "OLT I2 C Action Set Read Response", "A single I2C read operation", Categories.OltLowLevel, null)
		{
		}

		/// <summary>
		/// Gets all the field descriptors for this structure type.
		/// </summary>
		/// <returns>
		/// A list of field descriptors.
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Only the two fields this class declares are listed, the same two that
			// UnpackClassifiedFields reads: a UInt16 count followed by that many single bytes. For
			// three bytes read, they take 2 + 3 = 5 bytes.
			return new IFieldDescriptor[]
			{
				new OltI2CActionSetReadResponse_BytesReadCountFieldDescriptor(),
				new OltI2CActionSetReadResponse_BytesReadFieldDescriptor()
			};
		}

	}

	internal class OltI2CActionSetReadResponse_BytesReadCountFieldDescriptor : FieldDescriptor<UInt16, OltI2CActionSetReadResponse>
	{
		public OltI2CActionSetReadResponse_BytesReadCountFieldDescriptor()
			: base("BytesReadCount", "Bytes Read Count", "Number of elements in Bytes Read")
		{
			
		}

		public override Boolean CanSetValue
		{
			get { return false; }
		}

		public override UInt16 GetValue(OltI2CActionSetReadResponse parent)
		{
			return parent.BytesReadCount;
		}
	}

	internal class OltI2CActionSetReadResponse_BytesReadFieldDescriptor : FieldDescriptor<BoundedList<Byte>, OltI2CActionSetReadResponse>
	{
		public OltI2CActionSetReadResponse_BytesReadFieldDescriptor()
			: base("BytesRead", "Bytes Read", "A list of bytes read from the device (read response only)")
		{
			
		}

		public override IListFieldInfo GetListInfo()
		{
			// The first two arguments are null, where the IGMP queue list passes null and 2. The
			// count descriptor links the list to its two-byte length field.
			return new ListFieldInfo<Byte>(null, null, new OltI2CActionSetReadResponse_BytesReadCountFieldDescriptor());
		}

		public override BoundedList<Byte> GetValue(OltI2CActionSetReadResponse parent)
		{
			return parent.BytesRead;
		}

		/// <summary>
		/// The BytesRead setter throws ArgumentException if the new list's MinimumEntries or
		/// MaximumEntries differ from the current list's.
		/// </summary>
		public override void SetValue(OltI2CActionSetReadResponse parent, BoundedList<Byte> value)
		{
			parent.BytesRead = value;
		}
	}

}
