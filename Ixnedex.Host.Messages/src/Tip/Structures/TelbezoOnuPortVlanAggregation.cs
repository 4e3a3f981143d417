using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{

/// <summary>
/// N:1 VLAN aggregation settings. The mode is fixed to Aggreation, and the base class packs the
/// header that comes before these fields.
/// </summary>
public class TelbezoOnuPortVlanAggregation : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanAggregation>
{
    private ushort vlanEtherType;
    private Utilities.VlanTag vlanTag;
    private BoundedList<TelbezoOnuPortVlanAggrTable> vlanAggrTable;
    
    /// <summary>
    /// Creates a new instance of type TelbezoOnuPortVlanAggregation.
    /// </summary>
    public TelbezoOnuPortVlanAggregation()
    {
        this.vlanEtherType = 0;
        this.vlanTag = new Utilities.VlanTag();
        // This list is created with no explicit bounds, and the VlanAggrTable setter requires any
        // replacement to match them.
        this.vlanAggrTable = new BoundedList<TelbezoOnuPortVlanAggrTable>();
        
        // The base property is set directly here, because the overridden setter below would accept
        // only the same value and never stores it.
        base.Mode = TelbezoOnuPortVlanMode.Aggreation;
    }
    
    /// <summary>
    /// Creates a new instance of type TelbezoOnuPortVlanAggregation.
    /// </summary>
    /// <param name="vlanEtherType">Initial for VlanEtherType</param>
    /// <param name="vlanTag">Initial for VlanTag</param>
    /// <param name="vlanAggrTable">Initial for VlanAggrTable</param>
    public TelbezoOnuPortVlanAggregation(ushort vlanEtherType, Utilities.VlanTag vlanTag, IEnumerable<TelbezoOnuPortVlanAggrTable> vlanAggrTable) : this()
    {
        this.VlanEtherType = vlanEtherType;
        this.VlanTag = vlanTag;
        this.VlanAggrTable.AddRange(vlanAggrTable);
    }
    
    /// <summary>
    /// Creates a new instance of type TelbezoOnuPortVlanAggregation.
    /// </summary>
    /// <param name="vlanEtherType">Initial for VlanEtherType</param>
    /// <param name="vlanTag">Initial for VlanTag</param>
    /// <param name="vlanAggrTable">Initial for VlanAggrTable</param>
    public TelbezoOnuPortVlanAggregation(ushort vlanEtherType, Utilities.VlanTag vlanTag, params TelbezoOnuPortVlanAggrTable[] vlanAggrTable) : this()
    {
        this.VlanEtherType = vlanEtherType;
        this.VlanTag = vlanTag;
        this.VlanAggrTable.AddRange(vlanAggrTable);
    }
    
    /// <summary>
    /// Gets and sets VlanEtherType.
    /// </summary>
    public ushort VlanEtherType
    {
        get { return this.vlanEtherType; }
        set 
        {
            if (value == this.VlanEtherType) return;
            
            this.vlanEtherType = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("VlanEtherType"));
        }
    }
    
    /// <summary>
    /// Gets and sets VlanTag.
    /// </summary>
    /// <exception cref="System.ArgumentNullException">If an attempt to set VlanTag to null is made</exception>
    public Utilities.VlanTag VlanTag
    {
        get { return this.vlanTag; }
        set 
        {
            if (value == this.VlanTag) return;
            
            if (value == null) throw new ArgumentNullException();
            
            this.vlanTag = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("VlanTag"));
        }
    }
    
    /// <summary>
    /// Gets NumTable.
    /// </summary>
    public ushort NumTable
    {
        // The count is written as a 16-bit field, so it is cast to ushort.
        get { return (ushort)VlanAggrTable.Count; }
    }
    
    /// <summary>
    /// Gets and sets VlanAggrTable.
    /// </summary>
    /// <exception cref="System.ArgumentNullException">If an attempt to set VlanAggrTable to null is made</exception>
    /// <exception cref="System.ArgumentException">If MinimumEntries and MaximumEntries don&#39;t match with the curren value</exception>
    public BoundedList<TelbezoOnuPortVlanAggrTable> VlanAggrTable
    {
        get { return this.vlanAggrTable; }
        set 
        {
            if (value == this.VlanAggrTable) return;
            
            if (value == null) throw new ArgumentNullException();
            
            if (value.MinimumEntries != this.vlanAggrTable.MinimumEntries || value.MaximumEntries != this.vlanAggrTable.MaximumEntries) 
            {
                throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
            }
            
            this.vlanAggrTable = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("VlanAggrTable"));
        }
    }
    
    /// <summary>
    /// Holds an enumerated value indicating which type of VLAN classifier
    /// the instance corresponds to.
    /// </summary>
    public override TelbezoOnuPortVlanMode Mode
    {
        get { return base.Mode; }
        set
        {
            // Setting Aggreation is silently ignored, any other mode throws, and the stored mode
            // never changes.
            if (value != TelbezoOnuPortVlanMode.Aggreation)
                throw new MessageFrameworkOperationException("Classifier value cannot be changed from Aggreation");
        }
    }
    
    #region IEquatable<TelbezoOnuPortVlanAggregation> Members
    
    /// <summary>
    /// Determines of the specified instance is equal to the current instance.
    /// </summary>
    /// <remarks>
    /// This simply does a comparison of the values in the two instances, regardless of whether the two actually are the same instance.
    /// </remarks>
    /// <param name="other">Another instance to compare with the current one</param>
    /// <returns>True if the instance is equal to this one, false otherwise.</returns>
    public bool Equals(TelbezoOnuPortVlanAggregation other)
    {
        if (other == null) return false;
        
        // The base fields are compared first, then the aggregation fields; table entries are
        // compared one by one, not by list reference.
        return base.Equals(other) && this.VlanEtherType.Equals(other.VlanEtherType) && this.VlanTag.Equals(other.VlanTag) && this.VlanAggrTable.EntriesEqual(other.VlanAggrTable);
    }
    
    #endregion
    
    /// <summary>
    /// Determines of the specified instance is equal to the current instance.
    /// </summary>
    /// <remarks>
    /// This simply does a comparison of the values in the two instances, regardless of whether the two actually are the same instance.
    /// </remarks>
    /// <param name="other">Another instance to compare with the current one</param>
    /// <returns>True if the instance is equal to this one, false otherwise.</returns>
    public override bool Equals(TelbezoOnuPortVlanTlv other)
    {
        // An instance of any other VLAN mode compares unequal instead of failing on the cast.
        return other != null && typeof(TelbezoOnuPortVlanAggregation).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoOnuPortVlanAggregation)other);
    }
    
    /// <summary>
    /// Packs the instance into a BinaryWriter
    /// </summary>
    /// <param name="writer">The BinaryWriter to pack into</param>
    public override void Pack(BinaryWriter writer)
    {
        // The base writes its own header first; GetSpecificByteLength counts only the fields
        // written after it.
        base.Pack(writer);
        
        writer.Write(this.VlanEtherType);
        
        // Writing NumTable from the list count keeps the count and the entries consistent.
        this.VlanTag.Pack(writer);
        
        writer.Write(this.NumTable);
        
        for (int i = 0; i < VlanAggrTable.Count; ++i)
        {
            this.VlanAggrTable[i].Pack(writer);
        }
    }
    
    /// <summary>
    /// Creates a clone of the current instance.
    /// </summary>
    /// <remarks>
    /// This operation performs a deep copy, so the cloned instance may be freely modified without regard to the original instance
    /// </remarks>
    /// <returns>The cloned instance of the current type.</returns>
    public TelbezoOnuPortVlanAggregation CloneSpecific()
    {
        TelbezoOnuPortVlanAggregation clone = new TelbezoOnuPortVlanAggregation();
        clone.VlanEtherType = this.VlanEtherType;
        // The clone uses this class's constructor, so its mode is Aggreation without copying it.
        clone.VlanTag = this.VlanTag.Clone();
        clone.VlanAggrTable = this.VlanAggrTable.Clone();
        return clone;
    }

    /// <summary>
    /// Gets the byte length of the specific structure fields.
    /// </summary>
    /// <returns>The byte length of the specific structure fields.</returns>
    protected override int GetSpecificByteLength()
    {
        int length = 0;
        // The three 2s are VlanEtherType, the VlanTag and NumTable. For example, 2 table entries
        // of 6 bytes each give 6 + 12 = 18.
        length += 2;
        length += 2;
        length += 2;
        for (int i = 0; i < VlanAggrTable.Count; ++i) length += ((IHasByteLength)VlanAggrTable[i]).GetByteLength(); // VLAN Aggreation Table
        return length;
    }
    
    /// <summary>
    /// Unpacks the specific structure fields from the container.
    /// </summary>
    /// <remarks>
    /// The container is expected to have already unpacked the TlvType and TlvLength.
    /// </remarks>
    /// <param name="reader">The BinaryReader to unpack from</param>
    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
        try { this.VlanEtherType = reader.ReadUInt16(); }
        catch (Exception e) { throw new MessageUnpackException("VlanEtherType"); }
        
        // The tag is filled in place rather than replaced, so the current VlanTag instance is
        // kept.
        try { this.VlanTag.Unpack(reader); }
        catch (Exception e) { throw new MessageUnpackException("VlanTag"); }
        
        // NumTable comes from the stream and is not checked against any limit before the loop.
        ushort numTable = 0;
        
        try { numTable = reader.ReadUInt16(); }
        catch (Exception e) { throw new MessageUnpackException("NumTable"); }
        
        try
        {
            // Entries are cleared before reading; a failure partway through leaves only the
            // entries already read.
            VlanAggrTable.Clear();
            while (VlanAggrTable.Count < numTable)
            {
                TelbezoOnuPortVlanAggrTable element = new TelbezoOnuPortVlanAggrTable();
                element.Unpack(reader);
                VlanAggrTable.Add(element);
            }
        }
        catch (MessageUnpackException e) { throw new MessageUnpackException("VlanAggrTable", e.FailurePath); }
    }
    
    public override object Clone()
    {
        return this.CloneSpecific();
    }
}

