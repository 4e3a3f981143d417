/*
 * Models an extended attribute value that carries a multicast VLAN structure of any
 * TelbezoMulticastVlanProv type, together with its framework descriptors. Unpacking reads a width
 * byte and confines later reads to the window that byte names. When the width is below 0x80,
 * TelbezoMulticastVlanProv.StaticUnpack fills VlanInfo, and any bytes left over are kept. Packing
 * writes the same layout back. The widthCache field, set by unpacking or by the Width setter,
 * decides whether VlanInfo is on the wire, and at 0x80 or more it is echoed unchanged as the
 * width. The descriptors expose Width as a read-only length field and VlanInfo as a settable field
 * whose presence follows HasVlanInfo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
  ///<summary>TELBEZO Ext Attribute Value Multicast VLAN</summary>
  ///<remarks>Internal structure.  Do not use, implicit inclusion may change at any time.</remarks>
  public class TelbezoExtAttributeValueMulticastVlan : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueMulticastVlan>
  {


    #region Private Member Variables
    /// <summary>
    /// Bytes left in the width window after VlanInfo; written back last so content this class does
    /// not read survives a round trip.
    /// </summary>
    private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
    private TelbezoMulticastVlanProv vlanInfo;
    /// <summary>
    /// Raw width byte; zero by default, so a new instance includes VlanInfo.
    /// </summary>
    private byte widthCache;
    #endregion

    #region Constructors

    /// <summary>Constructor</summary>
    public TelbezoExtAttributeValueMulticastVlan()
    {
      // Starts with the Unknown variant, so VlanInfo is not null after construction.
      vlanInfo = new TelbezoMulticastVlanProvUnknown();
      // Goes through the Leaf override, which accepts only MulticastVlan.
      Leaf = TelbezoLeafExtAttribute.MulticastVlan;
    }

    ///<summary>Custom Constructor</summary>
    public TelbezoExtAttributeValueMulticastVlan(TelbezoMulticastVlanProv vlanInfo) : this()
    {
      VlanInfo = vlanInfo;
    }

    #endregion   


    #region Public Properties

    /// <summary>Can contain any structure implementing 'TelbezoMulticastVlanProv'</summary>
    public TelbezoMulticastVlanProv VlanInfo
    {
      get { return vlanInfo; }
      set
      {
        // A value equal under == to the current one is a no-op with no event; null is rejected
        // next, so the setter never stores null.
        if (value == VlanInfo) return;
        if (value == null) throw new ArgumentNullException();
        vlanInfo = value;
        OnPropertyChanged(new PropertyChangedEventArgs("VlanInfo"));
      }
    }


    ///<summary>Determines if 'VlanInfo' should be serialized, and returns its value</summary>
    public bool HasVlanInfo
    {
      get
      {
        bool shouldSerialize;
        
        // Widths of 0x80 and above mark a value with no VlanInfo; 0x00 to 0x7F carry one.
        if (widthCache >= 0x80)
        {
          shouldSerialize = false;
        }
        else
        {
          shouldSerialize = true;
        }
        
        return shouldSerialize;
      }
    }

    public byte Width
    {
      get
      {
        // Below 0x80 the width is recomputed from the byte length VlanInfo reports plus any
        // leftover bytes. Example: a 5-byte VlanInfo with no leftovers gives 5.
        if (widthCache >= 0x80) return widthCache;
        int length = unparsedBytes.Count;
        
        if (HasVlanInfo)
        {
          //VlanInfo
          length += ((IHasByteLength)VlanInfo).GetByteLength();
        }
        
        if (length > 0x80)
        {
          throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
        }
        // A full 128-byte body is written as 0, which unpacking reads back as a 128-byte window.
        if (length == 0x80) length = 0;
        return (byte) length;
      }
      set
      {
        // Only the cache changes; a value below 0x80 is recomputed on the next read.
        widthCache = value;
        
      }
    }

    ///<summary>Leaf Attribute Type</summary>
    public override TelbezoLeafExtAttribute Leaf
    {
      get
      {
        return base.Leaf;
      }
      set // override
      {
        // Guards the type tag so the class and its Leaf value cannot disagree.
        if (value != TelbezoLeafExtAttribute.MulticastVlan)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from MulticastVlan");
        base.Leaf = value;
      }
    }
    #endregion

    #region Public Methods
    
    /// <summary>Gets bytes that were unparsed</summary>
    public IList<byte> GetUnparsedBytes()
    {
      return unparsedBytes;
    }    
    ///<summary>Tests for equality</summary>
    public bool Equals(TelbezoExtAttributeValueMulticastVlan other)
    {
      if ((object)other == null) return false;
      if (!base.Equals(other))
        return false;
      // VlanInfo's own Equals decides, so the concrete VLAN type sets the rules for this
      // comparison.
      if (!VlanInfo.Equals(other.VlanInfo))
        return false;
      if (HasVlanInfo != other.HasVlanInfo)
        return false;
      return true;
    }

    ///<summary>Tests for equality</summary>
    public override bool Equals(TelbezoExtAttributeValueBase other)
    {
      if ((object)other == null) return false;
      // IsAssignableFrom also accepts subclasses of this type.
      if (!typeof (TelbezoExtAttributeValueMulticastVlan).IsAssignableFrom(other.GetType())) return false;
      return Equals((TelbezoExtAttributeValueMulticastVlan) other);
    }
    
    ///<summary>Packs the current state into an array of bytes</summary>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
      // The order must match UnpackClassifiedFields: width byte, then VlanInfo when present, then
      // the leftover bytes.
      writer.Write(Width);
      if (HasVlanInfo)
        VlanInfo.Pack(writer);
      foreach (byte b in unparsedBytes)
        writer.Write(b);
    }

    ///<summary>Creates a deep copy</summary>
    public TelbezoExtAttributeValueMulticastVlan CloneSpecific()
    {
      TelbezoExtAttributeValueMulticastVlan clone = new TelbezoExtAttributeValueMulticastVlan();
      // A deep copy of VlanInfo keeps the clone independent; the width cache and unparsed bytes
      // are carried over.
      clone.VlanInfo = (TelbezoMulticastVlanProv) this.VlanInfo.Clone();
      clone.widthCache = this.widthCache;
      clone.unparsedBytes = this.unparsedBytes;
      return clone;
    }

    ///<summary>Returns the current object's byte length</summary>
    protected override int GetSpecificByteLength()
    {
      // Counts the width byte, VlanInfo's own byte length when present, and the leftover bytes;
      // with a width of 0x80 or more the total is 1.
      int length = 0;
      
      length += unparsedBytes.Count;

      //Width  
      length++;

      if (HasVlanInfo)
      {
        //VlanInfo
        length += ((IHasByteLength) VlanInfo).GetByteLength();
      }
      
      return length;
    }

    ///<summary>Unpacks the classified fields from the binary stream</summary>
    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      byte tmpWidth = 0;
      try
      {
        tmpWidth = reader.ReadByte();
        // Rebuilds the reader around a ConstrainedStream sized from the width: 1 to 0x7F allow
        // that many bytes, 0 allows 0x80, and 0x80 or more allow none. The reader's type needs a
        // constructor that accepts the stream.
        reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[]{
          new ConstrainedStream(reader.BaseStream, ((tmpWidth!=0)?((tmpWidth<0x80)?tmpWidth:0x0):0x80))
        });
      }
      catch (Exception)
      {
        // Any failure while reading the width or building the reader is reported as a Width unpack
        // error.
        throw new MessageUnpackException("Width");
      }

      // Must be stored before HasVlanInfo is checked below, since that check reads this cache.
      widthCache = tmpWidth;

      try
      {
        if (HasVlanInfo)
        {
          // StaticUnpack reads from the rebuilt reader, whose stream is bounded by the width
          // window; the result goes through the setter, so a differing value raises
          // PropertyChanged.
          VlanInfo = TelbezoMulticastVlanProv.StaticUnpack(reader);
        }
      }
      catch (MessageUnpackException e)
      {
        // Only MessageUnpackException is caught here: its failure path is kept and placed under
        // VlanInfo. Other exceptions pass through unchanged.
        throw new MessageUnpackException("VlanInfo", e.FailurePath);
      }

      // Whatever StaticUnpack left unread in the constrained stream is kept as unparsed bytes.
      unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length-reader.BaseStream.Position)));
    }

    ///<summary>Clones the current object with its current state</summary>
    public override object Clone()
    {
      return CloneSpecific();
    }


    #endregion
    #region Member access proxies 
    #endregion
  }
  
  /// <summary>
  /// Registers the structure with the framework and names Width as its length field.
  /// </summary>
  internal class TelbezoExtAttributeValueMulticastVlanDescriptor : StructureDescriptor<TelbezoExtAttributeValueMulticastVlan>
  {
    public TelbezoExtAttributeValueMulticastVlanDescriptor() : base("TelbezoExtAttributeValueMulticastVlan", "TELBEZO Ext Attribute Value Multicast VLAN",
        "", Categories.Misc, new TelbezoExtAttributeValueMulticastVlanLengthFieldInfo())
    {}
    
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
      {
        new TelbezoExtAttributeValueMulticastVlan_WidthFieldDescriptor(),
        new TelbezoExtAttributeValueMulticastVlan_VlanInfoFieldDescriptor(),
      };
    }

    /// <summary>
    /// Width is the length field, with nothing added and the IncludeLengthOfSelf option; unparsed
    /// bytes come from the parent instance.
    /// </summary>
    private class TelbezoExtAttributeValueMulticastVlanLengthFieldInfo : ILengthFieldInfo
    {
      public IFieldDescriptor Field
      {
        get { return new TelbezoExtAttributeValueMulticastVlan_WidthFieldDescriptor(); }
      }

      public int Add
      {
        get { return 0; }
      }

      public LengthFieldOptions Options
      {
        get { return LengthFieldOptions.IncludeLengthOfSelf; }
      }

      public IList<byte> GetUnparsedBytes(object parent)
      {
        return ((TelbezoExtAttributeValueMulticastVlan) parent).GetUnparsedBytes();
      }
    }
  }


  internal class TelbezoExtAttributeValueMulticastVlan_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueMulticastVlan> 
  {
    public TelbezoExtAttributeValueMulticastVlan_WidthFieldDescriptor() : base("Width", "Width", "")
    {
    }

    /// <summary>
    /// Width is derived from content, so the framework may not set it.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override byte GetValue(TelbezoExtAttributeValueMulticastVlan parent)
    {
      return parent.Width;
    }
  }


  internal class TelbezoExtAttributeValueMulticastVlan_VlanInfoFieldDescriptor : FieldDescriptor<TelbezoMulticastVlanProv, TelbezoExtAttributeValueMulticastVlan> 
  {
    public TelbezoExtAttributeValueMulticastVlan_VlanInfoFieldDescriptor() : base("VlanInfo", "VLAN Info", "")
    {
    }
    
    public override TelbezoMulticastVlanProv GetValue(TelbezoExtAttributeValueMulticastVlan parent)
    {
      return parent.VlanInfo;
    }
    
    public override void SetValue(TelbezoExtAttributeValueMulticastVlan parent, TelbezoMulticastVlanProv value)
    {
      // Goes through the property, so null is rejected and a change event is raised.
      parent.VlanInfo = value;
    }
    
    /// <summary>
    /// Lets the framework treat VlanInfo as absent when the width byte is 0x80 or more.
    /// </summary>
    public override bool GetHasValue(TelbezoExtAttributeValueMulticastVlan parent)
    {
      return parent.HasVlanInfo;
    }
  }
}
