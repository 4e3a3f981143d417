/*
 * Defines a captured OAM frame report with message id 0x8013. It carries a source MAC address, a
 * 64-bit timestamp and the frame itself, plus a descriptor and per-field descriptors that expose
 * those three values by name. Pack writes Source, TimeStampNs and Frame in that order, and Unpack
 * reads them back in the same order, wrapping a failure in a MessageUnpackException that names the
 * failing field. GetByteLength must stay in step with Pack. The field descriptors read and write
 * through the public properties, so the setters' null checks and change notifications apply to
 * them too.
 */
using Utilities;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Oam.Structures;
using System.Diagnostics.CodeAnalysis;

namespace Ixnedex.Host.Messages.Oam
{
  public class OamDebugPacketMessage
    : PackableNotifyBase,
      IMessageResponse,
      IEquatable<OamDebugPacketMessage>
  {
    /// <summary>
    /// Never null after construction: the constructor creates an empty address and the setter
    /// rejects null. Unpack fills this same object in place.
    /// </summary>
    private MacAddress source;
    private long timeStampNs;
    /// <summary>
    /// Starts as an OamPduUnknown and is replaced on Unpack by the result of
    /// OamPduBase.StaticUnpack.
    /// </summary>
    private OamPduBase frame;

    public OamDebugPacketMessage()
      : base()
    {
      this.source = new MacAddress();
      this.timeStampNs = 0L;
      this.frame = new OamPduUnknown();
    } //OamDebugPacketMessage

    public MacAddress Source
    {
      get { return this.source; }
      set
      {
        // Assigning the value already held returns early, so no PropertyChanged event fires for
        // it.
        if (value == Source)
          return;
        if (value == null)
          throw new ArgumentNullException();
        
        this.source = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Source"));
      } //set
    } //Source

    public long TimeStampNs
    {
      get { return this.timeStampNs; }
      set
      {
        if (value == TimeStampNs)
          return;
        this.timeStampNs = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("TimeStampNs"));
      } //set
    } //TimeStampNs

    public OamPduBase Frame
    {
      get { return this.frame; }
      set
      {
        if (value == Frame)
          return;
        if (value == null)
          throw new ArgumentNullException();
        
        this.frame = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Frame"));
      } //set
    } //Frame

    UInt16 IMessagePart.MessageID
    {
      get
      {
        // 32787 is 0x8013, the same id the descriptor registers for this message.
        return 32787;
      }
    } //MessageID

    public bool Equals(OamDebugPacketMessage other)
    {
      // A null argument compares unequal. Frame comparison goes through OamPduBase.Equals, which
      // the PDU subclasses override to check the runtime type first.
      if (other == null)
        return false;
      else if (Source.Equals(other.Source)
            && TimeStampNs.Equals(other.TimeStampNs)
            && Frame.Equals(other.Frame))
        return true;
      else
        return false;
    } //Equals

    public override void Pack(BinaryWriter writer)
    {
      // The order here fixes the wire layout and must match Unpack and GetByteLength. BinaryWriter
      // writes the long as 8 little-endian bytes.
      Source.Pack(writer);
      writer.Write(this.TimeStampNs);
      Frame.Pack(writer);
    } //Pack

    public override void Unpack(BinaryReader reader)
    {
      #region Source - MacAddress
      try
      {
        // Reads into the existing MacAddress object rather than assigning a new one, so this class
        // raises no "Source" notification here. Any exception, including running out of bytes, is
        // rethrown as a MessageUnpackException tagged "Source".
        Source.Unpack(reader);
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Source");
      } //try-catch
      #endregion Source - MacAddress

      #region TimeStampNs - long
      try
      {
        // Assigned through the property, so PropertyChanged fires only if the value read differs
        // from the current one.
        this.TimeStampNs = reader.ReadInt64();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("TimeStampNs");
      } //try-catch
      #endregion TimeStampNs - long

      #region Frame - OamPduBase
      try
      {
        // The frame is not filled in place: the object StaticUnpack returns replaces the current
        // one through the setter. Only MessageUnpackException is caught here, and its FailurePath
        // is passed on under "Frame".
        Frame = OamPduBase.StaticUnpack(reader);
      }
      catch (MessageUnpackException e)
      {
        throw new MessageUnpackException("Frame", e.FailurePath);
      } //try-catch
      #endregion Frame - OamPduBase
    } //Unpack

    public virtual int GetByteLength()
    {
      // Source is counted as a fixed 6 bytes and the timestamp as 8. Example: a frame reporting 20
      // bytes gives 6 + 8 + 20 = 34.
      int length = 0;
      length += 6; //Source
      length += 8; //TimeStampNs
      length += Frame.GetByteLength();

      return length;
    } //GetByteLength

