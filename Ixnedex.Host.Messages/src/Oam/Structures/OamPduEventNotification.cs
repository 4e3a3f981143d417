/*
 * Models the event-notification OAM PDU: the common OamPduBase header, a 16-bit sequence number
 * and a list of link event TLVs, with the Code classifier fixed at EventNotification. Pack writes
 * the sequence number and then each TLV back to back with no count. Because of that,
 * UnpackClassifiedFields has no length to go by and keeps reading TLVs until the underlying stream
 * ends. GetSpecificByteLength adds 2 to the sum of the TLV lengths, matching Pack. The descriptor
 * classes expose SequenceNumber and Tlvs by name through the properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.Design;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  public class OamPduEventNotification
    : OamPduBase,
      IEquatable<OamPduEventNotification>
  {
    private ushort sequenceNumber;
    /// <summary>
    /// Never null. Its entry bounds come from the list created in the constructor, because the
    /// setter accepts only lists with the same minimum and maximum.
    /// </summary>
    private BoundedList<LinkEventTlvBase> tlvs;

    public OamPduEventNotification()
      : base()
    {
      this.sequenceNumber = 0;
      this.tlvs = new BoundedList<LinkEventTlvBase>();
      // Written on the base because this class's Code setter only validates and never stores a
      // value.
      base.Code = OamOpcode.EventNotification;
    } //OamPduEventNotification

    public OamPduEventNotification(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, ushort sequenceNumber, IEnumerable<LinkEventTlvBase> tlvs)
    : this()
    {
      DA = dA;
      SA = sA;
      ProtocolType = protocolType;
      Subtype = subtype;
      Flags = flags;
      SequenceNumber = sequenceNumber;
      // Runs after this(), so the TLVs are appended to the empty list created there.
      Tlvs.AddRange(tlvs);
    } //OamPduEventNotification

    public OamPduEventNotification(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, ushort sequenceNumber, params LinkEventTlvBase[] tlvs)
      : this()
    {
      DA = dA;
      SA = sA;
      ProtocolType = protocolType;
      Subtype = subtype;
      Flags = flags;
      SequenceNumber = sequenceNumber;
      Tlvs.AddRange(tlvs);
    } //OamPduEventNotification

    public ushort SequenceNumber
    {
      get { return this.sequenceNumber; }
      set
      {
        if (value == SequenceNumber)
          return;
        this.sequenceNumber = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SequenceNumber"));
      } //set
    } //SequenceNumber

    public BoundedList<LinkEventTlvBase> Tlvs
    {
      get { return this.tlvs; }
      set
      {
        if (value == Tlvs)
          return;
        if (value == null)
          throw new ArgumentNullException();

        // A list with different bounds is refused with ArgumentException, and the current list
        // stays in place.
        if (value.MinimumEntries != tlvs.MinimumEntries
          || value.MaximumEntries != tlvs.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        
        this.tlvs = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Tlvs"));
      } //set
    } //Tlvs

    public override OamOpcode Code
    {
      get { return base.Code; }
      set
      {
        // EventNotification is accepted and does nothing; any other opcode throws.
        if (value != OamOpcode.EventNotification)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from EventNotification");
      } //set
    } //Code


    public bool Equals(OamPduEventNotification other)
    {
      // A null argument is unequal. Tlvs are compared with EntriesEqual rather than by list
      // reference.
      if (other == null)
        return false;
      else if (base.Equals(other)
            && SequenceNumber.Equals(other.SequenceNumber)
            && Tlvs.EntriesEqual(other.Tlvs))
        return true;
      else
        return false;
    } //Equals

    public override bool Equals(OamPduBase other)
    {
      return (other != null) && typeof(OamPduEventNotification).IsAssignableFrom(other.GetType()) && this.Equals((OamPduEventNotification)other);
    } //Equals

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
      writer.Write(this.SequenceNumber);

      // TLVs are written in list order, with no count in front of them and nothing after them.
      for (int i = 0; i < Tlvs.Count; ++i)
        Tlvs[i].Pack(writer);
    } //Pack

    public OamPduEventNotification CloneSpecific()
    {
      OamPduEventNotification ret = new OamPduEventNotification();

      ret.DA = DA.Clone();
      ret.SA = SA.Clone();
      ret.ProtocolType = this.ProtocolType;
      ret.Subtype = Subtype;
      ret.Flags = Flags;
      ret.SequenceNumber = SequenceNumber;
      // Goes through the setter, so the cloned list must report the same bounds as the new
      // instance's list or ArgumentException is thrown.
      ret.Tlvs = Tlvs.Clone();
      return ret;
    } //Clone

    protected override int GetSpecificByteLength()
    {
      // Example: two TLVs reporting 5 and 7 bytes give 2 + 5 + 7 = 14. With no TLVs the result is
      // 2.
      int length = 0;
      //SequenceNumber
      length += 2;

      for (int i = 0; i < Tlvs.Count; ++i)
        length += Tlvs[i].GetByteLength();

      return length;
    } //GetByteLength

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      #region SequenceNumber - int
      try
      {
        this.SequenceNumber = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("SequenceNumber");
      } //try-catch
      #endregion SequenceNumber - int

      #region Tlvs
      try
      {
        // Cleared first so that entries from an earlier unpack do not survive into this one.
        Tlvs.Clear();
        // The loop needs a stream that reports Position and Length. Any bytes after the PDU in the
        // same stream are read as further TLVs, and an empty remainder leaves the list empty.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          LinkEventTlvBase listitem = LinkEventTlvBase.StaticUnpack(reader);
          Tlvs.Add(listitem);
        } //while
      }
      catch (MessageUnpackException e)
      {
        // A failure inside a TLV is rethrown under the field name "Tlvs", keeping the inner
        // FailurePath.
        throw new MessageUnpackException("Tlvs", e.FailurePath);
      } //try-catch
      #endregion Tlvs
    } //ClassifiedUnpack

    public override object Clone() {
      return this.CloneSpecific();
    } //Clone
  } //OamPduEventNotification

  internal class OamPduEventNotificationDescriptor
    : StructureDescriptor<OamPduEventNotification>
  {
    #region Constructors
    public OamPduEventNotificationDescriptor()
      : base("OamPduEventNotification",
             "OAM PDU Event Notification",
             "",
             Categories.Misc,
             null)
    {

    }
    #endregion

    #region Methods
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Lists only the two fields this subclass adds, in wire order.
      IFieldDescriptor[] fields = new IFieldDescriptor[2];
        fields[0] = new OamPduEventNotification_SequenceNumberFieldDescriptor();
        fields[1] = new OamPduEventNotification_TlvsFieldDescriptor();
      return fields;
    } //GetFields
    #endregion //Methods
  } //OamPduEventNotificationDescriptor

  #region Individual Field Descriptors
  internal class OamPduEventNotification_SequenceNumberFieldDescriptor
     : FieldDescriptor<ushort, OamPduEventNotification>
  {
    #region Constructors
    public OamPduEventNotification_SequenceNumberFieldDescriptor()
      : base("SequenceNumber",
             "Sequence Number",
             "")
    {
    }
    #endregion
    #region Methods
    public override ushort GetValue(OamPduEventNotification parent)
    {
      return parent.SequenceNumber;
    }
    public override void SetValue(OamPduEventNotification parent, ushort value)
    {
      parent.SequenceNumber = value;
    }
    #endregion //Methods
  } //OamPduEventNotification_SequenceNumberFieldDescriptor

  internal class OamPduEventNotification_TlvsFieldDescriptor
     : FieldDescriptor<BoundedList<LinkEventTlvBase>, OamPduEventNotification>
  {
    #region Constructors
    public OamPduEventNotification_TlvsFieldDescriptor()
      : base("Tlvs",
             "TLVs",
             "")
    {
    }
    #endregion
    #region Methods
    public override IListFieldInfo GetListInfo()
    {
      IListFieldInfo ret = new ListFieldInfo<LinkEventTlvBase>(null, null, null, null);
      return ret;
    }
    public override BoundedList<LinkEventTlvBase> GetValue(OamPduEventNotification parent)
    {
      return parent.Tlvs;
    }
    public override void SetValue(OamPduEventNotification parent, BoundedList<LinkEventTlvBase> value)
    {
      // A null list, or one with other bounds, throws from the Tlvs setter.
      parent.Tlvs = value;
    }
    #endregion //Methods
  } //OamPduEventNotification_TlvsFieldDescriptor
  #endregion
} //Ixnedex.Host.Messages.Oam.Structures
