using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Enumerations;
using Ixnedex.Host.Messages.Version1.Structures;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Shared body of the Set request and the Get response: the ONU port, one reserved byte, a
  /// one-byte table count and the tables, written in that order.
  /// </summary>
  public class GetOnuPort8021dCosTranslationResponseBase : PackableNotifyBase, IEquatable<GetOnuPort8021dCosTranslationResponseBase>
  {
    private PortLabel onuPort;
    private byte reserved;
    private BoundedList<OnuPortCosTable> tables;

    public GetOnuPort8021dCosTranslationResponseBase()
    {
      onuPort = new PortLabel();
      reserved = 0;
      tables = new BoundedList<OnuPortCosTable>();
    }
	
    public GetOnuPort8021dCosTranslationResponseBase(PortLabel onuPort, byte reserved, IEnumerable<OnuPortCosTable> tables): this()
    {
      OnuPort = onuPort;
      Reserved = reserved;
      Tables.AddRange(tables);
    }

    public GetOnuPort8021dCosTranslationResponseBase(PortLabel onuPort, byte reserved, params OnuPortCosTable[] tables): this()
    {
      OnuPort = onuPort;
      Reserved = reserved;
      Tables.AddRange(tables);
    }

    [FieldOrder(1)]
    [FieldDescription(Name="ONU/Port", Description="")]
    public PortLabel OnuPort
    {
      get { return onuPort; }
      set
      {
        if (value == OnuPort) return;
        if (value == null) throw new ArgumentNullException();
		onuPort = value;
        OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
      }
    }

    [FieldOrder(2)]
    [FieldDescription(Name="Reserved", Description="")]
    public byte Reserved
    {
      get { return reserved; }
      set
      {
        if (value == Reserved) return;
        reserved = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
      }
    }

    [FieldOrder(3)]
    [FieldDescription(Name="Tables Count")]
    public byte TablesCount
    {
      // The count is cast to a byte, so a list of 256 or more tables would report a wrong count
      // here.
      get { return (byte)Tables.Count; }
    }

    [FieldOrder(4)]
    [FieldDescription(Name="Tables")]
    [TableDescription()]
    public BoundedList<OnuPortCosTable> Tables
    {
      get { return tables; }
      set
      {
        if (value == Tables) return;
		if (value == null) throw new ArgumentNullException();
        // A replacement list must carry the same entry bounds as the current one, so assigning a
        // list cannot widen or narrow the allowed table count.
        if (value.MinimumEntries != tables.MinimumEntries || value.MaximumEntries != tables.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
		tables = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Tables"));
      }
    }

    /// <summary>
    /// Two bodies are equal only when port, reserved byte and every table entry match; the nested
    /// ifs fall through to false on the first difference.
    /// </summary>
    public bool Equals(GetOnuPort8021dCosTranslationResponseBase other)
    {
      if (other == null) return false;
	  else
      if (OnuPort.Equals(other.OnuPort))
      if (Reserved.Equals(other.Reserved))
      if (Tables.EntriesEqual(other.Tables)) return true;
      return false;
    }

    /// <summary>
    /// Wire layout is port, reserved byte, table count, then each table; Unpack reads in exactly
    /// this order, so both must change together.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      OnuPort.Pack(writer);
	  writer.Write(Reserved);
	  // The count goes out before the tables because the reader uses it to decide how many tables
	  // to read.
	  writer.Write(TablesCount);
	  for (int i = 0; i < Tables.Count; ++i) Tables[i].Pack(writer);
    }

    /// <summary>
    /// Each field failure is rethrown as a MessageUnpackException naming that field, so the caller
    /// can see which part of the reply was short or malformed.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      try { OnuPort.Unpack(reader); }
      catch (MessageUnpackException ex) { throw new MessageUnpackException("OnuPort", ex.FailurePath); }
      try { Reserved = reader.ReadByte(); }
      catch (Exception) { throw new MessageUnpackException("Reserved"); }
      // The count is kept in a local and not stored, since TablesCount is always derived from the
      // list itself.
      byte tablesCount = 0;
      try { tablesCount = reader.ReadByte(); }
      catch (Exception) { throw new MessageUnpackException("TablesCount"); }
      try
	  {
	    // Clearing first stops tables from an earlier unpack being kept and counted toward the new
	    // total; a count of zero leaves the list empty.
	    Tables.Clear();
	    while (Tables.Count < tablesCount)
	    {
          OnuPortCosTable item = new OnuPortCosTable();
          item.Unpack(reader);
		  Tables.Add(item);
	    }
      }
      catch (MessageUnpackException ex) { throw new MessageUnpackException("Tables", ex.FailurePath); }
    }

    /// <summary>
    /// Byte length is fixed at ten plus seventeen per table; for example, three tables give 8 + 1 +
    /// 1 + 51 = 61 bytes.
    /// </summary>
    public virtual int GetByteLength()
    {
      int length = 0;
	  // Eight bytes for the port label.
	  length += 8;
	  length += 1;
	  length += 1;
	  // Seventeen bytes per table entry.
	  length += Tables.Count * 17;
      return length;
    }
  }

  /// <summary>
  /// Request that writes the whole translation setting; the reply only echoes the port, which
  /// SendResult checks.
  /// </summary>
  public class SetOnuPort8021dCosTranslationRequest : GetOnuPort8021dCosTranslationResponseBase, IMessageRequest, IEquatable<SetOnuPort8021dCosTranslationRequest>
  {
    public SetOnuPort8021dCosTranslationRequest()
    {
    }

    public SetOnuPort8021dCosTranslationRequest(PortLabel onuPort, byte reserved, IEnumerable<OnuPortCosTable> tables): this()
    {
      OnuPort = onuPort;
      Reserved = reserved;
      Tables.AddRange(tables);
    }

    public SetOnuPort8021dCosTranslationRequest(PortLabel onuPort, byte reserved, params OnuPortCosTable[] tables): this()
    {
      OnuPort = onuPort;
      Reserved = reserved;
      Tables.AddRange(tables);
    }

    /// <summary>
    /// Request and response share message ID 200, which the descriptor below also registers.
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
      get { return 200; }
    }

    /// <summary>
    /// Attempt to send an instance of the message to the Optical Line Terminal.
    /// This method does not throw exceptions, but sets the status of the results
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <returns>Send results</returns>
    public SendResult TrySend(OltCommunication olt)
    {
      // A new empty response is passed in for the terminal's reply to be unpacked into.
      return new SendResult(olt.Send(this, new SetOnuPort8021dCosTranslationResponse()));
    }

    /// <summary>
    /// Send an instance of the message to the Optical Line Terminal
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <exception cref="OltBadIDException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="ResponseFieldInvalidException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="OltMessageNotSupportedException">OLT at specified ID does not support message</exception>
    /// <exception cref="OltIoException">IO error trying to communicate with OLT</exception>
    /// <exception cref="OltTimeoutException">Timeout waiting for OLT response </exception>
    /// <returns>Send results</returns>
    public SendResult Send(OltCommunication olt)
    {
      SendResult results = TrySend(olt);
      // Turns any error status recorded in the result into the matching exception.
      results.ThrowErrorExceptions();
      return results;
    }

    /// <summary>
    /// Attempt to send an instance of the message to the Optical Line Terminal.
    /// This method does not throw exceptions, but sets the status of the results
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <param name="timeout">Time to wait for response before timing out</param>
    /// <returns>Send results</returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SetOnuPort8021dCosTranslationResponse(), timeout));
    }

    /// <summary>
    /// Send an instance of the message to the Optical Line Terminal
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <param name="timeout">Time to wait for response before timing out</param>
    /// <exception cref="OltBadIDException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="ResponseFieldInvalidException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="OltMessageNotSupportedException">OLT at specified ID does not support message</exception>
    /// <exception cref="OltIoException">IO error trying to communicate with OLT</exception>
    /// <exception cref="OltTimeoutException">Timeout waiting for OLT response </exception>
    /// <returns>Send results</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult results = TrySend(olt, timeout);
      results.ThrowErrorExceptions();
      return results;
    }

    /// <summary>
    /// Attempt to send an instance of the message to the Optical Line Terminal.
    /// This method does not throw exceptions, but sets the status of the results
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <param name="timeoutMs">Time to wait for response, in ms, before timing out</param>
    /// <returns>Send results</returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new SetOnuPort8021dCosTranslationResponse(), timeoutMs));
    }
	
    /// <summary>
    /// Send an instance of the message to the Optical Line Terminal
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <param name="timeoutMs">Time to wait for response, in ms, before timing out</param>
    /// <exception cref="OltBadIDException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="ResponseFieldInvalidException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="OltMessageNotSupportedException">OLT at specified ID does not support message</exception>
    /// <exception cref="OltIoException">IO error trying to communicate with OLT</exception>
    /// <exception cref="OltTimeoutException">Timeout waiting for OLT response </exception>
    /// <returns>Send results</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult results = TrySend(olt, timeoutMs);
      results.ThrowErrorExceptions();
      return results;
    }

    public bool Equals(SetOnuPort8021dCosTranslationRequest other)
    {
      if (other == null) return false;
      return base.Equals(other);
    }

    /// <summary>
    /// Result class for SetOnuPort8021dCosTranslationRequest.Send()
    /// </summary>
    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result): base(result)
      {
        // On success the echoed port must equal the one sent; a mismatch throws even though the
        // send itself worked.
        if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort)) throw new IDFieldMismatchException(
                string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
      }

      /// <summary>
      /// The defining request
      /// </summary>
      new public SetOnuPort8021dCosTranslationRequest Request { get { return (SetOnuPort8021dCosTranslationRequest)base.Request; } }

      /// <summary>
      /// The defining response
      /// </summary>
      new public SetOnuPort8021dCosTranslationResponse Response { get { return (SetOnuPort8021dCosTranslationResponse)base.Response; } }
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }

    public override int GetByteLength()
    {
      int length = 0;
      length += base.GetByteLength();
      return length;
    }

    /// <summary>
    /// Port and tables are cloned so the copy shares no mutable parts with this request.
    /// </summary>
    public SetOnuPort8021dCosTranslationRequest Clone()
    {
      SetOnuPort8021dCosTranslationRequest clone = new SetOnuPort8021dCosTranslationRequest();
      clone.OnuPort = OnuPort.Clone();
	  clone.Reserved = Reserved;
      clone.Tables = Tables.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// A Set request carries the same fields as the Get response, so it can be turned into one; the
    /// descriptor uses this for message 199.
    /// </summary>
    public GetOnuPort8021dCosTranslationResponse ToGetResponse()
    {
      GetOnuPort8021dCosTranslationResponse value = new GetOnuPort8021dCosTranslationResponse();
      value.OnuPort = OnuPort.Clone();
      value.Reserved = Reserved;
      value.Tables = Tables.Clone();
      return value;
    }
  }

  /// <summary>
  /// Shared body of the Get request and the Set response: only the eight-byte port label.
  /// </summary>
  public class GetOnuPort8021dCosTranslationRequestBase : PackableNotifyBase, IEquatable<GetOnuPort8021dCosTranslationRequestBase>
  {
    private PortLabel onuPort;

    public GetOnuPort8021dCosTranslationRequestBase()
    {
      onuPort = new PortLabel();
    }

    public GetOnuPort8021dCosTranslationRequestBase(PortLabel onuPort): this()
    {
      OnuPort = onuPort;
    }

    public PortLabel OnuPort
    {
      get { return onuPort; }
      set
      {
        if (value == OnuPort) return;
        if (value == null) throw new ArgumentNullException();
        onuPort = value;
        OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
      }
    }

    public bool Equals(GetOnuPort8021dCosTranslationRequestBase other)
    {
      if (other == null) return false;
      return OnuPort.Equals(other.OnuPort);
    }

    public override void Pack(BinaryWriter writer)
    {
      OnuPort.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      try { OnuPort.Unpack(reader); }
      catch (MessageUnpackException ex) { throw new MessageUnpackException("OnuPort", ex.FailurePath); }
    }

    public virtual int GetByteLength()
    {
      int length = 0;
      length += 8;
      return length;
    }
  }

  /// <summary>
  /// Reply to message 200; it carries only the port so the sender can match it to its request.
  /// </summary>
  public class SetOnuPort8021dCosTranslationResponse : GetOnuPort8021dCosTranslationRequestBase, IMessageResponse, IEquatable<SetOnuPort8021dCosTranslationResponse>
  {

    public SetOnuPort8021dCosTranslationResponse()
    {
    }

    UInt16 IMessagePart.MessageID
    {
      get { return 200; }
    }

    public bool Equals(SetOnuPort8021dCosTranslationResponse other)
    {
      if (other == null) return false;
      return base.Equals(other);
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }

    public override int GetByteLength()
    {
      int length = 0;
      length += base.GetByteLength();
      return length;
    }

    public SetOnuPort8021dCosTranslationResponse Clone()
    {
      SetOnuPort8021dCosTranslationResponse clone = new SetOnuPort8021dCosTranslationResponse();
      clone.OnuPort = OnuPort.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// The echoed port is enough to build the matching Get request.
    /// </summary>
    public GetOnuPort8021dCosTranslationRequest ToGetRequest()
    {
      GetOnuPort8021dCosTranslationRequest value = new GetOnuPort8021dCosTranslationRequest();
      value.OnuPort = OnuPort.Clone();
      return value;
    }
  }

  /// <summary>
  /// Ties request, response, ID 200 and the field lists together, and offers conversions to the
  /// message with ID 199.
  /// </summary>
  class SetOnuPort8021dCosTranslationDescriptor : MessageDescriptor
  {
    public SetOnuPort8021dCosTranslationDescriptor()
      : base(typeof(SetOnuPort8021dCosTranslationRequest), typeof(SetOnuPort8021dCosTranslationResponse),
        200, "SetOnuPort8021dCosTranslation", "Set ONU Port 802.1d COS Translation", "Manage ONU port 802.1p CoS Translation", Categories.PortManagement)
    { }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        return new IMessageConverter[] 
            { 
              new MessageConverter<SetOnuPort8021dCosTranslationRequest, GetOnuPort8021dCosTranslationResponse>
                  ("Get ONU Port 802.1d COS Translation Response", 199,
                  new MessagePartConverter<SetOnuPort8021dCosTranslationRequest, GetOnuPort8021dCosTranslationResponse>(ToGetResponse))
            };
      }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[] 
            { 
              new MessageConverter<SetOnuPort8021dCosTranslationResponse, GetOnuPort8021dCosTranslationRequest>
                  ("Get ONU Port 802.1d COS Translation Request", 199,
                  new MessagePartConverter<SetOnuPort8021dCosTranslationResponse, GetOnuPort8021dCosTranslationRequest>(ToGetRequest))
            };
      }
    }

    private static GetOnuPort8021dCosTranslationResponse 
        ToGetResponse(SetOnuPort8021dCosTranslationRequest source)
    { return source.ToGetResponse(); }
    private static GetOnuPort8021dCosTranslationRequest 
        ToGetRequest(SetOnuPort8021dCosTranslationResponse source)
    { return source.ToGetRequest(); }

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] {
        new GetOnuPort8021dCosTranslation_IDField_OnuPortFieldDescriptor(), 
        new GetOnuPort8021dCosTranslation_Response_ReservedFieldDescriptor(), 
        new GetOnuPort8021dCosTranslation_Response_TablesCountFieldDescriptor(), 
        new GetOnuPort8021dCosTranslation_Response_TablesFieldDescriptor(), 
      };
    }
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[] {
        new GetOnuPort8021dCosTranslation_IDField_OnuPortFieldDescriptor(), 
      };
    }
    /// <summary>
    /// The request field list includes the derived table count, matching the count byte on the
    /// wire.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
        new GetOnuPort8021dCosTranslation_IDField_OnuPortFieldDescriptor(), 
        new GetOnuPort8021dCosTranslation_Response_ReservedFieldDescriptor(), 
        new GetOnuPort8021dCosTranslation_Response_TablesCountFieldDescriptor(), 
        new GetOnuPort8021dCosTranslation_Response_TablesFieldDescriptor(), 
      };
    }
    /// <summary>
    /// The response holds only the port, so its only field is that ID field.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] {
        new GetOnuPort8021dCosTranslation_IDField_OnuPortFieldDescriptor(), 
      };
    }
  }
}