    public OamDebugPacketMessage Clone()
    {
      OamDebugPacketMessage ret = new OamDebugPacketMessage();
      // Source and Frame are cloned rather than shared. Frame.Clone returns object, which is why
      // the cast is needed.
      ret.Source = Source.Clone();
      ret.TimeStampNs = TimeStampNs;
      ret.Frame = (OamPduBase)Frame.Clone();

      return ret;
    } //Clone

    object ICloneable.Clone()
    {
      // The explicit ICloneable implementation forwards to the typed Clone.
      return this.Clone();
    }
  } //OamDebugPacketMessage

  [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "No disposable children, depreciated fields only.")]
  internal class OamDebugPacketDescriptor
    : MessageDescriptor
  {
    public OamDebugPacketDescriptor()
      : base(null,
             typeof(OamDebugPacketMessage),
             (ushort)(0x8013),
             "OamDebugPacket",
             "OAM Debug Packet",
             "Enabling debug with TkOltOamDebug causes this message to be generated upon OLT recipt of OAM for some links",
             Categories.Misc)
    {
    } //OamDebugPacketDescriptor

    public override MessageOptions Options
    {
      get
      {
        return MessageOptions.Reserved;
      } //get
    } //Options

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // No converters in either direction. An empty array is returned rather than null, so
        // callers can always enumerate the result.
        IMessageConverter[] converters = new IMessageConverter[0];
        return converters;
      } //get
    } //RequestConverters

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        IMessageConverter[] converters = new IMessageConverter[0];
        return converters;
      } //get
    } //ResponseConverters

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // GetAllFields and GetResponseFields return the same three descriptors, in wire order, and
      // each call builds new instances.
      IFieldDescriptor[] fields = new IFieldDescriptor[3];
      fields[0] = new OamDebugPacket_Response_SourceFieldDescriptor();
      fields[1] = new OamDebugPacket_Response_TimeStampNsFieldDescriptor();
      fields[2] = new OamDebugPacket_Response_FrameFieldDescriptor();
      return fields;
    } //GetAllFields

    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      IFieldDescriptor[] fields = new IFieldDescriptor[3];
      fields[0] = new OamDebugPacket_Response_SourceFieldDescriptor();
      fields[1] = new OamDebugPacket_Response_TimeStampNsFieldDescriptor();
      fields[2] = new OamDebugPacket_Response_FrameFieldDescriptor();
      return fields;
    } //GetResponseFields
  } //OamDebugPacketDescriptor

  internal class OamDebugPacket_Response_SourceFieldDescriptor
     : FieldDescriptor<MacAddress, OamDebugPacketMessage>
  {
    public OamDebugPacket_Response_SourceFieldDescriptor():
      base("Source",
           "Source",
           "The source of the frame")
    {

    } //OamDebugPacket_Response_SourceFieldDescriptor

    public override MacAddress GetValue(OamDebugPacketMessage parent)
    {
     return parent.Source;
    } //GetValue

    public override void SetValue(OamDebugPacketMessage parent, MacAddress value)
    {
      // Goes through the property, so a null address throws ArgumentNullException.
      parent.Source = value;
    } //SetValue
  } //OamDebugPacket_Response_SourceFieldDescriptor

  internal class OamDebugPacket_Response_TimeStampNsFieldDescriptor
     : FieldDescriptor<long, OamDebugPacketMessage>
  {
    public OamDebugPacket_Response_TimeStampNsFieldDescriptor():
      base("TimeStampNs",
           "Time Stamp Ns",
           "Nanoseconds since OLT booted")
    {

    } //OamDebugPacket_Response_TimeStampNsFieldDescriptor

    public override long GetValue(OamDebugPacketMessage parent)
    {
     return parent.TimeStampNs;
    } //GetValue

    public override void SetValue(OamDebugPacketMessage parent, long value)
    {
      parent.TimeStampNs = value;
    } //SetValue
  } //OamDebugPacket_Response_TimeStampNsFieldDescriptor

  internal class OamDebugPacket_Response_FrameFieldDescriptor
     : FieldDescriptor<OamPduBase, OamDebugPacketMessage>
  {
    public OamDebugPacket_Response_FrameFieldDescriptor():
      base("Frame",
           "Frame",
           "The frame that was captured")
    {

    } //OamDebugPacket_Response_FrameFieldDescriptor

    public override OamPduBase GetValue(OamDebugPacketMessage parent)
    {
     return parent.Frame;
    } //GetValue

    public override void SetValue(OamDebugPacketMessage parent, OamPduBase value)
    {
      // Goes through the Frame setter, so a null frame throws ArgumentNullException.
      parent.Frame = value;
    } //SetValue
  } //OamDebugPacket_Response_FrameFieldDescriptor
} //Ixnedex.Host.Messages.Oam
