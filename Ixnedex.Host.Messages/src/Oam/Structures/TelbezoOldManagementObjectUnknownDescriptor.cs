using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// A class to describe a TELBEZO Old Management Object Unknown.
    /// </summary>
    internal class TelbezoOldManagementObjectUnknownDescriptor : StructureDescriptor<TelbezoOldManagementObjectUnknown>
    {
        /// <summary>
        /// Constructs a TelbezoOldManagementObjectUnknownDescriptor
        /// Default Constructor.
        /// </summary>
        public TelbezoOldManagementObjectUnknownDescriptor()
            : base("TelbezoOldManagementObjectUnknown", "TELBEZO Old Management Object Unknown", "", Categories.Misc, null)
        {
        }

		/// <summary>
		/// Return enumerable collection of field descriptors.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[1];

			fields[0] = new TelbezoOldManagementObjectUnknown_UnknownFieldDescriptor();

			return fields;
		}
	}

	/// <summary>
	/// A class to represent Unknown for Telbezo Old Management Object Unknown.
	/// </summary>
	internal class TelbezoOldManagementObjectUnknown_UnknownFieldDescriptor :
	FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>, TelbezoOldManagementObjectUnknown>
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public TelbezoOldManagementObjectUnknown_UnknownFieldDescriptor()
			:base
			(
			"Unknown",
			"Unknown",
			""
			)
		{
		}

		/// <summary>
		/// Gets the boundaries of the list contained by this field.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			// No bounds, so the editor allows any number of bytes.
			return new ListFieldInfo<byte>
			(
				null,
				null,
				null,
				null
			);
		}

		/// <summary>
		/// Returns a field value from within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <returns>Value.</returns>
		public override BoundedList<byte> GetValue(TelbezoOldManagementObjectUnknown parent)
		{
			return parent.Unknown;
		}

		/// <summary>
		/// Sets a field value within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <param name="value">Value.</param>
		public override void SetValue(TelbezoOldManagementObjectUnknown parent, BoundedList<byte> value)
		{
			parent.Unknown = value;
		}

		/// <summary>
		/// Determines if the field has the indicated value set.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <returns>True if the value is present.</returns>
		public override bool GetHasValue(TelbezoOldManagementObjectUnknown parent)
		{
			// Presence follows the cached wire length rather than whether the list holds any
			// bytes.
			return parent.HasUnknown;
		}
	}
}
