using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{

/// <summary>
/// A multicast path ID followed by up to 8 downstream classification rules, preceded on the wire by
/// a one-byte rule count.
/// </summary>
public class DomainLegacyMulticastPath : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DomainLegacyMulticastPath>
{
    private ushort pathId;
    private BoundedList<OltRuleEntry> rules;
    
    /// <summary>
    /// Creates a new instance of type DomainLegacyMulticastPath.
    /// </summary>
    public DomainLegacyMulticastPath()
    {
        this.pathId = 0;
        // No lower bound and at most 8 rules; the Rules setter only accepts lists with these same
        // bounds.
        this.rules = new BoundedList<OltRuleEntry>(-1, 8);
    }
    
    /// <summary>
    /// Creates a new instance of type DomainLegacyMulticastPath.
    /// </summary>
    /// <param name="pathId">Initial for PathId</param>
    /// <param name="rules">Initial for Rules</param>
    public DomainLegacyMulticastPath(ushort pathId, IEnumerable<OltRuleEntry> rules) : this()
    {
        this.PathId = pathId;
        // The rules are appended to the empty list created by this(), so the 8-rule bound applies
        // to them too.
        this.Rules.AddRange(rules);
    }
    
    /// <summary>
    /// Creates a new instance of type DomainLegacyMulticastPath.
    /// </summary>
    /// <param name="pathId">Initial for PathId</param>
    /// <param name="rules">Initial for Rules</param>
    public DomainLegacyMulticastPath(ushort pathId, params OltRuleEntry[] rules) : this()
    {
        this.PathId = pathId;
        this.Rules.AddRange(rules);
    }
    
    /// <summary>
    /// Gets and sets PathId.
    /// </summary>
    public ushort PathId
    {
        get { return this.pathId; }
        set 
        {
            if (value == this.PathId) return;
            
            this.pathId = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("PathId"));
        }
    }
    
    /// <summary>
    /// Gets RulesCount.
    /// </summary>
    public byte RulesCount
    {
        // The cast to byte is lossless, because the list cannot hold more than 8 entries.
        get { return (byte)Rules.Count; }
    }
    
    /// <summary>
    /// Gets and sets Rules.
    /// </summary>
    /// <exception cref="System.ArgumentNullException">If an attempt to set Rules to null is made</exception>
    /// <exception cref="System.ArgumentException">If MinimumEntries and MaximumEntries don&#39;t match with the curren value</exception>
    public BoundedList<OltRuleEntry> Rules
    {
        get { return this.rules; }
        set 
        {
            if (value == this.Rules) return;
            
            if (value == null) throw new ArgumentNullException();
            
            // Requiring the same bounds stops a replacement list from getting around the 8-rule
            // limit.
            if (value.MinimumEntries != this.rules.MinimumEntries || value.MaximumEntries != this.rules.MaximumEntries) 
            {
                throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
            }
            
            this.rules = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
        }
    }
    
    #region IEquatable<DomainLegacyMulticastPath> Members
    
    /// <summary>
    /// Determines of the specified instance is equal to the current instance.
    /// </summary>
    /// <remarks>
    /// This simply does a comparison of the values in the two instances, regardless of whether the two actually are the same instance.
    /// </remarks>
    /// <param name="other">Another instance to compare with the current one</param>
    /// <returns>True if the instance is equal to this one, false otherwise.</returns>
    public bool Equals(DomainLegacyMulticastPath other)
    {
        if (other == null) return false;
        
        // Rules are compared entry by entry, so two separate lists with equal entries compare
        // equal.
        return this.PathId.Equals(other.PathId) && this.Rules.EntriesEqual(other.Rules);
    }
    
    #endregion
    
    /// <summary>
    /// Packs the instance into a BinaryWriter
    /// </summary>
    /// <param name="writer">The BinaryWriter to pack into</param>
    public override void Pack(BinaryWriter writer)
    {
        writer.Write(this.PathId);
        
        // The count goes before the rules so Unpack knows how many to read.
        writer.Write(this.RulesCount);
        
        for (int i = 0; i < Rules.Count; ++i)
        {
            this.Rules[i].Pack(writer);
        }
    }
    
    /// <summary>
    /// Creates a clone of the current instance.
    /// </summary>
    /// <remarks>
    /// This operation performs a deep copy, so the cloned instance may be freely modified without regard to the original instance
    /// </remarks>
    /// <returns>The cloned instance of the current type.</returns>
    public DomainLegacyMulticastPath Clone()
    {
        DomainLegacyMulticastPath clone = new DomainLegacyMulticastPath();
        clone.PathId = this.PathId;
        // Bounds are carried over by the clone, which is why the Rules setter accepts it.
        clone.Rules = this.Rules.Clone();
        return clone;
    }
    
    /// <summary>
    /// Gets the byte length of the structure
    /// </summary>
    /// <returns>The byte length of the structure</returns>
    public int GetByteLength()
    {
        int length = 0;
        // The 2 is the ushort PathId and the 1 is the RulesCount byte. For example, 3 rules of 10
        // bytes each give 2 + 1 + 30 = 33.
        length += 2;
        length += 1;
        for (int i = 0; i < Rules.Count; ++i) length += ((IHasByteLength)Rules[i]).GetByteLength(); // Downstream classification rules
        return length;
    }
    
    /// <summary>
    /// Unpacks the data into the structure
    /// </summary>
    /// <param name="reader">The BinaryReader to unpack from</param>
    public override void Unpack(BinaryReader reader)
    {
        try { this.PathId = reader.ReadUInt16(); }
        catch (Exception e) { throw new MessageUnpackException("PathId"); }
        
        byte rulesCount = 0;
        
        try { rulesCount = reader.ReadByte(); }
        catch (Exception e) { throw new MessageUnpackException("RulesCount"); }
        
        try
        {
            // The old rules are cleared first so the result holds only what was read; a failure
            // partway through leaves a partial list.
            Rules.Clear();
            // A count above 8 read from the stream runs into the list's bound inside this loop.
            while (Rules.Count < rulesCount)
            {
                OltRuleEntry element = new OltRuleEntry();
                element.Unpack(reader);
                Rules.Add(element);
            }
        }
        catch (MessageUnpackException e) { throw new MessageUnpackException("Rules", e.FailurePath); }
    }
    
    object ICloneable.Clone()
    {
        return this.Clone();
    }
}

