using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// OrganizationSpecific
	/// </summary>
	public class InfoTlvOrganizationSpecific : InfoTlvBase, IEquatable<InfoTlvOrganizationSpecific>
	{
		/// <summary>
		/// Never null: it starts as an unknown-info placeholder and the setter rejects null.
		/// </summary>
		private OrganizationSpecificInfoBase value;

		#region Ctors and Dtor

		/// <summary>
		/// Initializes a new instance of the <see cref="InfoTlvOrganizationSpecific"/> class with default values
		/// </summary>
		public InfoTlvOrganizationSpecific()
		{

			// A placeholder keeps Pack, Equals and GetSpecificByteLength from dereferencing null
			// before a real value is assigned.
			this.value = new OrganizationSpecificInfoUnknown();

			// Assigned on the base because the Type override below only validates.
			base.Type = InfoTlvType.OrganizationSpecific;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="InfoTlvOrganizationSpecific" /> class with the given values.
		/// </summary>
		/// <param name="value">The value.</param>
		public InfoTlvOrganizationSpecific(OrganizationSpecificInfoBase value)
			:this()
		{
			this.Value = value;

		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the Value.
		/// </summary>
		/// <value>The Value.</value>
		/// <remarks></remarks>
		public OrganizationSpecificInfoBase Value
		{
			get { return this.value; }
			set
			{
				// Reassigning the same instance returns before the null check and raises no
				// notification.
				if (object.ReferenceEquals(value, this.Value)) return;

				// Null is rejected so that the unguarded dereferences in Equals, Pack and length
				// calculation always have an object.
				if (value == null) throw new ArgumentNullException();

				this.value = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
			}
		}
		#endregion

		#region Property Overrides

		/// <summary>
		/// OrganizationSpecific
		/// </summary>
		/// <exception cref="MessageFrameworkOperationException">Cannot change value.</exception>
		/// <remarks></remarks>
		public override InfoTlvType Type
		{
			get
			{
				return base.Type;
			}
			set
			{
				// The setter never stores: OrganizationSpecific is ignored and any other type
				// throws.
				if (value != InfoTlvType.OrganizationSpecific) throw new MessageFrameworkOperationException("Classifier value cannot be changed from OrganizationSpecific");
			}
		}
		#endregion

		#region IEquatable<InfoTlvOrganizationSpecific> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:InfoTlvOrganizationSpecific"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:InfoTlvOrganizationSpecific"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:InfoTlvOrganizationSpecific"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public Boolean Equals(InfoTlvOrganizationSpecific other)
		{
			if (other == null) return false;
			return
				base.Equals(other) &&
				this.Value.Equals(other.Value);
		}
		#endregion

		#region IEquatable<InfoTlvBase> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:InfoTlvBase"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:InfoTlvBase"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:InfoTlvBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(InfoTlvBase other)
		{
			if (other == null) return false;
			if (!typeof(InfoTlvOrganizationSpecific).IsAssignableFrom(other.GetType())) return false;
			return this.Equals((InfoTlvOrganizationSpecific)other);
		}
		#endregion

		#region Pack
		/// <summary>
		/// Packs the <see cref="Packable"/> field values pushing them to the <see cref="BinaryWriter"/>.
		/// This method is expected to pack fields who value are defined and ignore all others.
		/// </summary>
		/// <param name="writer">The writer accepting the packed values.</param>
		/// <remarks></remarks>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// The nested value writes its own bytes, so its GetByteLength must agree with what it
			// packs.
			this.Value.Pack(writer);
		}
		#endregion

		#region Clone Methods
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		/// <remarks></remarks>
		public InfoTlvOrganizationSpecific CloneSpecific()
		{
			InfoTlvOrganizationSpecific val = new InfoTlvOrganizationSpecific();

			// Deep copy: the nested info is cloned so the two TLVs share no mutable state.
			val.Value = (OrganizationSpecificInfoBase)this.Value.Clone();

			return val;

		}
		#endregion

		protected override int GetSpecificByteLength()
		{
			int length = 0;

			// Length is the nested value's full length, e.g. 3 bytes of base plus a 7-byte value
			// gives 10.
			length += this.Value.GetByteLength();

			return length;
		}

		#region UnpackClassifiedFields
		/// <summary>
		/// Unpacks the classified fields. This method is expected to attempt to unpack the packable values.
		/// It need not worry about the value being optional or not and that fact that it may have not be dictated in the data.
		/// </summary>
		/// <param name="reader">The reader providing the packed data.</param>
		/// <remarks></remarks>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try 
			{
		 		// The static factory chooses the concrete info type from the stream contents.
		 		this.Value = OrganizationSpecificInfoBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Value", ex.FailurePath); }

		}
		#endregion
		#region ICloneable Members
		public override object Clone() { return this.CloneSpecific(); }
		#endregion


	}

	#region InfoTlvOrganizationSpecificDescriptor
	/*************************
	 * Begin Descriptor
	 ***************************/
	internal class InfoTlvOrganizationSpecificDescriptor : StructureDescriptor<InfoTlvOrganizationSpecific>
	{
		public InfoTlvOrganizationSpecificDescriptor() :
			base("InfoTlvOrganizationSpecific", "Info TLV Organization Specific", "", Categories.Misc, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				new InfoTlvOrganizationSpecific_ValueFieldDescriptor(),
			};
		}
	}

	/*************************
	 * Begin Field Descriptor
	 ***************************/
	internal class InfoTlvOrganizationSpecific_ValueFieldDescriptor : FieldDescriptor<OrganizationSpecificInfoBase, InfoTlvOrganizationSpecific>
	{
		public InfoTlvOrganizationSpecific_ValueFieldDescriptor() : base("Value", "Value", "") { }

		public override OrganizationSpecificInfoBase GetValue(InfoTlvOrganizationSpecific parent) { return parent.Value; }
		public override void SetValue(InfoTlvOrganizationSpecific parent, OrganizationSpecificInfoBase value) { parent.Value = value; }
	}
	#endregion
}
