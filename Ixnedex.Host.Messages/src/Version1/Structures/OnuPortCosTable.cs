/*
 * Holds a class-of-service translation table: an input priority type and a list of OnuMinMaxPri
 * entries whose bounds are both 8. On the wire it is one byte for InputPri followed by each
 * entry's own packed form, with no count. Unpack fills the entries already in the list in place
 * rather than adding new ones, so reading depends on the list holding its entries before the call.
 * OnuPortCosTableDescriptor and its two field descriptors expose the same two fields, in the same
 * order, to the framework.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.Constants;
#endregion

namespace Ixnedex.Host.Messages.Version1.Structures
{
	///<summary>
	///CoS translation table
	///</summary>
    public class OnuPortCosTable : PackableNotifyBase, ICustomType, IBytePackable, System.ICloneable, IEquatable<OnuPortCosTable>
    {
	    #region Constructors
	    public OnuPortCosTable()
	    {
		    inputPri = OnuPriType.Cos;
		    // Minimum and maximum are both 8, the same pair the setter enforces and the Cos field
		    // descriptor reports.
		    cos = new BoundedList<OnuMinMaxPri>(8, 8);
	    }
	    /// <summary>
	    /// The entries are copied into the existing list with SetEntries, so the list object and
	    /// its bounds stay the ones the parameterless constructor made.
	    /// </summary>
	    public OnuPortCosTable(OnuPriType inputPri, IList<OnuMinMaxPri> cos) : this()
	    {
		    this.InputPri = inputPri;
		    this.Cos.SetEntries(cos);
	    }
	    #endregion
	
	    // Properties
	    #region InputPri
	    private OnuPriType inputPri;
	    public OnuPriType InputPri
	    {
		    get { return inputPri; }
		    set
		    {
			    if (value == this.InputPri)
			    {
				    return;
			    }
			    inputPri = value;
			    OnPropertyChanged(new PropertyChangedEventArgs("InputPri"));
		    }
	    }
	    #endregion
	
	    #region Cos
	    private BoundedList<OnuMinMaxPri> cos;
	    public BoundedList<OnuMinMaxPri> Cos
	    {
		    get { return cos; }
		    set
		    {
			    // Reassigning the same list does nothing. Null throws, and so does a list whose
			    // bounds are not 8 and 8.
			    if (value == this.Cos)
			    {
				    return;
			    }
			    else if (value == null)
			    {
				    throw new ArgumentNullException();
			    }
			    if (value.MinimumEntries != cos.MinimumEntries || value.MaximumEntries != cos.MaximumEntries)
			    {
				    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			    }
			    cos = value;
			    OnPropertyChanged(new PropertyChangedEventArgs("Cos"));
		    }
	    }
	    #endregion
	
	
	
	
		
	    #region IEquatable
	    public bool Equals(OnuPortCosTable other)
	    {
		    if (other == null)
		    {
			    return false;
		    }
		    return
			    this.InputPri.Equals(other.InputPri) &&
			    this.Cos.EntriesEqual(other.Cos);
	    }
	    #endregion
	
	    #region IBinaryPackable
	    
	    /// <summary>
	    /// InputPri goes out as a single byte, then each Cos entry writes itself; nothing records
	    /// how many entries follow.
	    /// </summary>
	    public override void Pack(BinaryWriter writer)
	    {
		    // Write field InputPri
		    // Write enum
		    writer.Write((byte)this.InputPri);
		    // Write sequence of CustomType
		    // Write Object
		    // Write entries
			    for (int i = 0; i < this.Cos.Count; i++)
			    {
				    this.Cos[i].Pack(writer);
			    }
	    }
	    #endregion
    
	    	
	    public OnuPortCosTable Clone()
	    {
		    OnuPortCosTable r = new OnuPortCosTable();
		    r.InputPri = this.InputPri;
		    // The setter accepts the cloned list only if it keeps the 8 and 8 bounds.
		    r.Cos = this.Cos.Clone();
		    return r;
	    }
	
    
	    /// <summary>
	    /// Always 17: 1 byte for InputPri plus 16 for Cos, however many entries Cos holds at the
	    /// time.
	    /// </summary>
	    public int GetByteLength()
	    {
		    int l = 0;
		    // Calculate size of InputPri field
		    l += 1;
		    // Calculate size of fixed field Cos (8 elements, 2 bytes each)
		    l += 16;
		    return l;
	    }
    
	    #region IBinaryPackable
	    
	    public override void Unpack(BinaryReader reader)
	    {
	
		    // Read enum :InputPri
		    try
		    {
			    // The byte is cast to OnuPriType and assigned through the setter, which raises
			    // PropertyChanged when it differs from the current value.
			    InputPri = (OnuPriType)reader.ReadByte();
		    }
		    catch (Exception)
		    {
			    // Ran out of data. 
			    throw new MessageUnpackException("InputPri");
		    }
		    // Read list Cos contents
		    try
		    {
			    // Loops over the current Count, so each existing entry unpacks itself from the
			    // next bytes. A MessageUnpackException from an entry is rethrown with Cos added to
			    // its failure path.
			    for (int i = 0; i < this.Cos.Count; i++)
			    {
				    this.Cos[i].Unpack(reader);
			    }
		    }
		    catch (MessageUnpackException ex)
		    {
			    // Build upon the message's failure path to help caller track down failure. 
			    throw new MessageUnpackException("Cos", ex.FailurePath);
		    }
	    }
	    #endregion
	    object ICloneable.Clone()
	    {
		    return this.Clone();
	    }
	    
    }
    internal class OnuPortCosTableDescriptor : StructureDescriptor<OnuPortCosTable>
    {
        #region Constructors
	    /// <summary>
	    /// The cast gives the null length-field argument a type for the base constructor call.
	    /// </summary>
	    public OnuPortCosTableDescriptor() : base("OnuPortCosTable", "ONU Port Cos Table", "CoS translation table", Ixnedex.Host.Messages.Version1.Constants.Categories.PortManagement, (ILengthFieldInfo)null)
	    {
	    }
	    #endregion
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields() 
	    {
		    return (new IFieldDescriptor[]
		    {
		     new OnuPortCosTable_InputPriFieldDescriptor()
		    ,new OnuPortCosTable_CosFieldDescriptor()
		    }
		    );
	    }
    }
    
    internal class OnuPortCosTable_InputPriFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<OnuPriType, OnuPortCosTable>
    {
        #region Constructors
	    public OnuPortCosTable_InputPriFieldDescriptor() : base("InputPri", "Input Pri", "Input priority type")
	    {
	    }
	    #endregion
		    
		    
		    public override OnuPriType GetValue(OnuPortCosTable parent) { return parent.InputPri; }
		    public override void SetValue(OnuPortCosTable parent, OnuPriType value) { parent.InputPri = value; }
    }
    internal class OnuPortCosTable_CosFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<BoundedList<OnuMinMaxPri>, OnuPortCosTable>
    {
        #region Constructors
	    public OnuPortCosTable_CosFieldDescriptor() : base("Cos", "Cos", "Priority bounds for CoS values")
	    {
	    }
	    #endregion
		    /// <summary>
		    /// The 8 and 8 match the bounds the table's constructor gives Cos. No count field is
		    /// named, because none is written.
		    /// </summary>
		    public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo() { return new ListFieldInfo<OnuMinMaxPri>(8, 8, null); }
		    public override BoundedList<OnuMinMaxPri> GetValue(OnuPortCosTable parent) { return parent.Cos; }
		    public override void SetValue(OnuPortCosTable parent, BoundedList<OnuMinMaxPri> value) { parent.Cos = value; }
    }
}