/// <summary>
/// A multicast path plus the configuration that goes with it
/// </summary>
internal class DomainLegacyMulticastPathDescriptor : StructureDescriptor<DomainLegacyMulticastPath>
{
    public DomainLegacyMulticastPathDescriptor() : base("DomainLegacyMulticastPath", "Domain Legacy Multicast Path", "A multicast path plus the configuration that goes with it", Categories.Domain, null) { }
    
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
        return new IFieldDescriptor[] {
            new DomainLegacyMulticastPath_PathIdFieldDescriptor(),
            new DomainLegacyMulticastPath_RulesCountFieldDescriptor(),
            new DomainLegacyMulticastPath_RulesFieldDescriptor()
        };
    }
}

internal class DomainLegacyMulticastPath_PathIdFieldDescriptor : FieldDescriptor<ushort, DomainLegacyMulticastPath>
{
    public DomainLegacyMulticastPath_PathIdFieldDescriptor() : base("PathId", "Path ID", "The path ID") { }
    
    public override ushort GetValue(DomainLegacyMulticastPath parent)
    {
        return parent.PathId;
    }
    
    public override void SetValue(DomainLegacyMulticastPath parent, ushort value)
    {
        parent.PathId = value;
    }
}

internal class DomainLegacyMulticastPath_RulesCountFieldDescriptor : FieldDescriptor<byte, DomainLegacyMulticastPath>
{
    public DomainLegacyMulticastPath_RulesCountFieldDescriptor() : base("RulesCount", "Rules Count", "Number of elements in Rules") { }
    
    public override bool CanSetValue
    {
        get { return false; }
    }
    
    public override byte GetValue(DomainLegacyMulticastPath parent)
    {
        return parent.RulesCount;
    }
}

/// <summary>
/// Downstream classification rules
/// </summary>
internal class DomainLegacyMulticastPath_RulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>, DomainLegacyMulticastPath>
{
    public DomainLegacyMulticastPath_RulesFieldDescriptor() : base("Rules", "Rules", "Downstream classification rules") { }
    
    public override IListFieldInfo GetListInfo()
    {
        // The 8 matches the maximum given to the list in the constructor; RulesCount is named as
        // the field that gives the length.
        return new ListFieldInfo<OltRuleEntry>(null, 8, new DomainLegacyMulticastPath_RulesCountFieldDescriptor(), null);
    }
    
    public override BoundedList<OltRuleEntry> GetValue(DomainLegacyMulticastPath parent)
    {
        return parent.Rules;
    }
    
    public override void SetValue(DomainLegacyMulticastPath parent, BoundedList<OltRuleEntry> value)
    {
        parent.Rules = value;
    }
}}
