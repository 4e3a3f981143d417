using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Utility;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region The structure class declaration

	/// <summary>
	/// <para>Uniquely identifies a statistic in the group 'IgmpGlobal'</para>
	/// </summary>
	public sealed class StatElemIgmpGlobal: StatElemBase, IEquatable<StatElemIgmpGlobal>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public StatElemIgmpGlobal()
			:base()
		{
			// None is the element until a caller or Unpack sets one.
			element = StatIgmpGlobal.None;
			// This writes the base property directly because the overridden Group setter below
			// never stores anything. It only rejects values other than IgmpGlobal.
			base.Group = StatGroup.IgmpGlobal;
		}

		/// <summary>
		/// Convenience constructor that sets all (non-static) properties.
		/// </summary>
		public StatElemIgmpGlobal(StatIgmpGlobal element)
			: this()
		{
			Element = element;
		}

    /// <summary>
    /// Backing field for Element. Pack, GetIdAsByte and Equals all read it.
    /// </summary>
    private StatIgmpGlobal element;
    /// <summary>
    /// <para>Statistic element</para>
    /// </summary>
    public StatIgmpGlobal Element
    {
      get { return element; }
      set
      {
        element = value;
      }
    }


    #region Classifier

		/// <summary>
		/// The enum classifier field for IgmpGlobal
    /// <para>The packed version of this value is suppressed for Setters</para>
		/// </summary>
    public override StatGroup Group
    {
      get { return base.Group; }
      // This setter never changes state. Assigning IgmpGlobal is a no-op so that generic code
      // writing the classifier still works, and any other group throws.
      set
      {
        if(value != StatGroup.IgmpGlobal)
        {
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from IgmpGlobal");
        }
      }
    }

		#endregion //Classifier

		#region Equals

		/// <summary>
		/// Tests for class equality
		/// </summary>
		/// <param name="other">Object to compare to</param>
		/// <returns>True if all the field values are equal</returns>
		public bool Equals(StatElemIgmpGlobal other)
		{
			if (other == null)
			{
				return false;
			}

      // Base fields are compared first, then the element. Two instances with the same element are
      // equal whatever their reference.
      return base.Equals(other) && Element.Equals(other.Element);
		}

		/// <summary>
		/// Tests for custom-type equality
		/// </summary>
		/// <param name="other">Object to compare to</param>
		/// <returns>True if all the field values are equal</returns>
		public override bool Equals(StatElemBase other)
		{
			// Only another StatElemIgmpGlobal can be equal. Any other StatElemBase subclass gives
			// false, not an exception.
			return other != null && typeof(StatElemIgmpGlobal).IsAssignableFrom(other.GetType()) && Equals((StatElemIgmpGlobal)other);
		}
		#endregion

		#region Pack & Unpack
		/// <summary>
		/// Serializes the structure to the current position in the passed in writer.
		/// </summary>
		/// <param name="writer">The endian correct writer to pack our structure to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Pack the base fields (if any)
			base.Pack(writer);

			// This must come after base.Pack, in the same order UnpackClassifiedFields reads it.
			// The cast keeps only the low byte of the enum value.
			writer.Write((byte)Element);
		}
    #endregion
		#region Clone
		/// <summary>
		/// Returns a copy of the current object
		/// </summary>
		/// <returns>Copy of the current object</returns>
		public StatElemIgmpGlobal CloneSpecific()
		{
			// The default constructor sets Group, so only Element has to be copied.
			StatElemIgmpGlobal clone = new StatElemIgmpGlobal();
			clone.Element = Element;

			return clone;
		}
		#endregion //Clone
		#region Length

		/// <summary>
		/// A helper method to compute the un-checksummed length of the base structure (not including base classes)
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// Must match the one byte written in Pack. For example, base length plus 1 gives the
			// packed size.
			int length = 0;

			// Element - StatIgmpGlobal, 1 byte
			length += 1;

			return length;
		}

		#endregion //Length

		#region Unpack Fields

		/// <summary>
		/// <para>Set all our fields by reading them from the passed in binary stream</para>
		/// </summary>
		/// <param name="reader">An endian correct binary reader</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Any byte 0–255 is accepted. Values with no named StatIgmpGlobal member still produce
			// an instance and are not rejected.
			Element = (StatIgmpGlobal)reader.ReadByte();
		}

    #endregion //Unpack Fields

    #region IStat interface implementation

    public override object Clone()
    {
      return CloneSpecific();
    }

    public override byte GetIdAsByte()
    {
      // Gives the same byte that Pack writes for the element.
      return ((byte)Element);
    }

    public override void SetStatId(byte id)
    {
      // Like Unpack, this casts without range checks, so an unknown id becomes an undefined enum
      // value.
      Element = (StatIgmpGlobal)id;
    }

    #endregion //IStat interface implementation
	}
  #endregion

  #region Descriptor

    /// <summary>
    /// Display metadata for StatElemIgmpGlobal, which has a single one-byte element field.
    /// </summary>
    internal sealed class StatElemIgmpGlobalDescriptor : StructureDescriptor<StatElemIgmpGlobal>
  {
    /// <summary>
    /// A short name for the structure
    /// </summary>
    public override string ShortName
    {
      get { return "StatElemIgmpGlobal"; }
    }

    /// <summary>
    /// A long name for the structure
    /// </summary>
    public override string LongName
    {
      get { return "Stat Elem IGMP Global"; }
    }

    /// <summary>
    /// A description of the structure
    /// </summary>
    public override string Description
    {
      get { return @"Uniquely identifies a statistic in the group 'IgmpGlobal'"; }
    }

    /// <summary>
    /// The structure's category
    /// </summary>
    public override ICategory Category
    {
      get { return Categories.Statistics; }
    }


    /// <summary>
    /// Null means no length field; the size is fixed by the packed fields.
    /// </summary>
    public override ILengthFieldInfo LengthFieldInfo
    {
      get { return null; }
    }

    /// <summary>
    /// Retrieve all the fields
    /// </summary>
    /// <returns>List of the field descriptors</returns>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // A single field is listed. It must stay in step with the fields that Pack writes.
      return new IFieldDescriptor[]
				{
					new ElementFieldDescriptor(),
        
        
				};
    }


		#region Field Descriptors

		#region Fields

		#region Element

		private class ElementFieldDescriptor : FieldDescriptor<StatIgmpGlobal>
		{
			public override string ShortName
			{ get { return "Element"; } }
			public override string LongName
			{ get { return "Element"; } }
			public override string Description
      { get { return @"Statistic element"; } }

			/// <summary>
			/// Throws ArgumentNullException for null, and ArgumentException for any parent that is
			/// not a StatElemIgmpGlobal.
			/// </summary>
			public override StatIgmpGlobal GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(StatElemIgmpGlobal).IsAssignableFrom(parent.GetType()))
				{
					return ((StatElemIgmpGlobal)parent).Element;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Same parent checks as GetValue. The value is stored without checking that it is in
			/// range.
			/// </summary>
			public override void SetValue(object parent, StatIgmpGlobal value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(StatElemIgmpGlobal).IsAssignableFrom(parent.GetType()))
				{
					((StatElemIgmpGlobal)parent).Element = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		#endregion //Element

		#endregion

		#endregion

	}
	
	#endregion //Descriptor

}
