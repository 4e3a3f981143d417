using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of TEK OBJECT Context
	/// </summary>
	internal class TekObjectContextLogicalLinkDescriptor : StructureDescriptor<TekObjectContextLogicalLink> {
		/// <summary>
		/// A basic constructor for the TekObjectContextLogicalLink structure descriptor, copies information from the widget
		/// </summary>
		public TekObjectContextLogicalLinkDescriptor()
			: base("TekObjectContextLogicalLink", "Tek Object Context Logical Link", "", Categories.Misc, null) {
		}

		/// <summary>
		/// Gets all fields contained within this structure.
		/// </summary>
		/// <returns>A enumerable list of IFieldDescriptors representing fields in the structure the property was called from.</returns>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
			// The array holds a single entry because the link number is the only field this
			// context exposes to editors.
			IFieldDescriptor[] localfields = new IFieldDescriptor[] {
				new TekObjectContextLogicalLink_LinkNumberFieldDescriptor(),
			};
			// A fresh array is built on every call, so callers may modify the result without
			// affecting later calls.
			return localfields;
		}
	}

	/// <summary>
	/// A representation of TEK OBJECT Link Number
	/// </summary>
	internal class TekObjectContextLogicalLink_LinkNumberFieldDescriptor : FieldDescriptor<byte, TekObjectContextLogicalLink> {
		/// <summary>
		/// A basic constructor for the TekObjectContextLogicalLink_LinkNumber field descriptor, copies information from the widget
		/// </summary>
		public TekObjectContextLogicalLink_LinkNumberFieldDescriptor()
			: base("LinkNumber", "Link Number", "") {
		}

		/// <summary>
		/// Gets the value of the field
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <returns>The value of the field</returns>
		public override byte GetValue(TekObjectContextLogicalLink parent) {
			// The value is read straight from the parent structure, and no check of HasLinkNumber
			// is made first.
			return parent.LinkNumber;
		}

		/// <summary>
		/// Sets the value of the field
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <param name="value">The new value of the field</param>
		public override void SetValue(TekObjectContextLogicalLink parent, byte value) {
			// The write goes through the parent's property, so any change handling in that
			// property still runs.
			parent.LinkNumber = value;
		}

		/// <summary>
		/// Gets a boolean flag that indicates whether or not the field has a value
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <returns>True if the field has a value, otherwise false</returns>
		public override bool GetHasValue(TekObjectContextLogicalLink parent) {
			// Editors use this flag to tell an absent link number apart from a present value of
			// zero.
			return parent.HasLinkNumber;
		}
	}
}