/// <summary>
/// Parameter for N:1 Aggregation Vlan Mode
/// </summary>
internal class TelbezoOnuPortVlanAggregationDescriptor : StructureDescriptor<TelbezoOnuPortVlanAggregation>
{
    public TelbezoOnuPortVlanAggregationDescriptor() : base("TelbezoOnuPortVlanAggregation", "Telbezo Onu Port Vlan Aggregation", "Parameter for N:1 Aggregation Vlan Mode", Categories.Telbezo, null) { }
    
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
        return new IFieldDescriptor[] {
            new TelbezoOnuPortVlanAggregation_VlanEtherTypeFieldDescriptor(),
            new TelbezoOnuPortVlanAggregation_VlanTagFieldDescriptor(),
            new TelbezoOnuPortVlanAggregation_NumTableFieldDescriptor(),
            new TelbezoOnuPortVlanAggregation_VlanAggrTableFieldDescriptor()
        };
    }
}

/// <summary>
/// VLAN Ethernet Type
/// </summary>
internal class TelbezoOnuPortVlanAggregation_VlanEtherTypeFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuPortVlanAggregation>
{
    public TelbezoOnuPortVlanAggregation_VlanEtherTypeFieldDescriptor() : base("VlanEtherType", "VlanEtherType", "VLAN Ethernet Type") { }
    
