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
	/// SetResponse
	/// </summary>
	public class TelbezoVendorExtendedSetResponse : TelbezoVendorExtendedBase, IEquatable<TelbezoVendorExtendedSetResponse>
	{
		/// <summary>
		/// Bounded list; a replacement list must have the same minimum and maximum entry counts.
		/// </summary>
		private BoundedList<TelbezoEmptyVarContainerBase> vars;

		#region Ctors and Dtor

		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoVendorExtendedSetResponse"/> class with default values
		/// </summary>
		public TelbezoVendorExtendedSetResponse()
		{
			// Starts empty, so a default response packs no vars.
			this.vars = new BoundedList<TelbezoEmptyVarContainerBase>();

			base.Op = TelbezoOpCode.SetResponse;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoVendorExtendedSetResponse" /> class with the given values.
		/// </summary>
		/// <param name="vars">The vars.</param>
		public TelbezoVendorExtendedSetResponse(IEnumerable<TelbezoEmptyVarContainerBase> vars)
			:this()
		{
			// Appends to the list created by the default constructor; a null sequence is passed on
			// unchecked to AddRange.
			this.Vars.AddRange(vars);

		}
		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoVendorExtendedSetResponse" /> class with the given values.
		/// </summary>
		/// <param name="vars">The vars.</param>
		public TelbezoVendorExtendedSetResponse(params TelbezoEmptyVarContainerBase[] vars)
			:this()
		{
			this.Vars.AddRange(vars);

		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets and reads the Vars fields.
		/// </summary>
		/// <value>The Vars.</value> 
		/// <remarks></remarks>
		public BoundedList<TelbezoEmptyVarContainerBase> Vars
		{
			get { return this.vars; }
			set
			{
				// Assigning the same list instance is a no-op with no notification.
				if (object.ReferenceEquals(value, this.Vars)) return;

				if (value == null) throw new ArgumentNullException();

				 // Limits must match exactly, so a list with different bounds cannot replace the
				 // current one even if its entries would fit.
				 if (value.MinimumEntries != this.vars.MinimumEntries || value.MaximumEntries != this.vars.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
;
				this.vars = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Vars"));
			}
		}

		#endregion

		#region Property Overrides

		/// <summary>
		/// SetResponse
		/// </summary>
		/// <exception cref="MessageFrameworkOperationException">Cannot change value.</exception>
		/// <remarks></remarks>
		public override TelbezoOpCode Op
		{
			get
			{
				return base.Op;
			}
			set
			{
				// Nothing is stored; only SetResponse is accepted and any other opcode throws.
				if (value != TelbezoOpCode.SetResponse) throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetResponse");
			}
		}
		#endregion

		#region IEquatable<TelbezoVendorExtendedSetResponse> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:TelbezoVendorExtendedSetResponse"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:TelbezoVendorExtendedSetResponse"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:TelbezoVendorExtendedSetResponse"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public Boolean Equals(TelbezoVendorExtendedSetResponse other)
		{
			if (other == null) return false;
			return
				base.Equals(other) &&
				this.Vars.EntriesEqual(other.Vars);
		}
		#endregion

		#region IEquatable<TelbezoVendorExtendedBase> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:TelbezoVendorExtendedBase"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:TelbezoVendorExtendedBase"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:TelbezoVendorExtendedBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(TelbezoVendorExtendedBase other)
		{
			if (other == null) return false;
			if (!typeof(TelbezoVendorExtendedSetResponse).IsAssignableFrom(other.GetType())) return false;
			return this.Equals((TelbezoVendorExtendedSetResponse)other);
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
			// Vars are written back to back in list order with no count prefix; the reader finds
			// the end from the stream length.
			for (int i = 0; i < this.Vars.Count; i++) this.Vars[i].Pack(writer);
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
		public TelbezoVendorExtendedSetResponse CloneSpecific()
		{
			TelbezoVendorExtendedSetResponse val = new TelbezoVendorExtendedSetResponse();

	 		// The list clone carries its bounds, so the setter's bounds check passes.
	 		val.Vars = this.Vars.Clone();

			return val;

		}
		#endregion

		protected override int GetSpecificByteLength()
		{
			int length = 0;

			// Sum of each var's own length; three vars of 5, 4 and 6 bytes add 15.
			for (int i = 0; i < this.Vars.Count; i++) length += this.Vars[i].GetByteLength();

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
			// Clears first so unpacking into an existing instance does not append to old entries.
			this.Vars.Clear();

			// Reads vars until the stream ends, so this must be the last content in the stream; an
			// empty remainder gives an empty list.
			while (reader.BaseStream.Position < reader.BaseStream.Length) 
			{
				TelbezoEmptyVarContainerBase item = TelbezoEmptyVarContainerBase.StaticUnpack(reader);
				this.Vars.Add(item);
			}
			}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Vars", ex.FailurePath); }

		}
		#endregion
		#region ICloneable Members
		public override object Clone() { return this.CloneSpecific(); }
		#endregion


	}

	#region TelbezoVendorExtendedSetResponseDescriptor
	/*************************
	 * Begin Descriptor
	 ***************************/
	internal class TelbezoVendorExtendedSetResponseDescriptor : StructureDescriptor<TelbezoVendorExtendedSetResponse>
	{
		public TelbezoVendorExtendedSetResponseDescriptor() :
			base("TelbezoVendorExtendedSetResponse", "TELBEZO Vendor Extended Set Response", "", Categories.Misc, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				new TelbezoVendorExtendedSetResponse_VarsFieldDescriptor(),
			};
		}
	}

	/*************************
	 * Begin Field Descriptor
	 ***************************/
	internal class TelbezoVendorExtendedSetResponse_VarsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoEmptyVarContainerBase>, TelbezoVendorExtendedSetResponse>
	{
		public TelbezoVendorExtendedSetResponse_VarsFieldDescriptor() : base("Vars", "Vars", "") { }

		/***********************
		 * Begin List support
		 ***********************/
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<TelbezoEmptyVarContainerBase>(); }

		public override BoundedList<TelbezoEmptyVarContainerBase> GetValue(TelbezoVendorExtendedSetResponse parent) { return parent.Vars; }
		public override void SetValue(TelbezoVendorExtendedSetResponse parent, BoundedList<TelbezoEmptyVarContainerBase> value) { parent.Vars = value; }
		/***********************
		 * End List support
		 ***********************/
	}
	#endregion
}
