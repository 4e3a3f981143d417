/*
 * Gives tools checked access to the Da address of a TelbezoMulticastGroupDa through an untyped
 * parent. The nested descriptor rejects a null parent with ArgumentNullException. It rejects any
 * parent not assignable to TelbezoMulticastGroupDa with ArgumentException, then reads or writes
 * the Da property.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Lists only the Da field; the common header fields are described by
	/// TelbezoMulticastGroupBaseDescriptor.
	/// </summary>
	internal sealed class TelbezoMulticastGroupDaDescriptor : StructureDescriptor<TelbezoMulticastGroupDa>
	{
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

				// TelbezoMulticastGroupDa is sealed, so only that exact type passes; a
				// TelbezoMulticastGroupDaSa is rejected even though it also has a Da.
				if ((parent != null) && (typeof(TelbezoMulticastGroupDa).IsAssignableFrom(parent.GetType())))
				{
					return ((TelbezoMulticastGroupDa)parent).Da;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				// A null value is passed on and rejected by the Da setter with
				// ArgumentNullException, leaving the old address in place.
				if ((parent != null) && (typeof(TelbezoMulticastGroupDa).IsAssignableFrom(parent.GetType())))
				{
					((TelbezoMulticastGroupDa)parent).Da = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		public override String ShortName { get { return "TelbezoMulticastGroupDa"; } }

		public override String LongName { get { return "Telbezo Multicast Group Da"; } }

		public override String Description { get { return "Multicast label that is just a user ID and MAC DA"; } }

		public override ICategory Category { get { return Categories.Telbezo; } }

		/// <summary>
		/// No length field is named here; the Length byte belongs to the common header described
		/// elsewhere.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { new DaFieldDescriptor() };
		}
	}
}
