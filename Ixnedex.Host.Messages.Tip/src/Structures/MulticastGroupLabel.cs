using System;
using System.IO;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
	{
	/// <summary>
	/// A unique multicast group label
	/// </summary>
	[KnownType(typeof(MulticastGroupLabelDescriptor))]
	public sealed class MulticastGroupLabel : PackableBase, ICustomType, IEquatable<MulticastGroupLabel>
		{
		#region Instance Variables and Constructors ***************************
		/// <summary>
		/// Bounded list with a minimum of -1 and a maximum of 32 fields; the setter requires any
		/// new list to carry the same bounds.
		/// </summary>
		private BoundedList<MulticastGroupFieldBase> fields;
		
		/// <summary>
		/// Constructor: create a Officially Unspecified MulticastGroupLabel.
		/// </summary>
		public MulticastGroupLabel()
			{
			// A cap of 32 matches the list info the descriptor reports, so both must change
			// together.
			fields = new BoundedList<MulticastGroupFieldBase>(-1, 32);
			}
			
		/// <summary>
		/// Constructor: create a new MulticastGroupLabel from the provided values.
		/// </summary>
		/// <param name="fields">
		/// The fields for the new MulticastGroupLabel.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if any param is null.</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if any param is out of range: 
		/// fields.Count is out of range</exception>
		public MulticastGroupLabel(IEnumerable<MulticastGroupFieldBase> fields)
			: this()
			{
			// AddRange goes through the bounded list, so more than 32 fields is out of range.
			Fields.AddRange(fields);
			}
			
		#endregion *************************** Instance Variables and Constructors
		#region Public Properties *********************************************
		
		/// <summary>
		/// A list of fields to identify the group
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if value set to null</exception>
		/// <exception cref="System.ArgumentException">
		/// Thrown if set fields with a BoundedList whose MinimumEntries or MaximumEntries differs from the value currently set</exception>
		public BoundedList<MulticastGroupFieldBase> Fields
			{
			get
				{
				return fields;
				}
			set
				{
				//Is the value null?
				if (value == null)
					{
					throw new ArgumentNullException();
					}
				//Are the bounds correct?
				if (value.MinimumEntries != fields.MinimumEntries || value.MaximumEntries != fields.MaximumEntries)
					{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
					}
				//OK.  Nothing exploded.  Go ahead and set it.
				fields = value;
				}
			}

		#endregion ********************************************* Public Properties
	
		#region Public Methods ************************************************


		/// <summary>
		/// Compare MulticastGroupLabel with another.
		/// </summary>
		/// <param name="other">Another MulticastGroupLabel</param>
		/// <returns>true if equal, false if not equal</returns>
		public bool Equals(MulticastGroupLabel other)
			{
			if ((object)other == null)
				return false;
			
			// Only the entries are compared; the label has no other state.
			return
				(
				Fields.EntriesEqual(other.Fields)
				);
			}
		
		/// <summary>
		/// Pack a MulticastGroupLabel into a BinaryWriter.
		/// </summary>
		/// <param name="writer">
		/// The writer to write.</param>
		public override void Pack(BinaryWriter writer)
			{
			//Write out each entry
			for (int i = 0; i < Fields.Count; i++)
				{
				Fields[i].Pack(writer);
				}

				// A byte 255 terminator follows the fields, so even an empty label packs 1 byte;
				// Unpack stops at the End field it produces.
				writer.Write((byte)255);
			// if nothing exploded, we packed a complete MulticastGroupLabel.
			}
		
		/// <summary>
		/// Create a deep copy of this MulticastGroupLabel.
		/// </summary>
		/// <returns>The deep copy</returns>
		public MulticastGroupLabel Clone()
			{
			// The copy gets fresh bounds from its constructor, and the cloned list must carry the
			// same bounds for the setter to accept it.
			MulticastGroupLabel ret = new MulticastGroupLabel();

			// deep copy of Fields
			ret.Fields = this.Fields.Clone();

			return(ret);
			}

		#endregion ************************************************ Public Methods
		#region IHasByteLength Methods ****************************************
		/// <summary>
		/// Get the byte length of this MulticastGroupLabel.
		/// </summary>
		/// <returns>
		/// An int indicating current byte length</returns>
		public int GetByteLength()
			{
			// The fields are summed plus the 1-byte terminator from Pack, so an empty label
			// gives 1.
			int ret = 1;
			for (int i = 0; i < Fields.Count; i++)
				{
				ret += Fields[i].GetByteLength();
				}
			return(ret);
			}
		#endregion *************************************** IHasByteLength Methods

		#region IPackable Methods *********************************************
		/// <summary>
		/// Unpack an object from a BinaryReader.
		/// </summary>
		/// <param name="reader">
		/// The reader from which to unpack.</param>
		public override void Unpack(BinaryReader reader)
			{
			// Cleared first so unpacking into a used label does not append to old fields.
			Fields.Clear();
			
			// Reads until an End field or the end of the stream; a stream without a terminator
			// just stops at its end.
			while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
				MulticastGroupFieldBase unp = MulticastGroupFieldBase.StaticUnpack(reader);
				
				// The End marker is consumed but not added, so a pack and unpack round trip yields
				// the same fields.
				if (unp.Mask == MulticastGroupType.End)
					{
					return;
					}
				else
					{
					// Adding past 32 fields is left to the bounded list to reject.
					Fields.Add(unp);
					}
				}
			}
		#endregion ********************************************* IPackable Methods
		#region ICloneable Methods ********************************************
		/// <summary>
		/// Create a deep copy of this object.
		/// </summary>
		/// <returns>The deep copy</returns>
		object ICloneable.Clone()
			{
			return Clone();
			}
		#endregion ******************************************** ICloneable Methods
		}
		


	/// <summary>
	/// A descriptor object to contain a MulticastGroupLabel and its structure information.
	/// </summary>
	internal sealed class MulticastGroupLabelDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<MulticastGroupLabel>
		{

		#region Public Properties ****************************************
		
		/// <summary>
		/// The short name of type represented by MulticastGroupLabel
		/// </summary>
		public override string ShortName
			{
			get
				{
				return "MulticastGroupLabel";
				}
			}

		/// <summary>
		/// The long name of type represented by MulticastGroupLabel
		/// </summary>
		public override string LongName
			{
			get
				{
				return "Multicast Group Label";
				}
			}
		
		/// <summary>
		/// The description of type represented by MulticastGroupLabel
		/// </summary>
		public override string Description
			{
			get
				{
				return "A unique multicast group label";
				}
			}

		/// <summary>
		/// The category of this structure.
		/// </summary>
		public override ICategory Category
			{
			get
				{
				return Categories.Igmp;
				}
			}

		/// <summary>
		/// The length info for this structure.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
			{
			get
				{
				return null;
				}
			}
		#endregion ************************************ Public Properties
		#region Public Methods *******************************************
		/// <summary>
		/// Gets a list of all the fields in MulticastGroupLabel, as FieldDescriptors.
		/// </summary>
		/// <returns>
		/// A list of each field in MulticastGroupLabel.</returns>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
			{
			IList<IFieldDescriptor> ret = new IFieldDescriptor[]
				{
					new FieldsFieldDescriptor(),
				};
			
			return ret;
			}
		#endregion ******************************************** Public Methods

		#region Other Class : FieldsFieldDescriptor ***************************		
		/// <summary>
		/// FieldsFieldDescriptor.
		/// </summary>
		private class FieldsFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<BoundedList<MulticastGroupFieldBase>>
			{
			#region Public Properties **************************************
			/// <summary>
			/// The short name of this field.
			/// </summary>
			public override string ShortName
				{
				get
					{
					return "Fields";
					}
				}
			
			/// <summary>
			/// The long name of this field.
			/// </summary>
			public override string LongName
				{
				get
					{
					return "Fields";
					}
				}
			
			/// <summary>
			/// The description of this field.
			/// </summary>
			public override string Description
				{
				get
					{
					return "A list of fields to identify the group";
					}
				}

			#endregion ************************************** Public Properties
			#region Public Methods *****************************************
			/// <summary>
			/// Gets the list info for this BoundedList field.
			/// </summary>
			/// <remarks>
			/// List will have no value listed here.</remarks>
			/// <returns>
			/// A IListFieldInfo with this value's list information.</returns>
			public override IListFieldInfo GetListInfo()
				{
				// Reports the same 32-entry cap as the constructor and MulticastGroupType.End as
				// the list terminator.
				return new ListFieldInfo<MulticastGroupFieldBase>(null, 32, null, MulticastGroupType.End);
				}
			
			/// <summary>
			/// Gets the value of this field from enclosing group.
			/// </summary>
			/// <param name="parent">
			/// The parent group to retrieve it from.</param>
			/// <returns>
			/// The value of this field.</returns>
			public override BoundedList<MulticastGroupFieldBase> GetValue(object parent)
				{
				if (parent == null)
					{
					throw new ArgumentNullException("parent");
					}
					
				if (parent != null && typeof(MulticastGroupLabel).IsAssignableFrom(parent.GetType()))
					{
					MulticastGroupLabel real = (MulticastGroupLabel)parent;
					return real.Fields;
					}
				else
					{
					throw new ArgumentException("parent was not of correct type for this field");
					}
				}
			
			/// <summary>
			/// Sets the value of this field in enclosing group
			/// </summary>
			/// <param name="parent">
			/// The parent group to set it in.</param>
			/// <param name="value">
			/// The new value for the field.</param>
			public override void SetValue(object parent, BoundedList<MulticastGroupFieldBase> value)
				{
				if (parent == null)
					{
					throw new ArgumentNullException("parent");
					}
					
				if (parent != null && typeof(MulticastGroupLabel).IsAssignableFrom(parent.GetType()))
					{
					MulticastGroupLabel real = (MulticastGroupLabel)parent;
					// The Fields setter still rejects null and lists with other bounds.
					real.Fields = value;
					}
				else
					{
					throw new ArgumentException("parent was not of correct type for this field");
					}
				}
			
			#endregion ************************************** Public Methods
			}
			#endregion ********************** Other Class : FieldsFieldDescriptor	
		}

	}
