/*
 * Defines message 81, which asks for the logical links tied to one VLAN tag, along with its reply
 * and the metadata the framework uses to describe both. The request carries only NetworkVlan.
 * TrySend sends it with an empty GetLogicalLinksForVlanTagResponse, and SendResult checks that the
 * reply echoes the same tag. The response packs NetworkVlan, a UInt16 count and then that many
 * LogLink entries, and Unpack reads them back in the same order. The descriptor registers both
 * types under ID 81 and lists NetworkVlan as the ID field shared by request and response, with
 * LinksCount and Links as response-only fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
  [ExcludeFromCodeCoverage]
  public class GetLogicalLinksForVlanTagRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetLogicalLinksForVlanTagRequest>
  {
    private VlanTag networkVlan;

    public GetLogicalLinksForVlanTagRequest()
    {
      networkVlan = new VlanTag();
    }
    public GetLogicalLinksForVlanTagRequest(VlanTag networkVlan) : this()
    {
      // Goes through the setter after this() made a default tag, so a null argument throws
      // ArgumentNullException.
      NetworkVlan = networkVlan;
    }
    public VlanTag NetworkVlan
    {
      get
      {
        return networkVlan;
      }
      set
      {
        // networkVlan is never null, because it is set in the constructor and null is rejected
        // below. An equal reference returns early with no PropertyChanged event, and null always
        // throws.
        if (value == NetworkVlan)
        {
          return; 
        }
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        networkVlan = value;

        OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
      }
    }

    #region IMessagePart Properties

    ushort IMessagePart.MessageID
    {
      // Matches the 81 used by the response and by the descriptor below.
      get { return 81; }
    }

    #endregion
    #region Send/TrySend

    public SendResult TrySend(OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new GetLogicalLinksForVlanTagResponse()));
    }

    public SendResult Send(OltCommunication olt)
    {
      var res = TrySend(olt);
      // Send turns error results into exceptions via ThrowErrorExceptions; TrySend leaves them in
      // the returned result for the caller to inspect.
      res.ThrowErrorExceptions();
      return res;
    }

    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new GetLogicalLinksForVlanTagResponse(), timeout));
    }

    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      var res = TrySend(olt, timeout);
      res.ThrowErrorExceptions();
      return res;
    }

    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new GetLogicalLinksForVlanTagResponse(), timeoutMs));
    }

    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      var res = TrySend(olt, timeoutMs);
      res.ThrowErrorExceptions();
      return res;
    }
    #endregion

    #region IComparable Implementation
    public bool Equals(GetLogicalLinksForVlanTagRequest other)
    {
      if (other == null)
      {
        return false;
      }
      // Compares only NetworkVlan, the sole request field; a null other gives false.
      return (NetworkVlan.Equals(other.NetworkVlan));
    }

    #endregion

    #region Pack/Unpack Functions
    public override void Pack(BinaryWriter writer)
    {
      NetworkVlan.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      try
      {
        NetworkVlan.Unpack(reader);
      }
      catch (Exception)
      {
        // Any failure while reading the tag is reported as a MessageUnpackException naming
        // NetworkVlan.
        throw new MessageUnpackException("NetworkVlan");
      }
    }
    #endregion

    #region GetByteLength
    public virtual int GetByteLength()
    {
      int result = 0;
      // The packed request is just the VLAN tag, counted as 2 bytes.
      result += sizeof(UInt16);
      return result;
    }
    #endregion

    public GetLogicalLinksForVlanTagRequest Clone()
    {
      var result = new GetLogicalLinksForVlanTagRequest();
      // Clones the tag rather than sharing this request's VlanTag reference.
      result.NetworkVlan = NetworkVlan.Clone();
      return result;
    }
    
    object ICloneable.Clone()
    {
      return Clone();
    }
    [ExcludeFromCodeCoverage]
    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        // On success the reply must carry the same NetworkVlan as the request. Otherwise
        // IDFieldMismatchException is thrown from this constructor, so even TrySend can throw.
        if (IsSuccess && (! Request.NetworkVlan.Equals(Response.NetworkVlan)))
        {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! NetworkVlan value was {0}, is now {1}", Request.NetworkVlan, Response.NetworkVlan));
        }
      }

      public new GetLogicalLinksForVlanTagRequest Request
      {
        get
        {
          return (GetLogicalLinksForVlanTagRequest)base.Request;
        }
      }

      public new GetLogicalLinksForVlanTagResponse Response
      {
        get
        {
          return (GetLogicalLinksForVlanTagResponse)base.Response;
        }
      }
    }
  }

  [ExcludeFromCodeCoverage]
  public class GetLogicalLinksForVlanTagResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetLogicalLinksForVlanTagResponse>
  {
    private VlanTag networkVlan;
    /// <summary>
    /// Starts as a default BoundedList. Its MinimumEntries and MaximumEntries become the bounds
    /// that every replacement list has to match.
    /// </summary>
    private BoundedList<LogLink> links;

    public GetLogicalLinksForVlanTagResponse()
    {
      networkVlan = new VlanTag();
      links = new BoundedList<LogLink>();
    }
    public VlanTag NetworkVlan
    {
      get
      {
        return networkVlan;
      }
      set
      {
        if (value == NetworkVlan)
        {
          return; 
        }
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        networkVlan = value;

        OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
      }
    }

    public UInt16 LinksCount
    {
      get
      {
        // Derived from Links rather than stored; Pack writes it as the count prefix ahead of the
        // entries.
        return (UInt16)Links.Count;
      }
    }

    public BoundedList<LogLink> Links
    {
      get
      {
        return links;
      }
      set
      {
        if (value == Links)
        {
          return; 
        }
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        // A new list is accepted only when both of its bounds equal the current list's; otherwise
        // the setter throws ArgumentException and keeps the old list.
        if ((value.MinimumEntries != links.MinimumEntries) || (value.MaximumEntries != links.MaximumEntries))
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        links = value;

        OnPropertyChanged(new PropertyChangedEventArgs("Links"));
      }
    }

    #region IMessagePart Properties

    ushort IMessagePart.MessageID
    {
      get { return 81; }
    }

    #endregion
    #region IComparable Implementation
    public bool Equals(GetLogicalLinksForVlanTagResponse other)
    {
      if (other == null)
      {
        return false;
      }
      // Both the tags must be equal and Links.EntriesEqual must hold for the responses to count as
      // equal.
      return (NetworkVlan.Equals(other.NetworkVlan) && Links.EntriesEqual(other.Links));
    }

    #endregion

    #region Pack/Unpack Functions
    public override void Pack(BinaryWriter writer)
    {
      NetworkVlan.Pack(writer);
      // Wire order is tag, UInt16 count, then each LogLink in list order; Unpack reads the same
      // sequence back.
      writer.Write(LinksCount);
      foreach (var result in Links)
      {
        result.Pack(writer);
      }
    }

    public override void Unpack(BinaryReader reader)
    {
      try
      {
        NetworkVlan.Unpack(reader);
      }
      catch (Exception)
      {
        throw new MessageUnpackException("NetworkVlan");
      }
      UInt16 tempLinksCount = 0;
      try
      {
        tempLinksCount = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("LinksCount");
      }
      try
      {
        // Clears first so entries from an earlier Unpack or assignment are replaced, not appended
        // to; a count of 0 leaves Links empty.
        Links.Clear();
        // Reads exactly the announced number of LogLink entries, consuming each from the stream in
        // order.
        while(Links.Count < tempLinksCount)
        {
          var item = new LogLink();
          item.Unpack(reader);
          Links.Add(item);
        }
      }
      catch (MessageUnpackException e)
      {
        // A failing entry is reported under Links with its inner failure path; entries read before
        // it stay in Links.
        throw new MessageUnpackException("Links", e.FailurePath);
      }
    }
    #endregion

    #region GetByteLength
    public virtual int GetByteLength()
    {
      int result = 0;
      result += sizeof(UInt16);
      result += sizeof(UInt16);
      // Each LogLink counts 10 bytes on top of 2 for the tag and 2 for the count, so 3 links give
      // 2 + 2 + 30 = 34.
      result += 10 * Links.Count;
      return result;
    }
    #endregion

    public GetLogicalLinksForVlanTagResponse Clone()
    {
      var result = new GetLogicalLinksForVlanTagResponse();
      result.NetworkVlan = NetworkVlan.Clone();
      // Gives the copy its own cloned tag and list instead of sharing this response's references.
      result.Links = Links.Clone();
      return result;
    }
    
    object ICloneable.Clone()
    {
      return Clone();
    }
  }

  [ExcludeFromCodeCoverage]
  internal class GetLogicalLinksForVlanTagDescriptor : MessageDescriptor
  {
    /// <summary>
    /// Registers the request and response types under ID 81 with a name, display name, description
    /// and the Classification category.
    /// </summary>
    public GetLogicalLinksForVlanTagDescriptor()
      : base(
             typeof(GetLogicalLinksForVlanTagRequest), 
             typeof(GetLogicalLinksForVlanTagResponse),
             81,
             "GetLogicalLinksForVlanTag",
             "Get Logical Links for VLAN Tag",
             "Get links associated with VLAN",
             Categories.Classification)
    {
    }

    public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // No converters are supplied for either direction.
        return new IMessageConverter[]
          {
          };
      }
    }

    public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
          {
          };
      }
    }

    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // Each call builds new descriptor instances. NetworkVlan appears in the ID, request and
      // response sets because both message types carry it.
      return new IFieldDescriptor[]
                 {
                   new GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor(),
                   new GetLogicalLinksForVlanTag_Response_LinksCountFieldDescriptor(),
                   new GetLogicalLinksForVlanTag_Response_LinksFieldDescriptor(),
                 };
    }

    public override  System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
    {
      // NetworkVlan is the only ID field, the same one SendResult compares between request and
      // reply.
      return new IFieldDescriptor[]
                 {
                   new GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor(),
                 };
    }

    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
                 {
                   new GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor(),
                 };
    }

    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
                 {
                   new GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor(),
                   new GetLogicalLinksForVlanTag_Response_LinksCountFieldDescriptor(),
                   new GetLogicalLinksForVlanTag_Response_LinksFieldDescriptor(),
                 };
    }
  }

  /// <summary>
  /// Reads and writes NetworkVlan on either message type, so one descriptor serves both sides of
  /// the exchange.
  /// </summary>
  internal class GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor : FieldDescriptor<VlanTag, GetLogicalLinksForVlanTagRequest, GetLogicalLinksForVlanTagResponse>
  {
    public GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor()
      : base ("NetworkVlan", "Network Vlan", "Tag to get links for")
    {
    }

    public override VlanTag GetValue(GetLogicalLinksForVlanTagRequest parent)
    {
      return parent.NetworkVlan;
    }

    public override void SetValue(GetLogicalLinksForVlanTagRequest parent, VlanTag value)
    {
      parent.NetworkVlan = value;
    }

    public override VlanTag GetValue(GetLogicalLinksForVlanTagResponse parent)
    {
      return parent.NetworkVlan;
    }

    public override void SetValue(GetLogicalLinksForVlanTagResponse parent, VlanTag value)
    {
      parent.NetworkVlan = value;
    }
  }

  internal class GetLogicalLinksForVlanTag_Response_LinksCountFieldDescriptor : FieldDescriptor<UInt16, GetLogicalLinksForVlanTagResponse>
  {
    public GetLogicalLinksForVlanTag_Response_LinksCountFieldDescriptor()
      : base ("LinksCount", "Links Count", "Number of elements in Links")
    {
    }

    public override bool CanSetValue 
    {
      get
      {
        // LinksCount can only be read, because it is computed from Links.Count.
        return false; 
      }
    }

    public override UInt16 GetValue(GetLogicalLinksForVlanTagResponse parent)
    {
      return parent.LinksCount;
    }
  }

  internal class GetLogicalLinksForVlanTag_Response_LinksFieldDescriptor : FieldDescriptor<BoundedList<LogLink>, GetLogicalLinksForVlanTagResponse>
  {
    public GetLogicalLinksForVlanTag_Response_LinksFieldDescriptor()
      : base ("Links", "Links", "Links associated with tag")
    {
    }

    public override IListFieldInfo GetListInfo()
    {
      // Ties the Links list to the LinksCount descriptor as its count field; the other arguments
      // are left null.
      return new ListFieldInfo<LogLink>(null, null, new GetLogicalLinksForVlanTag_Response_LinksCountFieldDescriptor(), null);
    }

    public override BoundedList<LogLink> GetValue(GetLogicalLinksForVlanTagResponse parent)
    {
      return parent.Links;
    }

    public override void SetValue(GetLogicalLinksForVlanTagResponse parent, BoundedList<LogLink> value)
    {
      // Assigns through the Links setter, so a list with different bounds throws
      // ArgumentException.
      parent.Links = value;
    }
  }
}
