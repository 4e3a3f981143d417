/*
 * Exposes the three members of a TelbezoMulticastDaSa object through untyped accessors. Each
 * nested field descriptor takes the parent as Object, checks that it is non-null and a
 * TelbezoMulticastDaSa, then casts it and reads or writes one property. GetFields builds a fresh
 * array of the three descriptors on each call. The descriptors hold no state of their own, so
 * every instance behaves the same. The structure is placed in the Telbezo category and reports no
 * length field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Describes the TelbezoMulticastDaSa structure for tools, exposing UserID, Da and Sa in that order
	/// as separate editable fields.
	/// </summary>
	internal sealed class TelbezoMulticastDaSaDescriptor : StructureDescriptor<TelbezoMulticastDaSa>
	{
		/// <summary>
		/// Accessor for the 16-bit UserID; any UInt16 from 0 to 65535 passes through this
		/// descriptor unchanged, since it makes no range check.
		/// </summary>
		private sealed class UserIDFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "UserID"; } }

			public override string LongName { get { return "User I D"; } }

			public override string Description { get { return "User ID"; } }

			/// <summary>
			/// Throws ArgumentNullException on a null parent and ArgumentException when the parent
			/// is not a TelbezoMulticastDaSa or a subtype of it.
			/// </summary>
			public override UInt16 GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastDaSa).IsAssignableFrom(parent.GetType())))
				{
					return ((TelbezoMulticastDaSa)parent).UserID;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Uses the same null and type checks as GetValue, then writes straight to the parent's
			/// UserID property, so any further validation belongs to that setter.
			/// </summary>
			public override void SetValue(Object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastDaSa).IsAssignableFrom(parent.GetType())))
				{
					((TelbezoMulticastDaSa)parent).UserID = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Accessor for the destination MacAddress, using the same null check, type check and cast
		/// as the UserID descriptor.
		/// </summary>
		private sealed class DaFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName { get { return "Da"; } }

			public override string LongName { get { return "Da"; } }

			public override string Description { get { return "MAC destination address"; } }

			public override MacAddress GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastDaSa).IsAssignableFrom(parent.GetType())))
				{
					return ((TelbezoMulticastDaSa)parent).Da;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The value is handed to the parent's Da setter as is; a null value is not checked
			/// here and is left to that setter.
			/// </summary>
			public override void SetValue(Object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastDaSa).IsAssignableFrom(parent.GetType())))
				{
					((TelbezoMulticastDaSa)parent).Da = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Accessor for the source MacAddress; it differs from DaFieldDescriptor only in the
		/// property it reads and writes.
		/// </summary>
		private sealed class SaFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName { get { return "Sa"; } }

			public override string LongName { get { return "Sa"; } }

			public override string Description { get { return "MAC source address"; } }

			public override MacAddress GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastDaSa).IsAssignableFrom(parent.GetType())))
				{
					return ((TelbezoMulticastDaSa)parent).Sa;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				// A parent of another structure type, for example a TelbezoMulticastDaVid, fails
				// this check and falls through to the ArgumentException below.
				if ((parent != null) && (typeof(TelbezoMulticastDaSa).IsAssignableFrom(parent.GetType())))
				{
					((TelbezoMulticastDaSa)parent).Sa = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		public override String ShortName { get { return "TelbezoMulticastDaSa"; } }

		public override String LongName { get { return "Telbezo Multicast Da Sa"; } }

		public override String Description { get { return "A holder for a user ID followed by a MAC DA"; } }

		public override ICategory Category { get { return Categories.Telbezo; } }

		/// <summary>
		/// Returns null because none of UserID, Da or Sa gives the structure's own length.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

		/// <summary>
		/// Each call creates new descriptor instances; they carry no state, so building them
		/// repeatedly is harmless.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { new UserIDFieldDescriptor(), new DaFieldDescriptor(), new SaFieldDescriptor() };
		}
	}
}