    public override ushort GetValue(TelbezoOnuPortVlanAggregation parent)
    {
        return parent.VlanEtherType;
    }
    
    public override void SetValue(TelbezoOnuPortVlanAggregation parent, ushort value)
    {
        parent.VlanEtherType = value;
    }
}

/// <summary>
/// VLAN Tag
/// </summary>
internal class TelbezoOnuPortVlanAggregation_VlanTagFieldDescriptor : FieldDescriptor<Utilities.VlanTag, TelbezoOnuPortVlanAggregation>
{
    public TelbezoOnuPortVlanAggregation_VlanTagFieldDescriptor() : base("VlanTag", "VlanTag", "VLAN Tag") { }
    
    public override Utilities.VlanTag GetValue(TelbezoOnuPortVlanAggregation parent)
    {
        return parent.VlanTag;
    }
    
    public override void SetValue(TelbezoOnuPortVlanAggregation parent, Utilities.VlanTag value)
    {
        parent.VlanTag = value;
    }
}

internal class TelbezoOnuPortVlanAggregation_NumTableFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuPortVlanAggregation>
{
    public TelbezoOnuPortVlanAggregation_NumTableFieldDescriptor() : base("NumTable", "Num Table", "Number of VLAN Aggregation Table") { }
    
    public override bool CanSetValue
    {
        get { return false; }
    }
    
    public override ushort GetValue(TelbezoOnuPortVlanAggregation parent)
    {
        return parent.NumTable;
    }
}

/// <summary>
/// VLAN Aggreation Table
/// </summary>
internal class TelbezoOnuPortVlanAggregation_VlanAggrTableFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuPortVlanAggrTable>, TelbezoOnuPortVlanAggregation>
{
    public TelbezoOnuPortVlanAggregation_VlanAggrTableFieldDescriptor() : base("VlanAggrTable", "Vlan Aggr Table", "VLAN Aggreation Table") { }
    
    public override IListFieldInfo GetListInfo()
    {
        // No list bounds are given here, matching the unbounded list created in the constructor;
        // NumTable is named as the field that gives the length.
        return new ListFieldInfo<TelbezoOnuPortVlanAggrTable>(null, null, new TelbezoOnuPortVlanAggregation_NumTableFieldDescriptor(), null);
    }
    
    public override BoundedList<TelbezoOnuPortVlanAggrTable> GetValue(TelbezoOnuPortVlanAggregation parent)
    {
        return parent.VlanAggrTable;
    }
    
    public override void SetValue(TelbezoOnuPortVlanAggregation parent, BoundedList<TelbezoOnuPortVlanAggrTable> value)
    {
        parent.VlanAggrTable = value;
    }
}}
