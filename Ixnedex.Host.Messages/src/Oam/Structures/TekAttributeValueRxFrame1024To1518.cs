using System;
using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// RxFrame1024To1518
	/// </summary>
	public class TekAttributeValueRxFrame1024To1518 : TekAttributeValueBase, IEquatable<TekAttributeValueRxFrame1024To1518>
	{
		/// <summary>
		/// Holds the counter as a 64-bit unsigned value, so packing writes exactly eight bytes
		/// whenever it is present.
		/// </summary>
		private ulong value;

		#region Ctors and Dtor

		/// <summary>
		/// Initializes a new instance of the <see cref="TekAttributeValueRxFrame1024To1518"/> class with default values
		/// </summary>
		public TekAttributeValueRxFrame1024To1518()
		{

			this.value = 0;

			// Assigns the classifier through the base so the overriding Leaf setter, which only
			// validates, is bypassed here.
			base.Leaf = TekLeafAttribute.RxFrame1024To1518;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="TekAttributeValueRxFrame1024To1518" /> class with the given values.
		/// </summary>
		/// <param name="value">The value.</param>
		public TekAttributeValueRxFrame1024To1518(ulong value)
			:this()
		{
			// Goes through the property so a non-zero value raises a change notification after the
			// default constructor has set zero.
			this.Value = value;

		}
		#endregion

		#region Public Properties


		/// <summary>
		/// Gets/Sets whether the optional Value field exists.
		/// The value of this property isn't settable. 
		/// The optional message fields are expected to be filled in by the StructureBase.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [optional fields exist]; otherwise, <c>false</c>.
		/// </value>
		public Boolean HasValue { get { return this.widthCache < 128; } }

		/// <summary>
		/// The RxFrame1024To1518
		/// </summary>
		/// <remarks></remarks>
		public ulong Value
		{
			// HasValue depends on widthCache, which this class never sets; the value is packed and
			// unpacked only while that width is below 128.
			get { return this.value; }
			set
			{
				// Setting the same value again returns early and raises no change notification.
				if (value == this.Value) return;
				this.value = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
			}
		}

		#endregion

		#region Property Overrides

		/// <summary>
		/// The RxFrame1024To1518
		/// </summary>
		/// <exception cref="MessageFrameworkOperationException">Cannot change value.</exception>
		/// <remarks></remarks>
		public override TekLeafAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// The setter never stores anything; assigning the same leaf is a silent no-op and
				// any other leaf throws, so the classifier is fixed.
				if (value != TekLeafAttribute.RxFrame1024To1518) throw new MessageFrameworkOperationException("Classifier value cannot be changed from RxFrame1024To1518");
			}
		}
		#endregion

		#region IEquatable<TekAttributeValueRxFrame1024To1518> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:TekAttributeValueRxFrame1024To1518"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:TekAttributeValueRxFrame1024To1518"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:TekAttributeValueRxFrame1024To1518"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public Boolean Equals(TekAttributeValueRxFrame1024To1518 other)
		{
			if (other == null) return false;
			// HasValue takes part in equality, so two instances with the same counter but
			// different width state compare unequal.
			return
				base.Equals(other) &&
				this.Value.Equals(other.Value) &&
				this.HasValue == other.HasValue;
		}
		#endregion

		#region IEquatable<TekAttributeValueBase> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:TekAttributeValueBase"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:TekAttributeValueBase"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:TekAttributeValueBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(TekAttributeValueBase other)
		{
			if (other == null) return false;
			// Accepts this type or any subclass; other siblings of the base always compare
			// unequal.
			if (!typeof(TekAttributeValueRxFrame1024To1518).IsAssignableFrom(other.GetType())) return false;
			return this.Equals((TekAttributeValueRxFrame1024To1518)other);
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
			// Writes nothing after the base fields when HasValue is false, which matches the zero
			// length reported by GetSpecificByteLength.
			if (this.HasValue) writer.Write(this.Value);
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
		public TekAttributeValueRxFrame1024To1518 CloneSpecific()
		{
			TekAttributeValueRxFrame1024To1518 val = new TekAttributeValueRxFrame1024To1518();

			// Only Value is copied; the width state that drives HasValue is not carried across, so
			// a clone can differ in HasValue from its source.
			val.Value = this.Value;

			return val;

		}
		#endregion

		protected override int GetSpecificByteLength()
		{
			int length = 0;

			// Eight bytes for the UInt64, e.g. base length 4 plus 8 gives 12 when the value is
			// present.
			if (this.HasValue) length += 8;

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
 				// Any read failure, such as fewer than eight bytes left, is reported as a failure
 				// at the "Value" field.
 				if (this.HasValue) this.Value = reader.ReadUInt64();
			}
			catch (Exception) { throw new MessageUnpackException("Value"); }
			// Every byte left in the stream after the value is kept as unparsed data, so trailing
			// content survives instead of being dropped.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));

		}
		#endregion
		#region ICloneable Members
		public override object Clone() { return this.CloneSpecific(); }
		#endregion


	}

	#region TekAttributeValueRxFrame1024To1518Descriptor
	/*************************
	 * Begin Descriptor
	 ***************************/
	internal class TekAttributeValueRxFrame1024To1518Descriptor : StructureDescriptor<TekAttributeValueRxFrame1024To1518>
	{
		public TekAttributeValueRxFrame1024To1518Descriptor() :
			base("TekAttributeValueRxFrame1024To1518", "Tek Attribute Value Rx Frame 1024 To 1518", "", Categories.Misc, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				new TekAttributeValueRxFrame1024To1518_ValueFieldDescriptor(),
			};
		}
	}

	/*************************
	 * Begin Field Descriptor
	 ***************************/
	internal class TekAttributeValueRxFrame1024To1518_ValueFieldDescriptor : FieldDescriptor<UInt64, TekAttributeValueRxFrame1024To1518>
	{
		public TekAttributeValueRxFrame1024To1518_ValueFieldDescriptor() : base("Value", "Value", "") { }

		/***********************
		 * Begin Mandatory/Optional field support
		 ***********************/
		public override UInt64 GetValue(TekAttributeValueRxFrame1024To1518 parent) { return parent.Value; }
		public override void SetValue(TekAttributeValueRxFrame1024To1518 parent, UInt64 value) { parent.Value = value; }
		/// <summary>
		/// Lets editors tell that the field is optional and whether it is present in this instance.
		/// </summary>
		public override Boolean GetHasValue(TekAttributeValueRxFrame1024To1518 parent) { return parent.HasValue; }

		/***********************
		 * End Mandatory/Optional field support
		 ***********************/
	}
	#endregion
}
