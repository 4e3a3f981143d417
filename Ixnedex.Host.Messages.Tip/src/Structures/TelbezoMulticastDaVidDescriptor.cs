/*
 * Gives tools untyped, checked access to the three fields of TelbezoMulticastDaVid. Each nested
 * descriptor checks that the Object parent is non-null and assignable to TelbezoMulticastDaVid,
 * then casts it and reads or writes one property. The outer descriptor reports names and the
 * Telbezo category and declares no length field. GetFields hands out new descriptor instances on
 * every call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Describes TelbezoMulticastDaVid for tools, exposing UserID, Da and Vid in wire order.
	/// </summary>
	internal sealed class TelbezoMulticastDaVidDescriptor : StructureDescriptor<TelbezoMulticastDaVid>
	{
		private sealed class UserIDFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "UserID"; } }

			public override string LongName { get { return "User I D"; } }

			public override string Description { get { return "User ID"; } }

			/// <summary>
			/// Throws ArgumentNullException on a null parent and ArgumentException for any type
			/// other than TelbezoMulticastDaVid.
			/// </summary>
			public override UInt16 GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastDaVid).IsAssignableFrom(parent.GetType())))
				{
					return ((TelbezoMulticastDaVid)parent).UserID;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				// Writes through the UserID property; that setter stores the value as given, so
				// every UInt16 is accepted.
				if ((parent != null) && (typeof(TelbezoMulticastDaVid).IsAssignableFrom(parent.GetType())))
				{
					((TelbezoMulticastDaVid)parent).UserID = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Follows the same pattern for the Da MacAddress. GetValue returns whatever the parent's
		/// Da getter returns, which is its stored field and not a copy.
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

				if ((parent != null) && (typeof(TelbezoMulticastDaVid).IsAssignableFrom(parent.GetType())))
				{
					return ((TelbezoMulticastDaVid)parent).Da;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				// A null value reaches the Da setter, which throws ArgumentNullException before
				// assigning, so the parent keeps its previous address.
				if ((parent != null) && (typeof(TelbezoMulticastDaVid).IsAssignableFrom(parent.GetType())))
				{
					((TelbezoMulticastDaVid)parent).Da = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// VLAN ID accessor. Like UserID it is a plain UInt16, and neither this descriptor nor the
		/// Vid setter checks its range, so any value from 0 to 65535 is stored.
		/// </summary>
		private sealed class VidFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "Vid"; } }

			public override string LongName { get { return "Vid"; } }

			public override string Description { get { return "VLAN ID"; } }

			public override UInt16 GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(TelbezoMulticastDaVid).IsAssignableFrom(parent.GetType())))
				{
					return ((TelbezoMulticastDaVid)parent).Vid;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				// For a parent of another type, such as a TelbezoMulticastDaSa, this check fails
				// and the ArgumentException below is thrown.
				if ((parent != null) && (typeof(TelbezoMulticastDaVid).IsAssignableFrom(parent.GetType())))
				{
					((TelbezoMulticastDaVid)parent).Vid = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		public override String ShortName { get { return "TelbezoMulticastDaVid"; } }

		public override String LongName { get { return "Telbezo Multicast Da Vid"; } }

		public override String Description { get { return "A holder for a user ID followed by a MAC DA and VLAN ID"; } }

		public override ICategory Category { get { return Categories.Telbezo; } }

		/// <summary>
		/// Null because none of UserID, Da or Vid gives the structure's length.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Order matches the packing order of TelbezoMulticastDaVid.
			return new IFieldDescriptor[] { new UserIDFieldDescriptor(), new DaFieldDescriptor(), new VidFieldDescriptor() };
		}
	}
}
