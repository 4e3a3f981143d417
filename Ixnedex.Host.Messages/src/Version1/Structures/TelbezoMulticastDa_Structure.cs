using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {
  ///<summary>
  ///Class containing all fields for messages within the TelbezoMulticastDa message family, this is the TelbezoMulticastDa
  ///</summary>
  public class TelbezoMulticastDa : PackableNotifyBase, ICustomType, IEquatable<TelbezoMulticastDa> {
    /// <summary>
    /// Packed first as 2 bytes, then the 6-byte address, 8 bytes in all.
    /// </summary>
    private UInt16 userVid;											 
    private MacAddress da;											 
    		
    ///<summary>
		///Default constructor for TelbezoMulticastDa
    ///</summary>
    public TelbezoMulticastDa() {
      // The address starts as a non-null object so Pack and Equals work on a default instance.
      this.userVid = 0;
      this.da = new MacAddress();
    }

    ///<summary>
    ///
		///Construct a TelbezoMulticastDa with all fields.
		/// 
		///</summary>
    public TelbezoMulticastDa(UInt16 userVid, MacAddress da)
    :this()  {
      UserVid = userVid;
      Da = da;
    }
		
    ///<summary>
    ///Access the UserVid field of type UInt16
    ///</summary>
    public UInt16 UserVid {
      get { return this.userVid; }
      set {
        // Equal values raise no change event.
        if(value == this.UserVid) { return; }
        this.userVid = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UserVid"));
      }
    }
		
    ///<summary>
    ///Access the Da field of type MacAddress
    ///</summary>
    public MacAddress Da {
      get { return this.da; }
      set {
        // Same instance is ignored, null throws, and any other value raises "Da".
        if(value == this.Da) { return; }
        if(value == null) {
          throw new ArgumentNullException();
        }
        this.da = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Da"));
      }
    }
		
    ///<summary>
    ///Determine if this is equal to another TelbezoMulticastDa object
    ///</summary>
    ///<param name="other">The object to compare to this object</param>
    ///<returns>If the objects are equal</returns>
    public bool Equals(TelbezoMulticastDa other) {
      if(other==null) {
        return false;
      }
      if(!UserVid.Equals(other.UserVid)) {
        return false;
      }
      if(!Da.Equals(other.Da)) {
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
    	
			// Pack Field "UserVid" of type UInt16
			writer.Write(this.UserVid);
  		
			// Pack Field "Da" of type MacAddress
			this.Da.Pack(writer);
  		
		}
    ///<summary>
    ///Make a deep copy of this object.
    ///</summary>
    ///<returns>A deep copy of this instance.</returns>
    public TelbezoMulticastDa Clone() {
      TelbezoMulticastDa clone = new TelbezoMulticastDa();

      clone.UserVid = this.UserVid;
      // The address is cloned so the copy does not share it with the original.
      clone.Da = this.Da.Clone();

      return clone;
    }
  		
    ///<summary>
    ///Calculate the number of bytes required to store this object
    ///</summary>
		///<returns>The number of bytes the this message uses when it is on disk (or over the network).</returns>
    public Int32 GetByteLength() {
      // Fixed length: 2 for UserVid plus 6 for the address gives 8.
      Int32 length = 0;
	    
			// UserVid value of type UInt16
			length += 2;
  		
			// Da value of type MacAddress
			length += 6;
  		
      return length; 
		}
    ///<summary>
    ///Unpack the binary data from a BinaryReader populating this object
    ///</summary>
    ///<param name="reader">BinaryReader to use when unpacking.</param>
    ///<exception cref="MessageUnpackException">Thrown if there was an error unpacking this object.</exception>
    public override void Unpack(BinaryReader reader) {
        
		// Unpack field "UserVid" of type UInt16
		try {
      // Any read failure, including end of stream, is reported as a MessageUnpackException naming
      // this field.
      UserVid = reader.ReadUInt16();
 		} catch (Exception) {
			throw new MessageUnpackException( "UserVid");
 		}
		
		// Unpack field "Da" of type MacAddress
		try {
      // Filled in place; if this fails, UserVid has already been overwritten.
      Da.Unpack(reader);
 		} catch (Exception) {
			throw new MessageUnpackException( "Da");
 		}
    }
    object ICloneable.Clone() {
      return Clone();
    }
	}
  ///<summary>
  ///Contains information about the TelbezoMulticastDa structure type
  ///</summary>
  internal class TelbezoMulticastDaDescriptor : StructureDescriptor<TelbezoMulticastDa> { 
    ///<summary>
    ///Default constructor for TelbezoMulticastDaDescriptor
    ///</summary>
    public TelbezoMulticastDaDescriptor()
      : base("TelbezoMulticastDa",
             "Telbezo Multicast Da",
             "A generic holder for a user ID followed by a MAC DA",
             Categories.Telbezo,
             null
      ) {
    }
    ///<summary>
    ///Returns field descriptors for all fields in this structure type
    ///</summary>
    public override IEnumerable<IFieldDescriptor> GetFields() {
        return new IFieldDescriptor[] { 
          new TelbezoMulticastDa_UserVidFieldDescriptor(),
          new TelbezoMulticastDa_DaFieldDescriptor(),
        };
      }
  }
  ///<summary>
  ///Contains information about the UserVid field of the TelbezoMulticastDa structure.
  ///</summary>
  internal class TelbezoMulticastDa_UserVidFieldDescriptor : FieldDescriptor<UInt16, TelbezoMulticastDa> { 
    ///<summary>
    ///Default constructor for TelbezoMulticastDa_UserVidFieldDescriptor
    ///</summary>
    public TelbezoMulticastDa_UserVidFieldDescriptor() :
      base( "UserVid",
            "User Vid",
            "User VID"
      ) {
    }
    public override UInt16 GetValue( TelbezoMulticastDa parent ) {
      return parent.UserVid;
    }

    public override void SetValue( TelbezoMulticastDa parent, UInt16 value ) {
      parent.UserVid = value;
    }
  }
  ///<summary>
  ///Contains information about the Da field of the TelbezoMulticastDa structure.
  ///</summary>
  internal class TelbezoMulticastDa_DaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastDa> { 
    ///<summary>
    ///Default constructor for TelbezoMulticastDa_DaFieldDescriptor
    ///</summary>
    public TelbezoMulticastDa_DaFieldDescriptor() :
      base( "Da",
            "Da",
            "MAC destination address"
      ) {
    }
    public override MacAddress GetValue( TelbezoMulticastDa parent ) {
      return parent.Da;
    }

    public override void SetValue( TelbezoMulticastDa parent, MacAddress value ) {
      parent.Da = value;
    }
  }
}
