/*
 * Models one extended attribute value that carries a fast-leave admin state, together with the
 * descriptors that expose it to the message framework. Unpacking reads a width byte and limits
 * later reads to the window that byte names. It reads a 4-byte State when the width is below 0x80
 * and keeps any leftover bytes. Packing writes the same layout back. The widthCache field, set by
 * unpacking or by the Width setter, decides whether State is on the wire, and at 0x80 or more it
 * is echoed back unchanged as the width.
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
  ///<summary>TELBEZO Ext Attribute Value Fast Leave Admin State</summary>
  ///<remarks>Internal structure.  Do not use, implicit inclusion may change at any time.</remarks>
  public class TelbezoExtAttributeValueFastLeaveAdminState : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueFastLeaveAdminState>
  {


    #region Private Member Variables
    /// <summary>
    /// Bytes inside the width window that follow State; empty until unpacked, and written back last
    /// so content this class does not read survives a round trip.
    /// </summary>
    private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
    private TelbezoEnabledState state;
    /// <summary>
    /// Raw width byte from unpacking or the Width setter; zero by default, so a new instance counts
    /// as having a State.
    /// </summary>
    private byte widthCache;
    #endregion

    #region Constructors

    /// <summary>Constructor</summary>
    public TelbezoExtAttributeValueFastLeaveAdminState()
    {
      // The field is set directly, so no PropertyChanged is raised during construction.
      state = TelbezoEnabledState.Disabled;
      // Goes through the Leaf override, which accepts only FastLeaveAdminState.
      Leaf = TelbezoLeafExtAttribute.FastLeaveAdminState;
    }

    ///<summary>Custom Constructor</summary>
    public TelbezoExtAttributeValueFastLeaveAdminState(TelbezoEnabledState state) : this()
    {
      State = state;
    }

    #endregion   


    #region Public Properties

    ///<summary>State</summary>
    public TelbezoEnabledState State
    {
      get { return state; }
      set
      {
        // Assigning the current value raises no change event.
        if (value == State) return;
        state = value;
        OnPropertyChanged(new PropertyChangedEventArgs("State"));
      }
    }


    ///<summary>Determines if 'State' should be serialized, and returns its value</summary>
    public bool HasState
    {
      get
      {
        bool shouldSerialize;
        
        // Widths of 0x80 and above mark a value with no State content; 0x00 to 0x7F carry one.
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
        // Below 0x80 the width is recomputed from content rather than taken from the cache.
        // Example: State plus 2 leftover bytes gives 4 + 2 = 6.
        if (widthCache >= 0x80) return widthCache;
        int length = unparsedBytes.Count;
        
        if (HasState)
        {
          length += 4; //State
        }
        
        if (length > 0x80)
        {
          throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
        }
        // A full 128-byte body is written as 0, matching the unpack rule that reads width 0 as a
        // 128-byte window.
        if (length == 0x80) length = 0;
        return (byte) length;
      }
      set
      {
        // Only the cache changes; a value below 0x80 is recomputed on the next read, so it only
        // decides whether State is present.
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
        if (value != TelbezoLeafExtAttribute.FastLeaveAdminState)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from FastLeaveAdminState");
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
    public bool Equals(TelbezoExtAttributeValueFastLeaveAdminState other)
    {
      if ((object)other == null) return false;
      if (!base.Equals(other))
        return false;
      if (!State.Equals(other.State))
        return false;
      if (HasState != other.HasState)
        return false;
      return true;
    }

    ///<summary>Tests for equality</summary>
    public override bool Equals(TelbezoExtAttributeValueBase other)
    {
      if ((object)other == null) return false;
      // IsAssignableFrom also accepts subclasses of this type.
      if (!typeof (TelbezoExtAttributeValueFastLeaveAdminState).IsAssignableFrom(other.GetType())) return false;
      return Equals((TelbezoExtAttributeValueFastLeaveAdminState) other);
    }
    
    ///<summary>Packs the current state into an array of bytes</summary>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
      // The order must match UnpackClassifiedFields: width byte, then the 4-byte State when
      // present, then the leftover bytes.
      writer.Write(Width);
      if (HasState)
        writer.Write((uint)State);
      foreach (byte b in unparsedBytes)
        writer.Write(b);
    }

    ///<summary>Creates a deep copy</summary>
    public TelbezoExtAttributeValueFastLeaveAdminState CloneSpecific()
    {
      // State, the width cache and the unparsed bytes are copied.
      TelbezoExtAttributeValueFastLeaveAdminState clone = new TelbezoExtAttributeValueFastLeaveAdminState();
      clone.State = this.State;
      clone.widthCache = this.widthCache;
      // Both objects share the same read-only collection instance.
      clone.unparsedBytes = this.unparsedBytes;
      return clone;
    }

    ///<summary>Returns the current object's byte length</summary>
    protected override int GetSpecificByteLength()
    {
      // Counts the width byte, 4 for State when present, and the leftover bytes; with a width of
      // 0x80 or more the total is just 1.
      int length = 0;
      
      length += unparsedBytes.Count;

      //Width  
      length++;

      if (HasState)
      {
        //State
        length += 4;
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
        // Rebuilds the reader around a ConstrainedStream so later reads stay inside the width
        // window: 1 to 0x7F allow that many bytes, 0 allows 0x80, and 0x80 or more allow none. The
        // reader's type needs a constructor that accepts the stream.
        reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[]{
          new ConstrainedStream(reader.BaseStream, ((tmpWidth!=0)?((tmpWidth<0x80)?tmpWidth:0x0):0x80))
        });
      }
      catch (Exception)
      {
        // Any failure while reading the width or building the new reader is reported as a Width
        // unpack error.
        throw new MessageUnpackException("Width");
      }

      // Must be stored before HasState is checked just below, since HasState reads this cache.
      widthCache = tmpWidth;

      try
      {
        if (HasState)
        {
          // Goes through the setter, so a differing value raises PropertyChanged.
          State = (TelbezoEnabledState)reader.ReadUInt32();
        }
      }
      catch (Exception)
      {
        throw new MessageUnpackException("State");
      }

      // Whatever is left in the constrained stream after State is kept. Example: width 6 leaves 2
      // bytes after the 4-byte State.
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
  internal class TelbezoExtAttributeValueFastLeaveAdminStateDescriptor : StructureDescriptor<TelbezoExtAttributeValueFastLeaveAdminState>
  {
    public TelbezoExtAttributeValueFastLeaveAdminStateDescriptor() : base("TelbezoExtAttributeValueFastLeaveAdminState", "TELBEZO Ext Attribute Value Fast Leave Admin State",
        "", Categories.Misc, new TelbezoExtAttributeValueFastLeaveAdminStateLengthFieldInfo())
    {}
    
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
      {
        new TelbezoExtAttributeValueFastLeaveAdminState_WidthFieldDescriptor(),
        new TelbezoExtAttributeValueFastLeaveAdminState_StateFieldDescriptor(),
      };
    }

    /// <summary>
    /// Width is the length field, with nothing added and the IncludeLengthOfSelf option; unparsed
    /// bytes are taken from the parent instance.
    /// </summary>
    private class TelbezoExtAttributeValueFastLeaveAdminStateLengthFieldInfo : ILengthFieldInfo
    {
      public IFieldDescriptor Field
      {
        get { return new TelbezoExtAttributeValueFastLeaveAdminState_WidthFieldDescriptor(); }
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
        return ((TelbezoExtAttributeValueFastLeaveAdminState) parent).GetUnparsedBytes();
      }
    }
  }


  internal class TelbezoExtAttributeValueFastLeaveAdminState_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueFastLeaveAdminState> 
  {
    public TelbezoExtAttributeValueFastLeaveAdminState_WidthFieldDescriptor() : base("Width", "Width", "")
    {
    }

    /// <summary>
    /// Width is derived from content, so the framework may not set it.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override byte GetValue(TelbezoExtAttributeValueFastLeaveAdminState parent)
    {
      return parent.Width;
    }
  }
	
}
