/*
 * Models an extended attribute value that carries a one-byte VoIP port state, together with its
 * framework descriptors. Unpacking reads a width byte and confines later reads to the window that
 * byte names. When the width is below 0x80 it reads a boolean PortState, and any bytes left over
 * are kept. Packing writes the same layout back. The widthCache field, set by unpacking or by the
 * Width setter, decides whether PortState is on the wire, and at 0x80 or more it is echoed back
 * unchanged as the width. The descriptors expose Width as a read-only length field and PortState
 * as a settable field whose presence follows HasPortState.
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
  ///<summary>TELBEZO Ext Attribute Value VoIP Port</summary>
  ///<remarks>Internal structure.  Do not use, implicit inclusion may change at any time.</remarks>
  public class TelbezoExtAttributeValueVoipPort : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueVoipPort>
  {


    #region Private Member Variables
    /// <summary>
    /// Bytes inside the width window after PortState; written back last so content this class does
    /// not read survives a round trip.
    /// </summary>
    private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
    private bool portState;
    /// <summary>
    /// Raw width byte; zero by default, so a new instance includes PortState.
    /// </summary>
    private byte widthCache;
    #endregion

    #region Constructors

    /// <summary>Constructor</summary>
    public TelbezoExtAttributeValueVoipPort()
    {
      // The field is set directly, so no PropertyChanged is raised during construction.
      portState = false;
      // Goes through the Leaf override, which accepts only VoipPort.
      Leaf = TelbezoLeafExtAttribute.VoipPort;
    }

    ///<summary>Custom Constructor</summary>
    public TelbezoExtAttributeValueVoipPort(bool portState) : this()
    {
      PortState = portState;
    }

    #endregion   


    #region Public Properties

    ///<summary>PortState</summary>
    public bool PortState
    {
      get { return portState; }
      set
      {
        // Assigning the current value raises no change event.
        if (value == PortState) return;
        portState = value;
        OnPropertyChanged(new PropertyChangedEventArgs("PortState"));
      }
    }


    ///<summary>Determines if 'PortState' should be serialized, and returns its value</summary>
    public bool HasPortState
    {
      get
      {
        bool shouldSerialize;
        
        // Widths of 0x80 and above mark a value with no PortState; 0x00 to 0x7F carry one.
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
        // Below 0x80 the width is recomputed from content. Example: PortState alone gives 1, and
        // PortState plus 3 leftover bytes gives 4.
        if (widthCache >= 0x80) return widthCache;
        int length = unparsedBytes.Count;
        
        if (HasPortState)
        {
          length++; //PortState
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
        if (value != TelbezoLeafExtAttribute.VoipPort)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from VoipPort");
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
    public bool Equals(TelbezoExtAttributeValueVoipPort other)
    {
      if ((object)other == null) return false;
      if (!base.Equals(other))
        return false;
      // Compares PortState and then whether PortState is present, after the base fields.
      if (!PortState.Equals(other.PortState))
        return false;
      if (HasPortState != other.HasPortState)
        return false;
      return true;
    }

    ///<summary>Tests for equality</summary>
    public override bool Equals(TelbezoExtAttributeValueBase other)
    {
      if ((object)other == null) return false;
      // IsAssignableFrom also accepts subclasses of this type.
      if (!typeof (TelbezoExtAttributeValueVoipPort).IsAssignableFrom(other.GetType())) return false;
      return Equals((TelbezoExtAttributeValueVoipPort) other);
    }
    
    ///<summary>Packs the current state into an array of bytes</summary>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
      // BinaryWriter.Write(bool) emits one byte, matching the byte counted in Width and
      // GetSpecificByteLength and the ReadBoolean used when unpacking.
      writer.Write(Width);
      if (HasPortState)
        writer.Write(PortState);
      // The leftover bytes are written in a single array write, after PortState.
      writer.Write(unparsedBytes.ToArray());
    }

    ///<summary>Creates a deep copy</summary>
    public TelbezoExtAttributeValueVoipPort CloneSpecific()
    {
      // PortState, the width cache and the unparsed bytes are copied to the clone.
      TelbezoExtAttributeValueVoipPort clone = new TelbezoExtAttributeValueVoipPort();
      clone.PortState = this.PortState;
      clone.widthCache = this.widthCache;
      clone.unparsedBytes = this.unparsedBytes;
      return clone;
    }

    ///<summary>Returns the current object's byte length</summary>
    protected override int GetSpecificByteLength()
    {
      // Counts the width byte, 1 for PortState when present, and the leftover bytes; with a width
      // of 0x80 or more the total is 1.
      int length = 0;
      
      length += unparsedBytes.Count;

      //Width  
      length++;

      if (HasPortState)
      {
        //PortState
        length++;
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

      // Must be stored before HasPortState is checked below, since that check reads this cache.
      widthCache = tmpWidth;

      try
      {
        if (HasPortState)
        {
          // ReadBoolean treats any nonzero byte as true, so a byte such as 2 is packed back as 1.
          PortState = reader.ReadBoolean();
        }
      }
      catch (Exception)
      {
        // A missing byte or any other read failure is reported as a PortState unpack error.
        throw new MessageUnpackException("PortState");
      }

      // Whatever is left in the constrained stream after PortState is kept. Example: width 4
      // leaves 3 bytes after PortState.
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
  internal class TelbezoExtAttributeValueVoipPortDescriptor : StructureDescriptor<TelbezoExtAttributeValueVoipPort>
  {
    public TelbezoExtAttributeValueVoipPortDescriptor() : base("TelbezoExtAttributeValueVoipPort", "TELBEZO Ext Attribute Value VoIP Port",
        "", Categories.Misc, new TelbezoExtAttributeValueVoipPortLengthFieldInfo())
    {}
    
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
      {
        new TelbezoExtAttributeValueVoipPort_WidthFieldDescriptor(),
        new TelbezoExtAttributeValueVoipPort_PortStateFieldDescriptor(),
      };
    }

    /// <summary>
    /// Width is the length field, with nothing added and the IncludeLengthOfSelf option; unparsed
    /// bytes come from the parent instance.
    /// </summary>
    private class TelbezoExtAttributeValueVoipPortLengthFieldInfo : ILengthFieldInfo
    {
      public IFieldDescriptor Field
      {
        get { return new TelbezoExtAttributeValueVoipPort_WidthFieldDescriptor(); }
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
        return ((TelbezoExtAttributeValueVoipPort) parent).GetUnparsedBytes();
      }
    }
  }


  internal class TelbezoExtAttributeValueVoipPort_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueVoipPort> 
  {
    public TelbezoExtAttributeValueVoipPort_WidthFieldDescriptor() : base("Width", "Width", "")
    {
    }

    /// <summary>
    /// Width is derived from content, so the framework may not set it.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override byte GetValue(TelbezoExtAttributeValueVoipPort parent)
    {
      return parent.Width;
    }
  }


  internal class TelbezoExtAttributeValueVoipPort_PortStateFieldDescriptor : FieldDescriptor<bool, TelbezoExtAttributeValueVoipPort> 
  {
    public TelbezoExtAttributeValueVoipPort_PortStateFieldDescriptor() : base("PortState", "Port State", "")
    {
    }
    
    public override bool GetValue(TelbezoExtAttributeValueVoipPort parent)
    {
      return parent.PortState;
    }
    
    public override void SetValue(TelbezoExtAttributeValueVoipPort parent, bool value)
    {
      parent.PortState = value;
    }
    
    /// <summary>
    /// Lets the framework treat PortState as absent when the width byte is 0x80 or more.
    /// </summary>
    public override bool GetHasValue(TelbezoExtAttributeValueVoipPort parent)
    {
      return parent.HasPortState;
    }
  }
}
