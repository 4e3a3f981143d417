using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.IO;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
/// <summary>
/// Single multicast path for domain rules
/// </summary>
/// <seealso cref="Ixnedex.Host.MessageFramework.ICustomType" />
/// <seealso cref="System.ICloneable" />
public class DomainRulesMulticastPath : PackableNotifyBase, ICustomType, ICloneable, IEquatable<DomainRulesMulticastPath>
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="DomainRulesMulticastPath"/> class.
    /// </summary>
    public DomainRulesMulticastPath()
    {
        pathOffset = 0x0000;
        // The list allows at most 8 rules; the -1 minimum is passed as given to the list.
        rules = new BoundedList<OltRuleEntry>(-1, 8);
    }

    /// <summary>
    /// Initialize to the given values
    /// </summary>
    /// <param name="pathOffset">Path offset within the link's list of multicast paths</param>
    /// <param name="rules">Rules for this multicast path</param>
    /// <exception cref="ArgumentNullException">Expected rules to not be null</exception>
    /// <exception cref="ArgumentOutOfRangeException">Expected rules to not contain more than 8</exception>
    public DomainRulesMulticastPath(UInt16 pathOffset, IEnumerable<OltRuleEntry> rules) : this()
    {
        PathOffset = pathOffset;
        // AddRange can throw once the number of rules passes the limit of 8.
        Rules.AddRange(rules);
    }

    /// <summary>
    /// Initialize to the given values
    /// </summary>
    /// <param name="pathOffset">Path offset within the link's list of multicast paths</param>
    /// <param name="rules">Rules for this multicast path</param>
    /// <exception cref="ArgumentNullException">Expected rules to not be null</exception>
    /// <exception cref="ArgumentOutOfRangeException">Expected rules to not contain more than 8</exception>
    public DomainRulesMulticastPath(UInt16 pathOffset, params OltRuleEntry[] rules) : this()
    {
        PathOffset = pathOffset;
        Rules.AddRange(rules);
    }

    #endregion





    #region Fields

    #endregion

    #region Properties





    #region PathOffset

    private UInt16 pathOffset;
    /// <summary>
    /// Path offset within the link's list of multicast paths
    /// </summary>
    public UInt16 PathOffset
    {
        get
        { return pathOffset; }
        set
        {
            if (value == this.PathOffset)
            { return; }

            pathOffset = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PathOffset"));
        }
    }

    #endregion

    #region RulesCount

    /// <summary>
    /// Number of elements in Rules
    /// </summary>
    public Byte RulesCount
    {
        // The count comes from the rules list, so it is never stored separately and cannot
        // disagree with it; the cap of 8 means the byte cast cannot overflow.
        get
        { return (Byte)this.Rules.Count; }
    }

    #endregion



    #region Rules

    private BoundedList<OltRuleEntry> rules;
    /// <summary>
    /// Rules for this multicast path
    /// </summary>
    /// <exception cref="FieldSizeException">Minimum and Maximum bounds do not contain <see cref="Collection{T}.Count"/></exception>
    /// <exception cref="ArgumentException">MinimumEntries and MaximumEntries must match current value</exception>
    /// <exception cref="ArgumentNullException">value is null</exception>
    public BoundedList<OltRuleEntry> Rules
    {
        get
        { return rules; }
        set
        {
            if (value == this.Rules)
            { return; }
            if (value == null)
            { throw new ArgumentNullException(); }

            // Only a list with matching bounds is accepted, so the cap of 8 cannot be bypassed by
            // replacing the list.
            if (value.MinimumEntries != rules.MinimumEntries || value.MaximumEntries != rules.MaximumEntries)
            { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }

            rules = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Rules"));
        }
    }

    #endregion




    #endregion

    #region Methods





    #region IPackable

    #region Clone

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    public DomainRulesMulticastPath Clone()
    {
        DomainRulesMulticastPath Result = new DomainRulesMulticastPath();
        Result.PathOffset = PathOffset;
        Result.Rules = Rules.Clone();
        return Result;
    }

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    [ImplementedImplicitly]
    object System.ICloneable.Clone()
    {
        return Clone();
    }

    #endregion

    #region Equals

    /// <summary>
    /// Check to see if this object is equal to an instance of the same object
    /// </summary>
    /// <param name="other">Other object</param>
    /// <returns>True if the objects are equal</returns>
    public bool Equals(DomainRulesMulticastPath other)
    {
        if (other == null)
        { return false; }
        else if (!this.PathOffset.Equals(other.PathOffset))
        { return false; }
        else if (!this.Rules.EntriesEqual(other.Rules))
        { return false; }
        return true;
    }

    #endregion

    #region Pack

    /// <summary>
    /// Pack this object into the provided binary stream
    /// </summary>
    /// <param name="writer">Binary stream to pack this object into</param>
    public override void Pack(BinaryWriter writer)
    {
        // The layout is a 2-byte offset, a 1-byte count, then each rule. BinaryWriter writes the
        // offset little-endian.
        writer.Write((UInt16)this.PathOffset);
        writer.Write((Byte)this.RulesCount);
        for (Int32 ii = 0; ii < Rules.Count; ii++)
        {
            this.Rules[ii].Pack(writer);
        }
    }

    #endregion

    #region GetByteLength

    /// <summary>
    /// Get the length in bytes of this field's value
    /// </summary>
    /// <returns></returns>
    public int GetByteLength()
    {
        Int32 ByteLength = 0;
        // Example: two fixed bytes for the offset plus one byte for the count; with no rules the
        // total is 3 bytes.
        ByteLength = ByteLength + 2;

        ByteLength++;

        for (Int32 ii = 0; ii < Rules.Count; ii++)
        { ByteLength = ByteLength + Rules[ii].GetByteLength(); }

        return ByteLength;
    }

    #endregion

    #region Unpack

    /// <summary>
    /// Unpack this object from the provided binary stream
    /// </summary>
    /// <param name="reader">Binary stream</param>
    /// <exception cref="MessageUnpackException">An exception occurred unpacking this object</exception>
    public override void Unpack(BinaryReader reader)
    {
        try { this.PathOffset = reader.ReadUInt16(); }
        catch (Exception)
        { throw new MessageUnpackException("PathOffset"); }

        // This local shadows the property and holds the count read from the wire.
        Byte RulesCount = 0;

        try { RulesCount = (Byte)reader.ReadByte(); }
        catch (Exception)
        { throw new MessageUnpackException("RulesCount"); }

        try
        {
            // Old rules are cleared first so that unpacking into a reused object does not append
            // to them.
            this.Rules.Clear();
            // A count above 8 from the wire will fail when Add exceeds the list bound.
            while (this.Rules.Count < RulesCount)
            {
                OltRuleEntry Item = new OltRuleEntry();
                Item.Unpack(reader);
                this.Rules.Add(Item);
            }
        }
        catch (MessageUnpackException e)
        { throw new MessageUnpackException("Rules", e.FailurePath); }
    }

    #endregion

    #endregion





    #endregion
}

