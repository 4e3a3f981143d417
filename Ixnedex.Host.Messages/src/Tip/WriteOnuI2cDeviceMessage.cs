/*
 * Defines the WriteOnuI2cDevice message as a request and response pair, plus the descriptors the
 * framework uses to read and set its fields by name. A request carries the target ONU address, a
 * one-byte I2C device address and a length-prefixed list of bytes; the response carries only the
 * ONU address. Sending passes the request and an empty response to OltCommunication.Send and wraps
 * the reply in SendResult, which checks that the ONU address came back unchanged. The same ID
 * 0x0067 appears in the request, the response and the descriptor, and the descriptor lists fields
 * in the order Pack writes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  #region Request

  public class WriteOnuI2cDeviceRequest : PackableNotifyBase, IMessageRequest, System.ICloneable, System.IEquatable<WriteOnuI2cDeviceRequest>
  {
    //--------------------------------
    // Members.

    MacAddress onu;
    byte i2cDeviceAddr;
    BoundedList<byte> toWrite;

    //--------------------------------
    // Constructors.

    public WriteOnuI2cDeviceRequest()
    {
      onu = new MacAddress();
      i2cDeviceAddr = 0;
      toWrite = new BoundedList<byte>();
    }

    /// <summary>
    /// Both convenience constructors run the parameterless one first, so onu and toWrite exist
    /// before the setter and AddRange touch them. Onu goes through its setter, so passing null
    /// throws ArgumentNullException.
    /// </summary>
    public WriteOnuI2cDeviceRequest(MacAddress onu, byte i2cDeviceAddr, IEnumerable<byte> toWrite) : this()
    {
      this.Onu = onu;
      this.I2cDeviceAddr = i2cDeviceAddr;
      this.ToWrite.AddRange(toWrite);
    }

    /// <summary>
    /// With the params form, loose arguments such as (mac, addr, b1, b2) become the list. A byte[]
    /// argument also binds here rather than to the IEnumerable overload, because it matches the
    /// array parameter exactly.
    /// </summary>
    public WriteOnuI2cDeviceRequest(MacAddress onu, byte i2cDeviceAddr, params byte[] toWrite) : this()
    {
      this.Onu = onu;
      this.I2cDeviceAddr = i2cDeviceAddr;
      this.ToWrite.AddRange(toWrite);
    }


    //--------------------------------
    // Properties with backing members.

    public MacAddress Onu
    {
      get { return onu; }
      set
      {
        // Same-value assignments return early to avoid a change event, and rejecting null keeps
        // onu usable by Pack, Equals and GetByteLength.
        if (value == this.Onu) { return; }
        else if (value == null) { throw new ArgumentNullException(); }
        else
        {
          onu = value;
          OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
        }
      }
    }

    public byte I2cDeviceAddr
    {
      get { return i2cDeviceAddr; }
      set
      {
        if (value == this.I2cDeviceAddr) { return; }
        else
        {
          i2cDeviceAddr = value;
          OnPropertyChanged(new PropertyChangedEventArgs("I2cDeviceAddr"));
        }
      }
    }

    public ushort ToWriteCount
    {
      // The count is derived from the list and never stored, so it cannot disagree with ToWrite.
      // The ushort cast wraps above 65,535 outside a checked context.
      get { return (ushort)this.ToWrite.Count; }
    }

    public BoundedList<byte> ToWrite
    {
      get { return toWrite; }
      set
      {
        // Replacements must keep the current list's MinimumEntries and MaximumEntries. This bound
        // check also applies when Clone or the ToWrite field descriptor swaps in a new list.
        if (value == this.ToWrite) { return; }
        else if (value == null) { throw new ArgumentNullException(); }
        else if (value.MinimumEntries != toWrite.MinimumEntries ||
  value.MaximumEntries != toWrite.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
        else
        {
          toWrite = value;
          OnPropertyChanged(new PropertyChangedEventArgs("ToWrite"));
        }
      }
    }

    //--------------------------------
    // IMessagePart methods.

    ushort IMessagePart.MessageID
    {
      // Request and response report the same ID, which matches the messageID given to
      // WriteOnuI2cDeviceDescriptor.
      get { return 0x0067; }
    }

    //--------------------------------
    // Message send methods.


    public SendResult TrySend(OltCommunication olt)
    {
      // A fresh response object is created on each send for OltCommunication.Send to fill. The
      // SendResult constructor can itself throw IDFieldMismatchException, so TrySend does not
      // report every failure through the result.
      return new SendResult(olt.Send(this, new WriteOnuI2cDeviceResponse()));
    }
    public SendResult Send(OltCommunication olt)
    {
      // Send differs from TrySend only by calling ThrowErrorExceptions on the result before
      // returning it.
      SendResult result = this.TrySend(olt);
      result.ThrowErrorExceptions();
      return result;
    }

    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new WriteOnuI2cDeviceResponse(), timeout));
    }
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult result = this.TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// The three TrySend overloads differ only in which OltCommunication.Send overload they call;
    /// timeoutMs is passed on as given.
    /// </summary>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new WriteOnuI2cDeviceResponse(), timeoutMs));
    }
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult result = this.TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }

    //--------------------------------
    // Overridden from IEquatable.

    public bool Equals(WriteOnuI2cDeviceRequest other)
    {
      if (other == null) { return false; }

      // Fields are compared one by one. ToWrite uses EntriesEqual, so two distinct list objects
      // are compared by their entries rather than by reference.
      if (!Onu.Equals(other.Onu)) { return false; }
      if (!I2cDeviceAddr.Equals(other.I2cDeviceAddr)) { return false; }
      if (!ToWrite.EntriesEqual(other.ToWrite)) { return false; }

      return true;
    }

    //--------------------------------
    // Overridden from Packable.

    public override void Pack(BinaryWriter writer)
    {
      // The write order must stay in step with Unpack, GetByteLength and the descriptor's field
      // list. The count goes out as two bytes ahead of the data so a reader knows how many bytes
      // follow.
      this.Onu.Pack(writer);
      writer.Write(this.I2cDeviceAddr);
      writer.Write(this.ToWriteCount);
      for (int ii = 0; ii < ToWrite.Count; ++ii) { writer.Write(ToWrite[ii]); }

    }
    public override void Unpack(BinaryReader reader)
    {
      try { this.Onu.Unpack(reader); }
      catch (Exception) { throw new MessageUnpackException("Onu"); }

      try { this.I2cDeviceAddr = reader.ReadByte(); }
      catch (Exception) { throw new MessageUnpackException("I2cDeviceAddr"); }

      ushort toWriteCount = 0;
      try { toWriteCount = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("ToWriteCount"); }
      // The count read from the stream, not the current list size, decides how many bytes are
      // read, and a count of 0 leaves the list empty. On a truncated stream the bytes read so far
      // remain in ToWrite when MessageUnpackException is thrown.
      try { ToWrite.Clear(); while (ToWrite.Count < toWriteCount) { byte temp = reader.ReadByte(); ToWrite.Add(temp); } }
      catch (Exception) { throw new MessageUnpackException("ToWrite"); }

    }

    //--------------------------------
    // Overridden from IHasByteLength.

    public virtual int GetByteLength()
    {

      // The sum mirrors Pack: 6 for Onu, 1 for the address, 2 for the count and one per data byte.
      // Four data bytes give 6 + 1 + 2 + 4 = 13.
      int length = 0;

      length += 6 * 1; // Onu
      length += 1 * 1; // I2cDeviceAddr
      length += 2 * 1; // ToWriteCount
      length += 1 * ToWrite.Count; // ToWrite 

      return length;
    }

    //--------------------------------
    // Overridden from ICloneable.

    public WriteOnuI2cDeviceRequest Clone()
    {
      WriteOnuI2cDeviceRequest temp = new WriteOnuI2cDeviceRequest();

      // The new request is filled through its setters, so the cloned Onu and ToWrite pass the same
      // null and bounds checks as any other assignment.
      temp.Onu = Onu.Clone();
      temp.I2cDeviceAddr = I2cDeviceAddr;
      temp.ToWrite = ToWrite.Clone();

      return temp;
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    //--------------------------------
    // Send result.

    public class SendResult : SendMessageResponse
    {
      /// <summary>
      /// Only a successful exchange is checked. A response whose Onu is not Equal to the request's
      /// throws IDFieldMismatchException naming both values, so a reply about another ONU never
      /// reaches the caller as a success.
      /// </summary>
      internal SendResult(SendMessageResponse result) : base(result)
      {
        if (this.IsSuccess)
        {
          if (!Request.Onu.Equals(Response.Onu))
          {
            throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
          }


        }
      }

      /// <summary>
      /// The new keyword hides the base Request with a typed view. The cast throws
      /// InvalidCastException if the base holds some other request type.
      /// </summary>
      public new WriteOnuI2cDeviceRequest Request
      {
        get { return (WriteOnuI2cDeviceRequest)base.Request; }
      }

      /// <summary>
      /// The same typed view is given for the response, so callers can read Response.Onu without
      /// casting.
      /// </summary>
      public new WriteOnuI2cDeviceResponse Response
      {
        get { return (WriteOnuI2cDeviceResponse)base.Response; }
      }

    }

  }

  #endregion

  #region Response

  public class WriteOnuI2cDeviceResponse : PackableNotifyBase, IMessageResponse, System.ICloneable, System.IEquatable<WriteOnuI2cDeviceResponse>
  {
    //--------------------------------
    // Members.

    MacAddress onu;

    //--------------------------------
    // Constructors.

    public WriteOnuI2cDeviceResponse()
    {
      onu = new MacAddress();
    }



    //--------------------------------
    // Properties with backing members.

    public MacAddress Onu
    {
      get { return onu; }
      set
      {
        if (value == this.Onu) { return; }
        else if (value == null) { throw new ArgumentNullException(); }
        else
        {
          onu = value;
          OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
        }
      }
    }

    //--------------------------------
    // IMessagePart methods.

    ushort IMessagePart.MessageID
    {
      get { return 0x0067; }
    }

    //--------------------------------
    // Overridden from IEquatable.

    public bool Equals(WriteOnuI2cDeviceResponse other)
    {
      if (other == null) { return false; }

      if (!Onu.Equals(other.Onu)) { return false; }

      return true;
    }

    //--------------------------------
    // Overridden from Packable.

    public override void Pack(BinaryWriter writer)
    {
      // The response body is only the ONU address, which GetByteLength counts as six bytes.
      this.Onu.Pack(writer);

    }
    public override void Unpack(BinaryReader reader)
    {
      // Nothing follows Onu in a response, so any bytes left in the stream after it are not read
      // here.
      try { this.Onu.Unpack(reader); }
      catch (Exception) { throw new MessageUnpackException("Onu"); }

    }

    //--------------------------------
    // Overridden from IHasByteLength.

    public virtual int GetByteLength()
    {

      int length = 0;

      length += 6 * 1; // Onu

      return length;
    }

    //--------------------------------
    // Overridden from ICloneable.

    public WriteOnuI2cDeviceResponse Clone()
    {
      WriteOnuI2cDeviceResponse temp = new WriteOnuI2cDeviceResponse();

      temp.Onu = Onu.Clone();

      return temp;
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }

  }

  #endregion

  #region Descriptor

  // This is for the 'WriteOnuI2cDevice' message.
  internal class WriteOnuI2cDeviceDescriptor : MessageDescriptor
  {
    /// <summary>
    /// messageID must equal the ID both message classes report through IMessagePart.MessageID.
    /// </summary>
    public WriteOnuI2cDeviceDescriptor()
      : base	(requestType : typeof(WriteOnuI2cDeviceRequest),
				responseType : typeof(WriteOnuI2cDeviceResponse),
				messageID : 0x0067,
				shortName : "WriteOnuI2cDevice",
				longName : "Write ONU I2C Device",
				description : "ONU I2c write",
        category : Categories.OnuLowLevel
				)
	{
	}

    /// <summary>
    /// No converters are supplied for either direction, and each call returns a new empty array.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get { return new IMessageConverter[0]; }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get { return new IMessageConverter[0]; }
    }

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // The fields are listed in wire order, Onu, I2cDeviceAddr, ToWriteCount and ToWrite, and
      // GetRequestFields returns the same four.
      IFieldDescriptor[] list = new IFieldDescriptor[4]
      {
        new WriteOnuI2cDevice_IDField_OnuFieldDescriptor(),
        new WriteOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor(),
        new WriteOnuI2cDevice_Request_ToWriteCountFieldDescriptor(),
        new WriteOnuI2cDevice_Request_ToWriteFieldDescriptor()
      };

      return list;
    }

    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      // Onu is the only ID field, and it is the value SendResult compares between request and
      // response.
      IFieldDescriptor[] list = new IFieldDescriptor[1] {
        new WriteOnuI2cDevice_IDField_OnuFieldDescriptor()
      };

      return list;
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      IFieldDescriptor[] list = new IFieldDescriptor[4] {
        new WriteOnuI2cDevice_IDField_OnuFieldDescriptor(),
        new WriteOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor(),
        new WriteOnuI2cDevice_Request_ToWriteCountFieldDescriptor(),
        new WriteOnuI2cDevice_Request_ToWriteFieldDescriptor()
      };

      return list;
    }
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      // The response exposes only the ID field, matching its Pack and Unpack.
      IFieldDescriptor[] list = new IFieldDescriptor[1] {
        new WriteOnuI2cDevice_IDField_OnuFieldDescriptor()
      };

      return list;
    }
  }

  // This is for 'Onu' in the 'WriteOnuI2cDevice' message.
  internal class WriteOnuI2cDevice_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, WriteOnuI2cDeviceRequest, WriteOnuI2cDeviceResponse>
  {
    /// <summary>
    /// One descriptor serves both message types because Onu appears in both. GetValue and SetValue
    /// are overloaded per parent type.
    /// </summary>
    public WriteOnuI2cDevice_IDField_OnuFieldDescriptor()
      : base	(shortName : "Onu",
				longName : "ONU",
				description : "ONU that has the I2C device"
				)
		{
		}

    public override MacAddress GetValue(WriteOnuI2cDeviceRequest parent)
    {
      return parent.Onu;
    }
    public override void SetValue(WriteOnuI2cDeviceRequest parent, MacAddress value)
    {
      // The value goes through the Onu setter, so null throws ArgumentNullException.
      parent.Onu = value;
    }

    public override MacAddress GetValue(WriteOnuI2cDeviceResponse parent)
    {
      return parent.Onu;
    }
    public override void SetValue(WriteOnuI2cDeviceResponse parent, MacAddress value)
    {
      parent.Onu = value;
    }
  }

  // This is for 'I2cDeviceAddr' in the 'WriteOnuI2cDevice' message.
  internal class WriteOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor : FieldDescriptor<byte, WriteOnuI2cDeviceRequest>
  {
    public WriteOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor()
      : base	(shortName : "I2cDeviceAddr",
				longName : "I2c Device Addr",
				description : "I2C device address"
				)
		{
		}

    public override byte GetValue(WriteOnuI2cDeviceRequest parent)
    {
      return parent.I2cDeviceAddr;
    }
    public override void SetValue(WriteOnuI2cDeviceRequest parent, byte value)
    {
      parent.I2cDeviceAddr = value;
    }
  }

  // This is for 'ToWriteCount' in the 'WriteOnuI2cDevice' message.
  internal class WriteOnuI2cDevice_Request_ToWriteCountFieldDescriptor : FieldDescriptor<ushort, WriteOnuI2cDeviceRequest>
  {
    public WriteOnuI2cDevice_Request_ToWriteCountFieldDescriptor()
      : base	(shortName : "ToWriteCount",
				longName : "To Write Count",
				description : "Number of elements in To Write"
				)
		{
		}

    /// <summary>
    /// The count is derived from ToWrite, so it is read-only here and changes only as the list
    /// changes.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override ushort GetValue(WriteOnuI2cDeviceRequest parent)
    {
      return parent.ToWriteCount;
    }
    // No SetValue because CanSetValue is false.
  }

  // This is for 'ToWrite' in the 'WriteOnuI2cDevice' message.
  internal class WriteOnuI2cDevice_Request_ToWriteFieldDescriptor : FieldDescriptor<BoundedList<byte>, WriteOnuI2cDeviceRequest>
  {
    public WriteOnuI2cDevice_Request_ToWriteFieldDescriptor()
      : base	(shortName : "ToWrite",
				longName : "To Write",
				description : "Data to write to the I2C device"
				)
		{
		}

    public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Full; } }

    public override IListFieldInfo GetListInfo()
    {
      // No fixed length bounds or delimiter are given; the list length is tied to the ToWriteCount
      // field, which precedes it on the wire.
      return new ListFieldInfo<byte>	(
										minLength : null,
										maxLength : null,
										countField : new WriteOnuI2cDevice_Request_ToWriteCountFieldDescriptor(),
										delimiterValue : null
										);
    }

    public override BoundedList<byte> GetValue(WriteOnuI2cDeviceRequest parent)
    {
      return parent.ToWrite;
    }
    public override void SetValue(WriteOnuI2cDeviceRequest parent, BoundedList<byte> value)
    {
      // The value goes through the ToWrite setter, so null, or a list whose MinimumEntries or
      // MaximumEntries differ from the current list's, throws.
      parent.ToWrite = value;
    }
  }

  #endregion

}
