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
	/// ExtAction
	/// </summary>
	public class TelbezoVarContainerExtAction : TelbezoVarContainerBase, IEquatable<TelbezoVarContainerExtAction>
	{
		/// <summary>
		/// Never null: it starts as an unknown-action placeholder and the setter rejects null.
		/// </summary>
		private TelbezoExtActionValueBase attribute;

		#region Ctors and Dtor

		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoVarContainerExtAction"/> class with default values
		/// </summary>
		public TelbezoVarContainerExtAction()
		{
			// The placeholder lets Pack, Equals and length calculation run before a real attribute
			// is set.
			this.attribute = new TelbezoExtActionValueUnknown();

			// Assigned on the base because the Branch override only validates.
			base.Branch = TelbezoBranch.ExtAction;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoVarContainerExtAction" /> class with the given values.
		/// </summary>
		/// <param name="attribute">The attribute.</param>
		public TelbezoVarContainerExtAction(TelbezoExtActionValueBase attribute)
			:this()
		{
			this.Attribute = attribute;

		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the Attribute.
		/// </summary>
		/// <value>The Attribute.</value>
		/// <remarks></remarks>
		public TelbezoExtActionValueBase Attribute
		{
			get { return this.attribute; }
			set
			{
				// The reference check comes first, so reassigning the same attribute neither
				// throws nor notifies.
				if (object.ReferenceEquals(value, this.Attribute)) return;

				// Guards the unchecked dereferences of Attribute in Equals, Pack and
				// GetSpecificByteLength.
				if (value == null) throw new ArgumentNullException();

				this.attribute = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Attribute"));
			}
		}
		#endregion

		#region Property Overrides

		/// <summary>
		/// ExtAction
		/// </summary>
		/// <exception cref="MessageFrameworkOperationException">Cannot change value.</exception>
		/// <remarks></remarks>
		public override TelbezoBranch Branch
		{
			get
			{
				return base.Branch;
			}
			set
			{
				// The setter never stores; only ExtAction is accepted and any other branch throws.
				if (value != TelbezoBranch.ExtAction) throw new MessageFrameworkOperationException("Classifier value cannot be changed from ExtAction");
			}
		}
		#endregion

		#region IEquatable<TelbezoVarContainerExtAction> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:TelbezoVarContainerExtAction"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:TelbezoVarContainerExtAction"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:TelbezoVarContainerExtAction"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public Boolean Equals(TelbezoVarContainerExtAction other)
		{
			if (other == null) return false;
			return
				base.Equals(other) &&
				this.Attribute.Equals(other.Attribute);
		}
		#endregion

		#region IEquatable<TelbezoVarContainerBase> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:TelbezoVarContainerBase"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:TelbezoVarContainerBase"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:TelbezoVarContainerBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(TelbezoVarContainerBase other)
		{
			if (other == null) return false;
			// Only this container type or its subclasses can compare equal.
			if (!typeof(TelbezoVarContainerExtAction).IsAssignableFrom(other.GetType())) return false;
			return this.Equals((TelbezoVarContainerExtAction)other);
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
			// Packing is delegated to the attribute, which must report a matching GetByteLength.
			this.Attribute.Pack(writer);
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
		public TelbezoVarContainerExtAction CloneSpecific()
		{
			TelbezoVarContainerExtAction val = new TelbezoVarContainerExtAction();

			// Deep copy through the attribute's own Clone.
			val.Attribute = (TelbezoExtActionValueBase)this.Attribute.Clone();

			return val;

		}
		#endregion

		protected override int GetSpecificByteLength()
		{
			int length = 0;

			length += this.Attribute.GetByteLength();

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
		 		// The concrete attribute type is chosen by the static factory from the stream.
		 		this.Attribute = TelbezoExtActionValueBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Attribute", ex.FailurePath); }

		}
		#endregion
		#region ICloneable Members
		public override object Clone() { return this.CloneSpecific(); }
		#endregion


	}

	#region TelbezoVarContainerExtActionDescriptor
	/*************************
	 * Begin Descriptor
	 ***************************/
	internal class TelbezoVarContainerExtActionDescriptor : StructureDescriptor<TelbezoVarContainerExtAction>
	{
		public TelbezoVarContainerExtActionDescriptor() :
			base("TelbezoVarContainerExtAction", "TELBEZO Var Container Ext Action", "", Categories.Misc, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				new TelbezoVarContainerExtAction_AttributeFieldDescriptor(),
			};
		}
	}

	/*************************
	 * Begin Field Descriptor
	 ***************************/
	internal class TelbezoVarContainerExtAction_AttributeFieldDescriptor : FieldDescriptor<TelbezoExtActionValueBase, TelbezoVarContainerExtAction>
	{
		public TelbezoVarContainerExtAction_AttributeFieldDescriptor() : base("Attribute", "Attribute", "") { }

		public override TelbezoExtActionValueBase GetValue(TelbezoVarContainerExtAction parent) { return parent.Attribute; }
		public override void SetValue(TelbezoVarContainerExtAction parent, TelbezoExtActionValueBase value) { parent.Attribute = value; }
	}
	#endregion
}