#region FieldDescriptors

/// <summary>
/// Descriptor for the DomainRulesMulticastPath.PathOffset field
/// </summary>
internal class DomainRulesMulticastPath_PathOffsetFieldDescriptor : FieldDescriptor<UInt16, DomainRulesMulticastPath>
{
    public DomainRulesMulticastPath_PathOffsetFieldDescriptor() : base("PathOffset", "Path Offset", "Path offset within the link's list of multicast paths")
    { }

    #region Attributes

    #endregion

    #region Methods

    #region GetValue

    public override UInt16 GetValue(DomainRulesMulticastPath parent)
    {
        return parent.PathOffset;
    }

    #endregion

    #region SetValue

    public override void SetValue(DomainRulesMulticastPath parent, UInt16 value)
    {
        parent.PathOffset = value;
    }

    #endregion

    #endregion
}

/// <summary>
/// Descriptor for the DomainRulesMulticastPath.RulesCount field
/// </summary>
internal class DomainRulesMulticastPath_RulesCountFieldDescriptor : FieldDescriptor<Byte, DomainRulesMulticastPath>
{
    public DomainRulesMulticastPath_RulesCountFieldDescriptor() : base("RulesCount", "Rules Count", "Number of elements in Rules")
    { }

    #region Attributes

    public override bool CanSetValue
    {
        // The count is derived from Rules, so the descriptor marks it read-only.
        get { return false; }
    }

    #endregion

    #region Methods

    #region GetValue

    public override Byte GetValue(DomainRulesMulticastPath parent)
    {
        return parent.RulesCount;
    }

    #endregion

    #endregion
}

/// <summary>
/// Descriptor for DomainRulesMulticastPath
/// </summary>
internal class DomainRulesMulticastPathDescriptor : StructureDescriptor<DomainRulesMulticastPath>
{
    public DomainRulesMulticastPathDescriptor() : base("DomainRulesMulticastPath", "Domain Rules Multicast Path", "A single multicast path to set rules on", Categories.Classification)
    { }

    #region Fields

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
        return new IFieldDescriptor[] {
            new DomainRulesMulticastPath_PathOffsetFieldDescriptor(),
            new DomainRulesMulticastPath_RulesCountFieldDescriptor(),
            new DomainRulesMulticastPath_RulesFieldDescriptor(),
        };
    }

    #endregion
}

#endregion
}
