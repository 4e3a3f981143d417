using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  ///  AttributeValueNewUpFilterTbl with Leaf = NewUpFilterTbl
  /// </summary>
  /// <remarks> 
  /// The ONU classifier decides how to filter packets to the ONU. It consists of a leaf indicator and one or more of
  ///            the following: destination (port or queue), classification operator (and, not, or), and filters. The
  ///            destination is used by more complicated rules to indicate which port or queue to send packets to on the
  ///            ONU.
  ///        
  /// </remarks>
  public class  TekAttributeValueNewUpFilterTbl : TekAttributeValueBase, IEquatable<TekAttributeValueNewUpFilterTbl>
  {
    /// <summary>
    /// Starts with an empty rule list and the leaf fixed to NewUpFilterTbl, so a freshly built
    /// table packs only the base fields.
    /// </summary>
    public TekAttributeValueNewUpFilterTbl()
    {
      // Later Rules assignments must carry the same MinimumEntries and MaximumEntries as this
      // list, so its bounds fix the bounds for the object's lifetime.
      rules = new BoundedList<TekOnuRule>();

      base.Leaf = TekLeafAttribute.NewUpFilterTbl;

    }

    public TekAttributeValueNewUpFilterTbl(IEnumerable<TekOnuRule> rules)
      : this()
    {
      // Rules run after this() has created the list, so AddRange appends to an empty list; null
      // input fails inside AddRange rather than in the setter.
      Rules.AddRange(rules);

    }

    public TekAttributeValueNewUpFilterTbl(params TekOnuRule[] rules)
      : this()
    {
      Rules.AddRange(rules);

    }

    private BoundedList<TekOnuRule> rules;
    /// <remarks> 
    /// Rules of a filter.
    ///             
    /// </remarks>
    public BoundedList<TekOnuRule> Rules
    {
      get
      {
        return rules;

      }
      set
      {
        // Assigning the current list is a no-op and raises no PropertyChanged event.
        if (ReferenceEquals(value, Rules)) return;
        if (ReferenceEquals(value, null)) throw new ArgumentNullException();
        // Only a list with identical bounds is accepted, so the limits set by the constructor
        // cannot be widened or narrowed by replacing the list.
        if ((value.MinimumEntries != rules.MinimumEntries) || (value.MaximumEntries != rules.MaximumEntries))
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        rules = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
      }
    }

    [SuppressMessage("Microsoft.Security", "CA2119:SealMethodsThatSatisfyPrivateInterfaces", Justification = "Nested class must match upper level")]
    public bool HasRules
    {
      get
      {
        // Rules are present only while widthCache is below 0x80; at 0x80 or above they are left
        // out of packing, byte length, unpacking and equality.
        if (widthCache >= 0x80) return false;
        return true;

      }
    }

    /// <summary>
    /// Leaf indicator (Always: NewUpFilterTbl)
    /// </summary>
    [ReadOnly(true)]
    [Description("Leaf indicator (Always: NewUpFilterTbl)")]
    [DisplayName("Leaf")]
    public override TekLeafAttribute Leaf
    {
      get
      {
        return base.Leaf;

      }
      set
      {
        // The setter never stores anything: assigning NewUpFilterTbl is silently accepted and any
        // other leaf throws, so the leaf stays what the constructor set.
        if (value != TekLeafAttribute.NewUpFilterTbl)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from NewUpFilterTbl");
      }
    }

    #region IEquatable members
    public bool Equals(TekAttributeValueNewUpFilterTbl other)
    {
      if (ReferenceEquals(other, null)) return false;
      // Compares rule contents entry by entry rather than list references, and also requires both
      // sides to agree on whether rules are present.
      return base.Equals(other) && Rules.EntriesEqual(other.Rules) && HasRules == other.HasRules;

    }

    public override bool Equals(TekAttributeValueBase other)
    {
      // Accepts derived types as well, so a subclass instance can compare equal through the base
      // signature.
      return !ReferenceEquals(other, null) && typeof(TekAttributeValueNewUpFilterTbl).IsAssignableFrom(other.GetType()) && Equals((TekAttributeValueNewUpFilterTbl)other);
    }
    #endregion

    #region Packing
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);

      // Rules carry no count or length prefix, so they must be the last field written; a reader
      // can only find their end at the end of the stream.
      if (HasRules)
        // Output any simple (non length prefixed) repeating elements (remaining elements in message)
        for (int repeatIndex0 = 0; repeatIndex0 < Rules.Count; repeatIndex0++)
          Rules[repeatIndex0].Pack(writer);

    }
    #endregion

    #region Cloning
    public TekAttributeValueNewUpFilterTbl CloneSpecific()
    {
      TekAttributeValueNewUpFilterTbl result = new TekAttributeValueNewUpFilterTbl();
      // Only Rules is copied; the clone's leaf comes from its own constructor, so any other base
      // state is not carried over.
      result.Rules = Rules.Clone();

      return result;

    }
    #endregion

    #region ByteLength

    /// <summary>
    /// Must match Pack byte for byte: zero when rules are absent, otherwise the sum of each rule's
    /// own length.
    /// </summary>
    protected override int GetSpecificByteLength()
    {
      int result = 0;

      if (HasRules)
        // Add in byte length of list elements
        for (int repeatIndex0 = 0; repeatIndex0 < Rules.Count; repeatIndex0++)
          result += Rules[repeatIndex0].GetByteLength();

      return result;
    }
    #endregion

    #region Unpacking

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        /* ****************** Start of Rules ****************** */
        if (HasRules)
        {
          // Start of remaining elements (complex or static set)
          Rules.Clear();
          // Reads rules until the stream is exhausted, so any bytes after this structure would be
          // consumed as rules; an empty remainder yields an empty list.
          while (reader.BaseStream.Position < reader.BaseStream.Length)
          {
            TekOnuRule item0 = new TekOnuRule();
            item0.Unpack(reader);
            Rules.Add(item0);
          }
          // End of remaining elements (complex or static set)
        }
        /* ****************** End of Rules ****************** */
      }
      catch (MessageUnpackException ex)
      {
        // Rewraps the failure with this field's name while keeping the inner failure path, so the
        // report shows where inside Rules parsing stopped.
        throw new MessageUnpackException("Rules", ex.FailurePath);
      }

      // Keeps whatever is left after the known fields; after the rule loop this is normally empty,
      // or a partial trailing rule cannot occur because Unpack would have thrown.
      unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));


    }
    #endregion

    #region ICloneable Members

    public override object Clone()
    {
      return CloneSpecific();
    }
    #endregion
  }

  /// <summary>
  /// Structure description for TekAttributeValueNewUpFilterTbl
  /// </summary>
  internal class TekAttributeValueNewUpFilterTblDescriptor : StructureDescriptor<TekAttributeValueNewUpFilterTbl>
  {
    public TekAttributeValueNewUpFilterTblDescriptor()
      : base("TekAttributeValueNewUpFilterTbl", "Tek Attribute Value New Up Filter Tbl", "", Categories.Misc)
    {
    }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[1] { new TekAttributeValueNewUpFilterTbl_RulesFieldDescriptor() };
    }
  }

  /// <summary>
  /// Field description for Rules
  /// </summary>
  /// <remarks>
  /// Rules of a filter.
  ///             
  /// </remarks>
  internal class TekAttributeValueNewUpFilterTbl_RulesFieldDescriptor : FieldDescriptor<BoundedList<TekOnuRule>, TekAttributeValueNewUpFilterTbl>
  {
    public TekAttributeValueNewUpFilterTbl_RulesFieldDescriptor()
      : base("Rules", "Rules", "")
    {
    }

    public override IListFieldInfo GetListInfo()
    {
      // No minimum, maximum or count field is given, since the rule count is implied by the
      // remaining bytes rather than stored.
      return new ListFieldInfo<TekOnuRule>(null, null, null);
    }

    public override BoundedList<TekOnuRule> GetValue(TekAttributeValueNewUpFilterTbl parent)
    {
      return parent.Rules;
    }

    public override void SetValue(TekAttributeValueNewUpFilterTbl parent, BoundedList<TekOnuRule> value)
    {
      parent.Rules = value;
    }

    public override bool GetHasValue(TekAttributeValueNewUpFilterTbl parent)
    {
      // Display tools treat Rules as absent under the same widthCache rule used for packing.
      return parent.HasRules;
    }

  }
}
