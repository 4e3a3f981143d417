using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {
  ///<summary>
  ///Class containing all fields for messages within the TelbezoOnuPortVlanTranslation message family, this is the TelbezoOnuPortVlanTranslation
  ///</summary>
  public class TelbezoOnuPortVlanTranslation : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuPortVlanTranslation> {
    /// <summary>
    /// Wire order is old EtherType, old tag, new EtherType, new tag; Pack, Unpack and the field
    /// descriptors all keep this order.
    /// </summary>
    private UInt16 vlanEtherTypeOld;											 
    private VlanTag vlanTagOld;											 
    private UInt16 vlanEtherTypeNew;											 
    private VlanTag vlanTagNew;											 
    		
    ///<summary>
		///Default constructor for TelbezoOnuPortVlanTranslation
    ///</summary>
    public TelbezoOnuPortVlanTranslation() {
      // The EtherTypes start at zero and the tags as fresh objects, so a default instance packs
      // without null checks.
      this.vlanEtherTypeOld = 0;
      this.vlanTagOld = new VlanTag();
      this.vlanEtherTypeNew = 0;
      this.vlanTagNew = new VlanTag();
    }

    ///<summary>
    ///
		///Construct a TelbezoOnuPortVlanTranslation with all fields.
		/// 
		///</summary>
    public TelbezoOnuPortVlanTranslation(UInt16 vlanEtherTypeOld, VlanTag vlanTagOld, UInt16 vlanEtherTypeNew, VlanTag vlanTagNew)
    :this()  {
      // Assigned through the setters, so a null tag throws after the defaults are already set.
      VlanEtherTypeOld = vlanEtherTypeOld;
      VlanTagOld = vlanTagOld;
      VlanEtherTypeNew = vlanEtherTypeNew;
      VlanTagNew = vlanTagNew;
    }
		
    ///<summary>
    ///Access the VlanEtherTypeOld field of type UInt16
    ///</summary>
    public UInt16 VlanEtherTypeOld {
      get { return this.vlanEtherTypeOld; }
      set {
        // For a value type this skips the change event when the value is the same.
        if(value == this.VlanEtherTypeOld) { return; }
        this.vlanEtherTypeOld = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VlanEtherTypeOld"));
      }
    }
		
    ///<summary>
    ///Access the VlanTagOld field of type VlanTag
    ///</summary>
    public VlanTag VlanTagOld {
      get { return this.vlanTagOld; }
      set {
        // Reference check first: setting the same tag instance does nothing, and null throws.
        if(value == this.VlanTagOld) { return; }
        if(value == null) {
          throw new ArgumentNullException();
        }
        this.vlanTagOld = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VlanTagOld"));
      }
    }
		
    ///<summary>
    ///Access the VlanEtherTypeNew field of type UInt16
    ///</summary>
    public UInt16 VlanEtherTypeNew {
      get { return this.vlanEtherTypeNew; }
      set {
        if(value == this.VlanEtherTypeNew) { return; }
        this.vlanEtherTypeNew = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VlanEtherTypeNew"));
      }
    }
		
    ///<summary>
    ///Access the VlanTagNew field of type VlanTag
    ///</summary>
    public VlanTag VlanTagNew {
      get { return this.vlanTagNew; }
      set {
        if(value == this.VlanTagNew) { return; }
        if(value == null) {
          throw new ArgumentNullException();
        }
        this.vlanTagNew = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VlanTagNew"));
      }
    }
		
    ///<summary>
    ///Determine if this is equal to another TelbezoOnuPortVlanTranslation object
    ///</summary>
    ///<param name="other">The object to compare to this object</param>
    ///<returns>If the objects are equal</returns>
    public bool Equals(TelbezoOnuPortVlanTranslation other) {
      if(other==null) {
        return false;
      }
      if(!VlanEtherTypeOld.Equals(other.VlanEtherTypeOld)) {
        return false;
      }
      // Relies on VlanTag's own Equals for tag comparison.
      if(!VlanTagOld.Equals(other.VlanTagOld)) {
        return false;
      }
      if(!VlanEtherTypeNew.Equals(other.VlanEtherTypeNew)) {
        return false;
      }
      if(!VlanTagNew.Equals(other.VlanTagNew)) {
        return false;
      }
      return true;
    }
		
    ///<summary>
    ///Pack this object into a BinaryWriter
    ///</summary>
    ///<param name="writer">BinaryWriter to use when packing.</param>
    ///<exception cref="System.IO.IOException">Thrown when a general IO error occurs.</exception>
    ///<exception cref="System.ObjectDisposedException">Thrown when the BinaryWriter has already be closed.</exception>
    public override void Pack(BinaryWriter writer) {
    	
			// Pack Field "VlanEtherTypeOld" of type UInt16
			writer.Write(this.VlanEtherTypeOld);
  		
			// Pack Field "VlanTagOld" of type VlanTag
			this.VlanTagOld.Pack(writer);
  		
			// Pack Field "VlanEtherTypeNew" of type UInt16
			writer.Write(this.VlanEtherTypeNew);
  		
			// Pack Field "VlanTagNew" of type VlanTag
			this.VlanTagNew.Pack(writer);
  		
		}
    ///<summary>
    ///Make a deep copy of this object.
    ///</summary>
    ///<returns>A deep copy of this instance.</returns>
    public TelbezoOnuPortVlanTranslation Clone() {
      TelbezoOnuPortVlanTranslation clone = new TelbezoOnuPortVlanTranslation();

      clone.VlanEtherTypeOld = this.VlanEtherTypeOld;
      // Tags are cloned so the copy and the original can be changed independently.
      clone.VlanTagOld = this.VlanTagOld.Clone();
      clone.VlanEtherTypeNew = this.VlanEtherTypeNew;
      clone.VlanTagNew = this.VlanTagNew.Clone();

      return clone;
    }
  		
    ///<summary>
    ///Calculate the number of bytes required to store this object
    ///</summary>
		///<returns>The number of bytes the this message uses when it is on disk (or over the network).</returns>
    public Int32 GetByteLength() {
      // Fixed 8 bytes: 2 + 2 + 2 + 2. The tag sizes are taken as 2 bytes each here and must agree
      // with what VlanTag.Pack writes.
      Int32 length = 0;
	    
			// VlanEtherTypeOld value of type UInt16
			length += 2;
  		
			// VlanTagOld value of type VlanTag
			length += 2;
  		
			// VlanEtherTypeNew value of type UInt16
			length += 2;
  		
			// VlanTagNew value of type VlanTag
			length += 2;
  		
      return length; 
		}
    ///<summary>
    ///Unpack the binary data from a BinaryReader populating this object
    ///</summary>
    ///<param name="reader">BinaryReader to use when unpacking.</param>
    ///<exception cref="MessageUnpackException">Thrown if there was an error unpacking this object.</exception>
    public override void Unpack(BinaryReader reader) {
        
		// Unpack field "VlanEtherTypeOld" of type UInt16
		try {
      // Any exception, including end of stream, becomes a MessageUnpackException naming this
      // field; the original cause is not kept.
      VlanEtherTypeOld = reader.ReadUInt16();
 		} catch (Exception) {
			throw new MessageUnpackException( "VlanEtherTypeOld");
 		}
		
		// Unpack field "VlanTagOld" of type VlanTag
		try {
      // Filled in place; fields read before a failure keep their new values.
      VlanTagOld.Unpack(reader);
 		} catch (Exception) {
			throw new MessageUnpackException( "VlanTagOld");
 		}
		
		// Unpack field "VlanEtherTypeNew" of type UInt16
		try {
      VlanEtherTypeNew = reader.ReadUInt16();
 		} catch (Exception) {
			throw new MessageUnpackException( "VlanEtherTypeNew");
 		}
		
		// Unpack field "VlanTagNew" of type VlanTag
		try {
      VlanTagNew.Unpack(reader);
 		} catch (Exception) {
			throw new MessageUnpackException( "VlanTagNew");
 		}
    }
    /// <summary>
    /// Explicit ICloneable implementation that returns the typed deep copy.
    /// </summary>
    object ICloneable.Clone() {
      return Clone();
    }
	}
  ///<summary>
  ///Contains information about the TelbezoOnuPortVlanTranslation structure type
  ///</summary>
  internal class TelbezoOnuPortVlanTranslationDescriptor : StructureDescriptor<TelbezoOnuPortVlanTranslation> { 
    ///<summary>
    ///Default constructor for TelbezoOnuPortVlanTranslationDescriptor
    ///</summary>
    public TelbezoOnuPortVlanTranslationDescriptor()
      : base("TelbezoOnuPortVlanTranslation",
             "Telbezo ONU Port Vlan Translation",
             "A single VLAN tag translation",
             Categories.Telbezo,
             null
      ) {
    }
    ///<summary>
    ///Returns field descriptors for all fields in this structure type
    ///</summary>
    public override IEnumerable<IFieldDescriptor> GetFields() {
        // The order here matches the wire order of the four fields.
        return new IFieldDescriptor[] { 
          new TelbezoOnuPortVlanTranslation_VlanEtherTypeOldFieldDescriptor(),
          new TelbezoOnuPortVlanTranslation_VlanTagOldFieldDescriptor(),
          new TelbezoOnuPortVlanTranslation_VlanEtherTypeNewFieldDescriptor(),
          new TelbezoOnuPortVlanTranslation_VlanTagNewFieldDescriptor(),
        };
      }
  }
  ///<summary>
  ///Contains information about the VlanEtherTypeOld field of the TelbezoOnuPortVlanTranslation structure.
  ///</summary>
  internal class TelbezoOnuPortVlanTranslation_VlanEtherTypeOldFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuPortVlanTranslation> { 
    ///<summary>
    ///Default constructor for TelbezoOnuPortVlanTranslation_VlanEtherTypeOldFieldDescriptor
    ///</summary>
    public TelbezoOnuPortVlanTranslation_VlanEtherTypeOldFieldDescriptor() :
      base( "VlanEtherTypeOld",
            "Vlan Ether Type Old",
            "Old VLAN EtherType"
      ) {
    }
    public override UInt16 GetValue( TelbezoOnuPortVlanTranslation parent ) {
      return parent.VlanEtherTypeOld;
    }

    public override void SetValue( TelbezoOnuPortVlanTranslation parent, UInt16 value ) {
      parent.VlanEtherTypeOld = value;
    }
  }
  ///<summary>
  ///Contains information about the VlanTagOld field of the TelbezoOnuPortVlanTranslation structure.
  ///</summary>
  internal class TelbezoOnuPortVlanTranslation_VlanTagOldFieldDescriptor : FieldDescriptor<VlanTag, TelbezoOnuPortVlanTranslation> { 
    ///<summary>
    ///Default constructor for TelbezoOnuPortVlanTranslation_VlanTagOldFieldDescriptor
    ///</summary>
    public TelbezoOnuPortVlanTranslation_VlanTagOldFieldDescriptor() :
      base( "VlanTagOld",
            "Vlan Tag Old",
            "Old VLAN tag"
      ) {
    }
    public override VlanTag GetValue( TelbezoOnuPortVlanTranslation parent ) {
      return parent.VlanTagOld;
    }

    public override void SetValue( TelbezoOnuPortVlanTranslation parent, VlanTag value ) {
      parent.VlanTagOld = value;
    }
  }
  ///<summary>
  ///Contains information about the VlanEtherTypeNew field of the TelbezoOnuPortVlanTranslation structure.
  ///</summary>
  internal class TelbezoOnuPortVlanTranslation_VlanEtherTypeNewFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuPortVlanTranslation> { 
    ///<summary>
    ///Default constructor for TelbezoOnuPortVlanTranslation_VlanEtherTypeNewFieldDescriptor
    ///</summary>
    public TelbezoOnuPortVlanTranslation_VlanEtherTypeNewFieldDescriptor() :
      base( "VlanEtherTypeNew",
            "Vlan Ether Type New",
            "New VLAN EtherType"
      ) {
    }
    public override UInt16 GetValue( TelbezoOnuPortVlanTranslation parent ) {
      return parent.VlanEtherTypeNew;
    }

    public override void SetValue( TelbezoOnuPortVlanTranslation parent, UInt16 value ) {
      parent.VlanEtherTypeNew = value;
    }
  }
  ///<summary>
  ///Contains information about the VlanTagNew field of the TelbezoOnuPortVlanTranslation structure.
  ///</summary>
  internal class TelbezoOnuPortVlanTranslation_VlanTagNewFieldDescriptor : FieldDescriptor<VlanTag, TelbezoOnuPortVlanTranslation> { 
    ///<summary>
    ///Default constructor for TelbezoOnuPortVlanTranslation_VlanTagNewFieldDescriptor
    ///</summary>
    public TelbezoOnuPortVlanTranslation_VlanTagNewFieldDescriptor() :
      base( "VlanTagNew",
            "Vlan Tag New",
            "New VLAN tag"
      ) {
    }
    public override VlanTag GetValue( TelbezoOnuPortVlanTranslation parent ) {
      return parent.VlanTagNew;
    }

    public override void SetValue( TelbezoOnuPortVlanTranslation parent, VlanTag value ) {
      parent.VlanTagNew = value;
    }
  }
}
