/*
 * Describes the abstract multicast-group structure as a classified structure. The description has
 * three parts: the common header fields Length, LblType and UserVlan shared by every subtype; a
 * classifier field; and a table mapping classifier values to concrete types. Each nested
 * descriptor checks that the Object parent is non-null and derives from TelbezoMulticastGroupBase
 * before reading or writing one header property. Descriptors are created anew on each request and
 * hold no state.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TelbezoMulticastLabelType is the classifier type; the LblType value read from the header
	/// decides which subtype a group belongs to.
	/// </summary>
	internal sealed class TelbezoMulticastGroupBaseDescriptor : ClassifiedStructureDescriptor<TelbezoMulticastGroupBase, TelbezoMulticastLabelType>
	{
		private sealed class LengthFieldDescriptor : FieldDescriptor<Byte>
		{
			public override string ShortName { get { return "Length"; } }

			public override string LongName { get { return "Length"; } }

			public override string Description { get { return "Length of the data to come"; } }

			public override Byte GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				// Any subclass passes IsAssignableFrom. One descriptor therefore serves
				// TelbezoMulticastGroupDa, TelbezoMulticastGroupDaVid, TelbezoMulticastGroupDaSa
				// and TelbezoMulticastGroupUnknown alike.
				if ((parent != null) && (typeof(TelbezoMulticastGroupBase).IsAssignableFrom(parent.GetType())))
				{
					return ((TelbezoMulticastGroupBase)parent).Length;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the byte as given; it is not recomputed from GetByteLength or checked against
			/// the packed size.
			/// </summary>
			public override void SetValue(Object parent, Byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastGroupBase).IsAssignableFrom(parent.GetType())))
				{
					((TelbezoMulticastGroupBase)parent).Length = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private sealed class LblTypeFieldDescriptor : FieldDescriptor<TelbezoMulticastLabelType>
		{
			public override string ShortName { get { return "LblType"; } }

			public override string LongName { get { return "Lbl Type"; } }

			public override string Description { get { return "The type of this multicast label"; } }

			public override TelbezoMulticastLabelType GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastGroupBase).IsAssignableFrom(parent.GetType())))
				{
					return ((TelbezoMulticastGroupBase)parent).LblType;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// On concrete subtypes the LblType setter is overridden. TelbezoMulticastGroupDa, for
			/// example, throws MessageFrameworkOperationException for any value other than IdDa, so
			/// this call can fail even for a parent of the right type.
			/// </summary>
			public override void SetValue(Object parent, TelbezoMulticastLabelType value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastGroupBase).IsAssignableFrom(parent.GetType())))
				{
					((TelbezoMulticastGroupBase)parent).LblType = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Reads and writes UserVlan, the 16-bit field packed right after the Length and LblType
		/// bytes.
		/// </summary>
		private sealed class UserVlanFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "UserVlan"; } }

			public override string LongName { get { return "User Vlan"; } }

			public override string Description { get { return "The user ID (VID)"; } }

			public override UInt16 GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastGroupBase).IsAssignableFrom(parent.GetType())))
				{
					return ((TelbezoMulticastGroupBase)parent).UserVlan;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastGroupBase).IsAssignableFrom(parent.GetType())))
				{
					((TelbezoMulticastGroupBase)parent).UserVlan = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		public override String ShortName { get { return "TelbezoMulticastGroupBase"; } }

		public override String LongName { get { return "Telbezo Multicast Group Base"; } }

		public override String Description { get { return "Base class for unpacking multicast labels"; } }

		public override ICategory Category { get { return Categories.Telbezo; } }

		/// <summary>
		/// Null: the Length byte sits in the header but is not registered here as a length field.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

		/// <summary>
		/// Returns a new LblTypeFieldDescriptor on each call; the same kind of descriptor is also
		/// listed among the common fields.
		/// </summary>
		public override FieldDescriptor<TelbezoMulticastLabelType> ClassifierField { get { return new LblTypeFieldDescriptor(); } }

		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			// Listed in packing order: Length byte, LblType byte, UserVlan UInt16, which is 4
			// bytes in all.
			return new IFieldDescriptor[] { new LengthFieldDescriptor(), new LblTypeFieldDescriptor(), new UserVlanFieldDescriptor() };
		}

		public override IEnumerable<SubStructureDescriptor<TelbezoMulticastLabelType>> GetSubStructures()
		{
			// The entry without a classifier value, TelbezoMulticastGroupUnknown, is the catch-all,
			// matching the fallback in StaticUnpack.
			return new SubStructureDescriptor<TelbezoMulticastLabelType>[] { new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupUnknown)), new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupDa), TelbezoMulticastLabelType.IdDa), new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupDaVid), TelbezoMulticastLabelType.IdDaVid), new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupDaSa), TelbezoMulticastLabelType.IdDaSa) };
		}
	}
}
