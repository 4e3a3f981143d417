/*
 * Describes the firmware version parameters as a count byte followed by that many version bytes,
 * the order TelbezoOnuFirmwareVersionParams packs them in. VersionCount is read-only and computed
 * from the list. The list info for Version refers back to the count descriptor. Accessors take the
 * parameters object as object and reject null or any other type before touching it.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Parameters for TELBEZO "get ONU firmware version" TLV
	/// </summary>
	internal sealed class TelbezoOnuFirmwareVersionParamsDescriptor : StructureDescriptor<TelbezoOnuFirmwareVersionParams>
	{
		#region Properties

		public override string ShortName
		{
			get { return "TelbezoOnuFirmwareVersionParams"; }
		}

		public override string LongName
		{
			get { return "Telbezo ONU Firmware Version Params"; }
		}


		public override string Description
		{
			get { return"Parameters for TELBEZO \"get ONU firmware version\" TLV"; }
		}

		public override Ixnedex.Host.MessageFramework.ICategory Category
		{
			get { return Categories.Telbezo; }
		}
		
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		#endregion

		#region Methods
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield return new VersionCountFieldDescriptor();
			yield return new VersionFieldDescriptor();
		}

		#endregion

		#region FieldDescriptors

		/// <summary>
		/// Field descriptor for the VersionCount field
		/// </summary>
		private class VersionCountFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "VersionCount"; }
			}

			public override string LongName
			{
				get { return "Version Count"; }
			}

			public override string Description
			{
				get { return "Number of elements in Version"; }
			}

			/// <summary>
			/// This is false since VersionCount is derived from Version.Count. A new version is set
			/// by filling or replacing Version, and the count follows.
			/// </summary>
			public override bool CanSetValue
			{
				get { return false; }
			}

			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuFirmwareVersionParams)
				{
					return ((TelbezoOnuFirmwareVersionParams)parent).VersionCount;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Field descriptor for the Version field
		/// </summary>
		private class VersionFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			public override string ShortName
			{
				get { return "Version"; }
			}

			public override string LongName
			{
				get { return "Version"; }
			}

			public override string Description
			{
				get { return "Firmware version (ASCII)"; }
			}

			public override IListFieldInfo GetListInfo()
			{
				// Both bounds are null, so no size limit is declared here. The third argument is a
				// new VersionCountFieldDescriptor, the same kind GetFields yields first.
				return new ListFieldInfo<byte>(null, null, new VersionCountFieldDescriptor(), null);
			}

			public override BoundedList<byte> GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuFirmwareVersionParams)
				{
					return ((TelbezoOnuFirmwareVersionParams)parent).Version;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Replacement goes through the Version setter. It rejects null and any list whose
			/// MinimumEntries or MaximumEntries differ from the current list's, which always has
			/// the bounds set by the default constructor.
			/// </summary>
			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuFirmwareVersionParams)
				{
					((TelbezoOnuFirmwareVersionParams)parent).Version = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
	}
}
