using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>  
  /// </summary>
  public class AddOnuIgmpGroupsWithVidResponseBase : PackableNotifyBase, IEquatable<AddOnuIgmpGroupsWithVidResponseBase>
  {
    /// <summary>
    /// Shared base for replies that carry only the target ONU MAC address, used here by the
    /// get-groups request.
    /// </summary>
    private Utilities.MacAddress onu;

    /// <summary>  
    /// </summary>
    public AddOnuIgmpGroupsWithVidResponseBase()
    {
      this.onu = new Utilities.MacAddress();
    }

    /// <summary>  
    /// </summary>
    /// <param name="onu">MAC Address of target ONU</param>
    public AddOnuIgmpGroupsWithVidResponseBase(Utilities.MacAddress onu)
        : this()
    {
      this.Onu = onu;
    }

    /// <summary>
    /// (Identifier)MAC address of target ONU
    /// </summary>
    public Utilities.MacAddress Onu
    {
      get
      {
        return onu;
      }
      set
      {
        // Reference comparison: assigning the same instance raises no PropertyChanged, and null is
        // rejected only after that check.
        if (value == this.Onu) return;
        if (value == null) throw new ArgumentNullException();

        onu = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
      }
    }

    /// <summary>
    /// Tests equality with another AddOnuIgmpGroupsWithVidResponseBase instance.
    /// </summary>
    /// <param name="other">The object to compare this with.</param>
    public bool Equals(AddOnuIgmpGroupsWithVidResponseBase other)
    {
      if (other == null)
        return false;
      return this.Onu.Equals(other.Onu);
    }

    public override void Pack(System.IO.BinaryWriter writer)
    {
      Onu.Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader)
    {
      try
      {
        Onu.Unpack(reader);
      }
      catch (System.Exception)
      {
        throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Onu");
      }

    }
    public virtual int GetByteLength()
    {
      int len = 0;
      // A MAC address is packed as 6 bytes, so this message is always 6 bytes long.
      len += 6; // Onu
      return len;
    }
  }
  /// <remarks />
  public class GetOnuIgmpGroupWithVidRequest : AddOnuIgmpGroupsWithVidResponseBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, System.IEquatable<GetOnuIgmpGroupWithVidRequest>
  {
    /// <summary>  
    /// </summary>
    public GetOnuIgmpGroupWithVidRequest()
    {
    }

    /// <summary>  
    /// </summary>
    /// <param name="onu">MAC Address of target ONU</param>
    public GetOnuIgmpGroupWithVidRequest(Utilities.MacAddress onu)
        : this()
    {
      this.Onu = onu;
    }


    /// <summary>
    /// The request and its response share message ID 0x1be; the descriptor registers the same
    /// value.
    /// </summary>
    ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 0x1be; } }

    /// <summary>
    /// Asynchronous sending method for GetOnuIgmpGroupWithVid
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOnuIgmpGroupWithVidRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
    {
      // A new empty response is passed for the connection to fill; SendResult then checks the
      // reply's ONU against the request.
      return new GetOnuIgmpGroupWithVidRequest.SendResult(olt.Send(this, new GetOnuIgmpGroupWithVidResponse()));
    }

    /// <summary>
    /// Sending Method for GetOnuIgmpGroupWithVid
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOnuIgmpGroupWithVidRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
    {
      GetOnuIgmpGroupWithVidRequest.SendResult result = TrySend(olt);
      // TrySend reports failure in its result; this variant throws those errors instead.
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// Asynchronous sending method for GetOnuIgmpGroupWithVid
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <param name="timeout">Send operation is given up and responses are discarded after approximately this amount of time</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOnuIgmpGroupWithVidRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
    {
      return new GetOnuIgmpGroupWithVidRequest.SendResult(olt.Send(this, new GetOnuIgmpGroupWithVidResponse(), timeout));
    }

    /// <summary>
    /// Sending Method for GetOnuIgmpGroupWithVid
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <param name="timeout">Send operation is given up and responses are discarded after approximately this amount of time</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOnuIgmpGroupWithVidRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
    {
      GetOnuIgmpGroupWithVidRequest.SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// Asynchronous sending method for GetOnuIgmpGroupWithVid
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <param name="timeoutMs">Send operation is given up and responses are discarded after approximately this many milliseconds</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOnuIgmpGroupWithVidRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
    {
      return new GetOnuIgmpGroupWithVidRequest.SendResult(olt.Send(this, new GetOnuIgmpGroupWithVidResponse(), timeoutMs));
    }

    /// <summary>
    /// Sending Method for GetOnuIgmpGroupWithVid
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <param name="timeoutMs">Send operation is given up and responses are discarded after approximately this many milliseconds</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOnuIgmpGroupWithVidRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
    {
      GetOnuIgmpGroupWithVidRequest.SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }
    /// <summary>
    /// Tests equality with another GetOnuIgmpGroupWithVidRequest instance.
    /// </summary>
    /// <param name="other">The object to compare this with.</param>
    public bool Equals(GetOnuIgmpGroupWithVidRequest other)
    {
      if (other == null)
        return false;
      return base.Equals(other);
    }

    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }
    public override int GetByteLength()
    {
      int len = base.GetByteLength();
      return len;
    }
    public new GetOnuIgmpGroupWithVidRequest Clone()
    {
      GetOnuIgmpGroupWithVidRequest clone = new GetOnuIgmpGroupWithVidRequest();
      // The MAC is cloned so the copy does not share the address object with this request.
      clone.Onu = this.Onu.Clone();
      return clone;
    }
    Object ICloneable.Clone()
    {
      return this.Clone();
    }
    /// <summary>
    /// Builds an add-groups response for the same ONU; the descriptor registers it as the converter
    /// to message 0x1bc.
    /// </summary>
    public AddOnuIgmpGroupsWithVidResponse ToAddResponse()
    {
      AddOnuIgmpGroupsWithVidResponse result = new AddOnuIgmpGroupsWithVidResponse();
      result.Onu = this.Onu.Clone();
      return result;
    }
    /// <summary>
    /// Same as ToAddResponse but for the delete-group response, message 0x1bd.
    /// </summary>
    public DeleteOnuIgmpGroupWithVidResponse ToDeleteResponse()
    {
      DeleteOnuIgmpGroupWithVidResponse result = new DeleteOnuIgmpGroupWithVidResponse();
      result.Onu = this.Onu.Clone();
      return result;
    }
    public new class SendResult : OltCommunicationLib.SendMessageResponse
    {
      internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
      {
        // On success the reply must name the same ONU as the request; a mismatch throws from the
        // constructor, so the caller never receives this result.
        if (this.IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
            {
                throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException("ID field mismatch! Onu value was " + this.Request.Onu + ", is now " + this.Response.Onu );
        }
      }
      public new GetOnuIgmpGroupWithVidRequest Request
      {
        // These casts hold because TrySend always pairs this request with a
        // GetOnuIgmpGroupWithVidResponse.
        get { return (GetOnuIgmpGroupWithVidRequest)base.Request; }
      }
      public new GetOnuIgmpGroupWithVidResponse Response
      {
        get { return (GetOnuIgmpGroupWithVidResponse)base.Response; }
      }
    }

  }
  /// <summary>  
  /// </summary>
  public class AddOnuIgmpGroupsWithVidRequestBase : PackableNotifyBase, IEquatable<AddOnuIgmpGroupsWithVidRequestBase>
  {
    private Utilities.MacAddress onu;
    /// <summary>
    /// Shared base for messages carrying an ONU MAC and a list of IGMP groups; the list keeps its
    /// entry bounds for the object's lifetime.
    /// </summary>
    private Ixnedex.Host.MessageFramework.BoundedList<OnuIgmpGroup> groups;

    /// <summary>  
    /// </summary>
    public AddOnuIgmpGroupsWithVidRequestBase()
    {
      this.onu = new Utilities.MacAddress();
      this.groups = new Ixnedex.Host.MessageFramework.BoundedList<OnuIgmpGroup>();
    }

    /// <summary>  
    /// </summary>
    /// <param name="onu">MAC Address of target ONU</param>
    /// <param name="groups">List of IGMP groups.</param>
    public AddOnuIgmpGroupsWithVidRequestBase(Utilities.MacAddress onu, System.Collections.Generic.IEnumerable<Ixnedex.Host.Messages.Tip.Structures.OnuIgmpGroup> groups)
        : this()
    {
      this.Onu = onu;

      // AddRange on the existing list keeps its bounds; a null groups argument is passed straight
      // to AddRange.
      this.Groups.AddRange(groups);


    }

    /// <summary>  
    /// </summary>
    /// <param name="onu">MAC Address of target ONU</param>
    /// <param name="groups">List of IGMP groups.</param>
    public AddOnuIgmpGroupsWithVidRequestBase(Utilities.MacAddress onu, params Ixnedex.Host.Messages.Tip.Structures.OnuIgmpGroup[] groups)
        : this()
    {
      this.Onu = onu;

      this.Groups.AddRange(groups);

    }

    /// <summary>
    /// (Identifier)MAC address of target ONU
    /// </summary>
    public Utilities.MacAddress Onu
    {
      get
      {
        return onu;
      }
      set
      {
        if (value == this.Onu) return;
        if (value == null) throw new ArgumentNullException();

        onu = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
      }
    }

    /// <summary>
    /// Number of OnuIgmpGroup objects<br />Auto-managed Count property for list Groups
    /// </summary>
    public byte GroupsCount
    {
      get
      {
        // The cast wraps above 255 entries, e.g. 300 becomes 44, which would make the packed count
        // disagree with the entries written.
        return (byte)(this.Groups.Count);
      }
    }

    /// <summary>
    /// (Read/Write)Number of OnuIgmpGroup objects
    /// </summary>
    public Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OnuIgmpGroup> Groups
    {
      get
      {
        return groups;
      }
      set
      {
        if (value == this.Groups) return;
        if (value == null) throw new ArgumentNullException();
        // A replacement list must keep the same bounds, so Clone-based copies such as ToAddRequest
        // remain assignable.
        if (value.MinimumEntries != groups.MinimumEntries
          || value.MaximumEntries != groups.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

        groups = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Groups"));
      }
    }

    /// <summary>
    /// Tests equality with another AddOnuIgmpGroupsWithVidRequestBase instance.
    /// </summary>
    /// <param name="other">The object to compare this with.</param>
    public bool Equals(AddOnuIgmpGroupsWithVidRequestBase other)
    {
      if (other == null)
        return false;
      // Groups are compared by entries, in list order, not by list instance.
      return this.Onu.Equals(other.Onu) &&
              this.Groups.EntriesEqual(other.Groups);
    }

    /// <summary>
    /// Packs up a AddOnuIgmpGroupsWithVidRequestBase into a binary frame to send to an OLT.
    /// </summary>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      Onu.Pack(writer);
      // Wire layout is 6-byte MAC, one count byte, then each group; Unpack reads the same order.
      writer.Write(this.GroupsCount);
      for (int i = 0; i < Groups.Count; i++)
      {
        Groups[i].Pack(writer);
      }

    }

    /// <summary>
    /// Unpacks a AddOnuIgmpGroupsWithVidRequestBase from a binary frame that was sent from an OLT.
    /// </summary>
    public override void Unpack(System.IO.BinaryReader reader)
    {
      try
      {
        Onu.Unpack(reader);
      }
      catch (System.Exception)
      {
        throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Onu");
      }

      System.Byte _GroupsCount_ = 0;
      try
      {
        _GroupsCount_ = reader.ReadByte();
      }
      catch (System.Exception)
      {
        throw new Ixnedex.Host.MessageFramework.MessageUnpackException("GroupsCount");
      }

      try
      {
        // Clearing first makes Unpack replace rather than append; a failure partway leaves the
        // items read so far.
        this.Groups.Clear();
        // A count of 0 leaves Groups empty without reading further.
        while (this.Groups.Count < _GroupsCount_)
        {
          Ixnedex.Host.Messages.Tip.Structures.OnuIgmpGroup item = new OnuIgmpGroup();
          item.Unpack(reader);
          this.Groups.Add(item);
        }
      }
      catch (Ixnedex.Host.MessageFramework.MessageUnpackException subException)
      {
        // Item failures get "Groups" prepended to their failure path; exceptions of other types
        // are not caught here.
        throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Groups", subException.FailurePath);
      }

    }

    public virtual int GetByteLength()
    {
      int len = 0;
      len += 6; // Onu
      len++;
      // Each group is counted as 7 bytes; with 3 groups the total is 6 + 1 + 21 = 28.
      len += (7 * Groups.Count);
      return len;
    }
  }
  /// <remarks />
  public class GetOnuIgmpGroupWithVidResponse : AddOnuIgmpGroupsWithVidRequestBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, System.IEquatable<GetOnuIgmpGroupWithVidResponse>
  {
    /// <summary>  
    /// </summary>
    public GetOnuIgmpGroupWithVidResponse()
    {
    }


    /// <summary>
    /// Same message ID as the request, 0x1be; request and response are told apart by direction, not
    /// ID.
    /// </summary>
    ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 0x1be; } }


    /// <summary>
    /// Tests equality with another GetOnuIgmpGroupWithVidResponse instance.
    /// </summary>
    /// <param name="other">The object to compare this with.</param>
    public bool Equals(GetOnuIgmpGroupWithVidResponse other)
    {
      if (other == null)
        return false;
      return base.Equals(other);
    }

    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }
    public override int GetByteLength()
    {
      int len = base.GetByteLength();
      return len;
    }
    public new GetOnuIgmpGroupWithVidResponse Clone()
    {
      GetOnuIgmpGroupWithVidResponse clone = new GetOnuIgmpGroupWithVidResponse();
      clone.Onu = this.Onu.Clone();
      // Groups is cloned so it keeps the original bounds, which the Groups setter requires.
      clone.Groups = this.Groups.Clone();
      return clone;
    }
    Object ICloneable.Clone()
    {
      return this.Clone();
    }
    /// <summary>
    /// Turns a read result into an add request for the same ONU and groups, message 0x1bc, with
    /// copied data.
    /// </summary>
    public AddOnuIgmpGroupsWithVidRequest ToAddRequest()
    {
      AddOnuIgmpGroupsWithVidRequest result = new AddOnuIgmpGroupsWithVidRequest();
      result.Onu = this.Onu.Clone();
      result.Groups = this.Groups.Clone();
      return result;
    }
    /// <summary>
    /// Same as ToAddRequest but for the delete request, message 0x1bd.
    /// </summary>
    public DeleteOnuIgmpGroupWithVidRequest ToDeleteRequest()
    {
      DeleteOnuIgmpGroupWithVidRequest result = new DeleteOnuIgmpGroupWithVidRequest();
      result.Onu = this.Onu.Clone();
      result.Groups = this.Groups.Clone();
      return result;
    }
  }
  /// <summary>
  /// Describes messages
  /// </summary>
  internal class GetOnuIgmpGroupWithVidDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
  {
    /// <summary>  
    /// </summary>
    public GetOnuIgmpGroupWithVidDescriptor()
      : base(typeof(GetOnuIgmpGroupWithVidRequest), typeof(GetOnuIgmpGroupWithVidResponse),
      0x1be,
      "GetOnuIgmpGroupWithVid",
      "Get ONU IGMP Group with VID",
      "Manage ONU IGMP groups",
      Categories.Igmp)
    {

    }

    /// <summary>
    /// Request converters map a get request to add and delete responses for the same ONU, matching
    /// the ToAddResponse and ToDeleteResponse methods.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        return new IMessageConverter[] {
                new MessageConverter<Ixnedex.Host.Messages.Tip.GetOnuIgmpGroupWithVidRequest, Ixnedex.Host.Messages.Tip.AddOnuIgmpGroupsWithVidResponse>(
                    "Add ONU IGMP Groups with VID Response",
                    0x1bc,
                    ToAddResponse),
                new MessageConverter<Ixnedex.Host.Messages.Tip.GetOnuIgmpGroupWithVidRequest, Ixnedex.Host.Messages.Tip.DeleteOnuIgmpGroupWithVidResponse>(
                    "Delete ONU IGMP Group with VID Response",
                    0x1bd,
                    ToDeleteResponse)
            };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[] {
                new MessageConverter<Ixnedex.Host.Messages.Tip.GetOnuIgmpGroupWithVidResponse, Ixnedex.Host.Messages.Tip.AddOnuIgmpGroupsWithVidRequest>(
                    "Add ONU IGMP Groups with VID Request",
                    0x1bc,
                    ToAddRequest),
                new MessageConverter<Ixnedex.Host.Messages.Tip.GetOnuIgmpGroupWithVidResponse, Ixnedex.Host.Messages.Tip.DeleteOnuIgmpGroupWithVidRequest>(
                    "Delete ONU IGMP Group with VID Request",
                    0x1bd,
                    ToDeleteRequest)
            };
      }
    }

    private static AddOnuIgmpGroupsWithVidResponse ToAddResponse(GetOnuIgmpGroupWithVidRequest source) { return source.ToAddResponse(); }

    private static DeleteOnuIgmpGroupWithVidResponse ToDeleteResponse(GetOnuIgmpGroupWithVidRequest source) { return source.ToDeleteResponse(); }

    private static AddOnuIgmpGroupsWithVidRequest ToAddRequest(GetOnuIgmpGroupWithVidResponse source) { return source.ToAddRequest(); }

    private static DeleteOnuIgmpGroupWithVidRequest ToDeleteRequest(GetOnuIgmpGroupWithVidResponse source) { return source.ToDeleteRequest(); }


    public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
    {
      return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { 
                new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor(),
                new AddOnuIgmpGroupsWithVid_Request_GroupsCountFieldDescriptor(),
                new AddOnuIgmpGroupsWithVid_Request_GroupsFieldDescriptor()
            };
    }

    /// <summary>
    /// Only the ONU field identifies the message; SendResult compares it between request and reply.
    /// </summary>
    public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
    {
      return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { 
                new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor()
            };
    }

    /// <summary>
    /// The request carries only the ONU; the count and groups come back in the response only.
    /// </summary>
    public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
    {
      return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { 
                new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor()
            };
    }

    public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
    {
      return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { 
                new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor(),
                new AddOnuIgmpGroupsWithVid_Request_GroupsCountFieldDescriptor(),
                new AddOnuIgmpGroupsWithVid_Request_GroupsFieldDescriptor()
            };
    }

  }
}
