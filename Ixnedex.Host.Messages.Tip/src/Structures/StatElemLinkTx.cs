using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Utility;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region The structure class declaration

	/// <summary>
	/// <para>Uniquely identifies a statistic in the group 'LinkTx'</para>
	/// </summary>
	public sealed class StatElemLinkTx: StatElemBase, IEquatable<StatElemLinkTx>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public StatElemLinkTx()
			:base()
		{
			// None is the element until a caller or Unpack sets one.
			element = StatLinkTx.None;
			// This writes the base property directly because the overridden Group setter never
			// stores. It only rejects values other than LinkTx.
			base.Group = StatGroup.LinkTx;
		}

		/// <summary>
		/// Convenience constructor that sets all (non-static) properties.
		/// </summary>
		public StatElemLinkTx(StatLinkTx element)
			: this()
		{
			Element = element;
		}

    /// <summary>
    /// Backing field for Element. Pack, GetIdAsByte and Equals all read it.
    /// </summary>
    private StatLinkTx element;
    /// <summary>
    /// <para>Statistic element</para>
    /// </summary>
    public StatLinkTx Element
    {
      get { return element; }
      set
      {
        element = value;
      }
    }


    #region Classifier

		/// <summary>
		/// The enum classifier field for LinkTx
    /// <para>The packed version of this value is suppressed for Setters</para>
		/// </summary>
    public override StatGroup Group
    {
      get { return base.Group; }
      // This setter never changes state. Assigning LinkTx is a no-op, and any other group throws.
      set
      {
        if(value != StatGroup.LinkTx)
        {
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from LinkTx");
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
		public bool Equals(StatElemLinkTx other)
		{
			if (other == null)
			{
				return false;
			}

      // Base fields are compared first, then the element.
      return base.Equals(other) && Element.Equals(other.Element);
		}

		/// <summary>
		/// Tests for custom-type equality
		/// </summary>
		/// <param name="other">Object to compare to</param>
		/// <returns>True if all the field values are equal</returns>
		public override bool Equals(StatElemBase other)
		{
			// Only another StatElemLinkTx can be equal. Other StatElemBase subclasses give false.
			return other != null && typeof(StatElemLinkTx).IsAssignableFrom(other.GetType()) && Equals((StatElemLinkTx)other);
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

			// This must follow base.Pack, in the order UnpackClassifiedFields reads it. Only the
			// low byte of the enum value is written.
			writer.Write((byte)Element);
		}
    #endregion
		#region Clone
		/// <summary>
		/// Returns a copy of the current object
		/// </summary>
		/// <returns>Copy of the current object</returns>
		public StatElemLinkTx CloneSpecific()
		{
			// The default constructor already sets Group, so only Element is copied.
			StatElemLinkTx clone = new StatElemLinkTx();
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
			// Must match the single byte written in Pack.
			int length = 0;

			// Element - StatLinkTx, 1 byte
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
			// Any byte is accepted. Values with no named StatLinkTx member are kept as they are.
			Element = (StatLinkTx)reader.ReadByte();
		}

    #endregion //Unpack Fields

    #region IStat interface implementation

    public override object Clone()
    {
      return CloneSpecific();
    }

    public override byte GetIdAsByte()
    {
      // The same byte that Pack writes.
      return ((byte)Element);
    }

    public override void SetStatId(byte id)
    {
      // Casts without range checks, so an unknown id yields an undefined enum value.
      Element = (StatLinkTx)id;
    }

    #endregion //IStat interface implementation
	}
  #endregion

  #region Descriptor

    /// <summary>
    /// Display metadata for StatElemLinkTx, which has a single one-byte element field.
    /// </summary>
    internal sealed class StatElemLinkTxDescriptor : StructureDescriptor<StatElemLinkTx>
  {
    /// <summary>
    /// A short name for the structure
    /// </summary>
    public override string ShortName
    {
      get { return "StatElemLinkTx"; }
    }

    /// <summary>
    /// A long name for the structure
    /// </summary>
    public override string LongName
    {
      get { return "Stat Elem Link Tx"; }
    }

    /// <summary>
    /// A description of the structure
    /// </summary>
    public override string Description
    {
      get { return @"Uniquely identifies a statistic in the group 'LinkTx'"; }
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
      // A single field is listed. It must stay in step with what Pack writes.
      return new IFieldDescriptor[]
				{
					new ElementFieldDescriptor(),
        
        
				};
    }


		#region Field Descriptors

		#region Fields

		#region Element

		private class ElementFieldDescriptor : FieldDescriptor<StatLinkTx>
		{
			public override string ShortName
			{ get { return "Element"; } }
			public override string LongName
			{ get { return "Element"; } }
			public override string Description
      { get { return @"Statistic element"; } }

			/// <summary>
			/// Throws ArgumentNullException for null, and ArgumentException for any parent that is
			/// not a StatElemLinkTx.
			/// </summary>
			public override StatLinkTx GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(StatElemLinkTx).IsAssignableFrom(parent.GetType()))
				{
					return ((StatElemLinkTx)parent).Element;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Same parent checks as GetValue. The value is stored without a range check.
			/// </summary>
			public override void SetValue(object parent, StatLinkTx value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(StatElemLinkTx).IsAssignableFrom(parent.GetType()))
				{
					((StatElemLinkTx)parent).Element = value;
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
