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
	/// Index
	/// </summary>
	public class LorretorFileIndex : LorretorFileBase, IEquatable<LorretorFileIndex>
	{
		/// <summary>
		/// Sixteen-bit index, always written as two bytes.
		/// </summary>
		private UInt16 index;

		#region Ctors and Dtor

		/// <summary>
		/// Initializes a new instance of the <see cref="LorretorFileIndex"/> class with default values
		/// </summary>
		public LorretorFileIndex()
		{

			this.index = 0;

			// Sets the classifier directly on the base because the override below only validates
			// and never stores.
			base.FileOp = LorretorFileOp.Index;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="LorretorFileIndex" /> class with the given values.
		/// </summary>
		/// <param name="index">The index.</param>
		public LorretorFileIndex(UInt16 index)
			:this()
		{
			// Routed through the property so a non-zero index raises a change notification.
			this.Index = index;

		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the Index.
		/// </summary>
		/// <value>The Index.</value>
		/// <remarks></remarks>
		public UInt16 Index
		{
			get { return this.index; }
			set
			{
				// Assigning the current index again raises no notification.
				if (value == this.Index) return;
				this.index = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Index"));
			}
		}
		#endregion

		#region Property Overrides

		/// <summary>
		/// Index
		/// </summary>
		/// <exception cref="MessageFrameworkOperationException">Cannot change value.</exception>
		/// <remarks></remarks>
		public override LorretorFileOp FileOp
		{
			get
			{
				return base.FileOp;
			}
			set
			{
				// The setter stores nothing: the same op is ignored and any other op throws,
				// keeping this type tied to Index.
				if (value != LorretorFileOp.Index) throw new MessageFrameworkOperationException("Classifier value cannot be changed from Index");
			}
		}
		#endregion

		#region IEquatable<LorretorFileIndex> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:LorretorFileIndex"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:LorretorFileIndex"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:LorretorFileIndex"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public Boolean Equals(LorretorFileIndex other)
		{
			if (other == null) return false;
			return
				base.Equals(other) &&
				this.Index.Equals(other.Index);
		}
		#endregion

		#region IEquatable<LorretorFileBase> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:LorretorFileBase"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:LorretorFileBase"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:LorretorFileBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(LorretorFileBase other)
		{
			if (other == null) return false;
			// Subclasses of LorretorFileIndex can compare equal; any other LorretorFileBase derivative never
			// does.
			if (!typeof(LorretorFileIndex).IsAssignableFrom(other.GetType())) return false;
			return this.Equals((LorretorFileIndex)other);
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
			// The index is mandatory and always follows the base fields in BinaryWriter's
			// little-endian order.
			writer.Write(this.Index);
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
		public LorretorFileIndex CloneSpecific()
		{
			LorretorFileIndex val = new LorretorFileIndex();

			val.Index = this.Index;

			return val;

		}
		#endregion

		protected override int GetSpecificByteLength()
		{
			int length = 0;

			 // Always two bytes for the UInt16, whatever its value.
			 length += 2;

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
				// A stream shorter than two bytes here is reported as a failure at "Index".
				this.Index = reader.ReadUInt16();
			}
			catch (Exception) { throw new MessageUnpackException("Index"); }

		}
		#endregion
		#region ICloneable Members
		public override object Clone() { return this.CloneSpecific(); }
		#endregion


	}

	#region LorretorFileIndexDescriptor
	/*************************
	 * Begin Descriptor
	 ***************************/
	internal class LorretorFileIndexDescriptor : StructureDescriptor<LorretorFileIndex>
	{
		public LorretorFileIndexDescriptor() :
			base("LorretorFileIndex", "LORRETOR File Index", "", Categories.Misc, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				new LorretorFileIndex_IndexFieldDescriptor(),
			};
		}
	}

	/*************************
	 * Begin Field Descriptor
	 ***************************/
	internal class LorretorFileIndex_IndexFieldDescriptor : FieldDescriptor<UInt16, LorretorFileIndex>
	{
		public LorretorFileIndex_IndexFieldDescriptor() : base("Index", "Index", "") { }

		public override UInt16 GetValue(LorretorFileIndex parent) { return parent.Index; }
		public override void SetValue(LorretorFileIndex parent, UInt16 value) { parent.Index = value; }
	}
	#endregion
}
