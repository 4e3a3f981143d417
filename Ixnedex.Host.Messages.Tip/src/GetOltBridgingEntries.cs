/*
 * Defines two query messages that ask the OLT for the MAC addresses bridged on one link: ID 39
 * returns static entries and ID 40 returns dynamic ones. A request carries only the link MAC. A
 * response echoes that link, then a 16-bit count, then that many MAC addresses. The descriptors
 * expose these members to the message framework through private field descriptors, which read and
 * write properties according to the parent object's runtime type. A request sends itself through
 * OltCommunication with a new response to fill, and its SendResult rejects any successful reply
 * whose echoed link differs from the request's.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
#region Message Descriptor
/// <remarks/>
internal sealed class GetOltStaticBridgingEntriesDescriptor
: MessageDescriptor
{
  public override Type RequestType            { get { return typeof(GetOltStaticBridgingEntriesRequest);       } }
  public override Type ResponseType           { get { return typeof(GetOltStaticBridgingEntriesResponse);      } }
  /// <summary>
  /// 39 is also the IMessagePart.MessageID hard-coded in GetOltStaticBridgingEntriesRequest and
  /// GetOltStaticBridgingEntriesResponse, so the three values are kept identical.
  /// </summary>
  public override UInt16 MessageID            { get { return (UInt16)39u;                                      } }
  public override string ShortName            { get { return "GetOltStaticBridgingEntries";                     } }
  public override string LongName             { get { return "Get OLT Static Bridging Entries";                } }
  public override string Description          { get { return "Get OLT static bridging entries for link";        } }
  public override ICategory Category
    { get { return Categories.Classification;
      }
    }
  public override IEnumerable<IMessageConverter> RequestConverters
    { get {
    IMessageConverter[] array = new IMessageConverter[0];
    return array;
      } }
  public override IEnumerable<IMessageConverter> ResponseConverters
    { get {
    IMessageConverter[] array = new IMessageConverter[0];
    return array;
      } }

  /// <summary>
  /// Lists every field either message carries. The order Link, count, entries is the same order in
  /// which the response's Pack writes them.
  /// </summary>
  public override IEnumerable<IFieldDescriptor> GetAllFields()
  {
    IFieldDescriptor[] ar =
      {
        new LinkIDFieldDescriptor(),
        new StaticMacsCountResponseFieldDescriptor(),
        new StaticMacsResponseFieldDescriptor(),
      };
    return ar;
  }

  /// <summary>
  /// Link is the only ID field, and it is the value the request's SendResult compares between
  /// request and response.
  /// </summary>
  public override IEnumerable<IFieldDescriptor> GetIDFields()
  {
    IFieldDescriptor[] ar =
      {
        new LinkIDFieldDescriptor(),
      };
    return ar;
  }

  /// <summary>
  /// The request carries only Link; the count and the entries appear only in the response field
  /// lists.
  /// </summary>
  public override IEnumerable<IFieldDescriptor> GetRequestFields()
  {
    IFieldDescriptor[] ar =
      {
        new LinkIDFieldDescriptor(),
      };
    return ar;
  }

  public override IEnumerable<IFieldDescriptor> GetResponseFields()
  {
    IFieldDescriptor[] ar =
      {
        new LinkIDFieldDescriptor(),
        new StaticMacsCountResponseFieldDescriptor(),
        new StaticMacsResponseFieldDescriptor(),
      };
    return ar;
  }

#region Field Descriptors
/// <summary>
/// Both the request and the response have a Link, so this descriptor accepts either type as parent
/// and picks the cast by testing the parent's runtime type in turn.
/// </summary>
private class LinkIDFieldDescriptor
: FieldDescriptor<MacAddress>
{
  public override string ShortName
    { get { return "Link"; } }
  public override string LongName
    { get { return "Link"; } }
  public override string Description
    { get { return "Link to get entries for"; } }
  
  public override MacAddress GetValue(object parent)
  {
    // A null parent is rejected before any type test. A parent of any other type falls through to
    // the ArgumentException at the end.
    if (parent == null)
      throw new ArgumentNullException("parent");
    if (parent != null && typeof(GetOltStaticBridgingEntriesRequest).IsAssignableFrom(parent.GetType()))
      return ((GetOltStaticBridgingEntriesRequest)parent).Link;
    if (parent != null && typeof(GetOltStaticBridgingEntriesResponse).IsAssignableFrom(parent.GetType()))
      return ((GetOltStaticBridgingEntriesResponse)parent).Link;
    throw new ArgumentException("parent was not of correct type for this field");
  }

  /// <summary>
  /// Writes go through the Link property setter, so a null value raises ArgumentNullException from
  /// that setter rather than from here.
  /// </summary>
  public override void SetValue(object parent, MacAddress value)
  {
    if (parent == null)
      throw new ArgumentNullException("parent");
    if (parent != null && typeof(GetOltStaticBridgingEntriesRequest).IsAssignableFrom(parent.GetType()))
    {
      ((GetOltStaticBridgingEntriesRequest)parent).Link = value;
      return;
    }
    if (parent != null && typeof(GetOltStaticBridgingEntriesResponse).IsAssignableFrom(parent.GetType()))
    {
      ((GetOltStaticBridgingEntriesResponse)parent).Link = value;
      return;
    }
    throw new ArgumentException("parent was not of correct type for this field");
  }
}
/// <summary>
/// The count is computed from StaticMacs.Count, so CanSetValue is false and there is no SetValue
/// override; the value is only ever read from a response.
/// </summary>
private class StaticMacsCountResponseFieldDescriptor
: FieldDescriptor<UInt16>
{
  public override string ShortName
    { get { return "StaticMacsCount"; } }
  public override bool CanSetValue
    { get { return false; } }
  public override string LongName
    { get { return "Static Macs Count"; } }
  public override string Description
    { get { return "Number of elements in Static Macs"; } }
  
  public override UInt16 GetValue(object parent)
  {
    if (parent == null)
      throw new ArgumentNullException("parent");
    if (parent != null && typeof(GetOltStaticBridgingEntriesResponse).IsAssignableFrom(parent.GetType()))
      return ((GetOltStaticBridgingEntriesResponse)parent).StaticMacsCount;
    throw new ArgumentException("parent was not of correct type for this field");
  }
}
/// <summary>
/// Only the response holds the entry list, so a request passed as parent gets ArgumentException
/// from both GetValue and SetValue.
/// </summary>
private class StaticMacsResponseFieldDescriptor
: FieldDescriptor<BoundedList<MacAddress>>
{
  public override string ShortName
    { get { return "StaticMacs"; } }
  public override string LongName
    { get { return "Static Macs"; } }
  public override string Description
    { get { return "Static bridging entries for link"; } }

  /// <summary>
  /// Passes null for both the size prefix and the maximum-length override, and supplies a new
  /// instance of this descriptor as the element descriptor.
  /// </summary>
  public override IListFieldInfo GetListInfo()
  {
    return new ListFieldInfo<MacAddress>(null, // size prefix
                                         null, // max length override
                                         new StaticMacsResponseFieldDescriptor() // element descriptor
                                        );
  }

  public override BoundedList<MacAddress> GetValue(object parent)
  {
    if (parent == null)
      throw new ArgumentNullException("parent");
    if (parent != null && typeof(GetOltStaticBridgingEntriesResponse).IsAssignableFrom(parent.GetType()))
      return ((GetOltStaticBridgingEntriesResponse)parent).StaticMacs;
    throw new ArgumentException("parent was not of correct type for this field");
  }

  /// <summary>
  /// Assignment goes through the StaticMacs setter, which also requires the new list's
  /// MinimumEntries and MaximumEntries to match the current ones. A list with other bounds is
  /// rejected there.
  /// </summary>
  public override void SetValue(object parent, BoundedList<MacAddress> value)
  {
    if (parent == null)
      throw new ArgumentNullException("parent");
    if (parent != null && typeof(GetOltStaticBridgingEntriesResponse).IsAssignableFrom(parent.GetType()))
    {
      ((GetOltStaticBridgingEntriesResponse)parent).StaticMacs = value;
      return;
    }
    throw new ArgumentException("parent was not of correct type for this field");
  }
}
#endregion
}
/// <remarks/>
internal sealed class GetOltDynamicBridgingEntriesDescriptor
: MessageDescriptor
{
  public override Type RequestType            { get { return typeof(GetOltDynamicBridgingEntriesRequest);       } }
  public override Type ResponseType           { get { return typeof(GetOltDynamicBridgingEntriesResponse);      } }
  /// <summary>
  /// 40 matches the IMessagePart.MessageID of GetOltDynamicBridgingEntriesRequest and
  /// GetOltDynamicBridgingEntriesResponse.
  /// </summary>
  public override UInt16 MessageID            { get { return (UInt16)40u;                                       } }
  public override string ShortName            { get { return "GetOltDynamicBridgingEntries";                    } }
  public override string LongName             { get { return "Get OLT Dynamic Bridging Entries";                } }
  public override string Description          { get { return "Get OLT dynamic bridging entries for link";       } }
  public override ICategory Category
    { get { return Categories.Classification;
      }
    }
  public override IEnumerable<IMessageConverter> RequestConverters
    { get {
    IMessageConverter[] array = new IMessageConverter[0];
    return array;
      } }
  public override IEnumerable<IMessageConverter> ResponseConverters
    { get {
    IMessageConverter[] array = new IMessageConverter[0];
    return array;
      } }

  /// <summary>
  /// Mirrors the static descriptor field for field, with the dynamic count and list in place of the
  /// static ones.
  /// </summary>
  public override IEnumerable<IFieldDescriptor> GetAllFields()
  {
    IFieldDescriptor[] ar =
      {
        new LinkIDFieldDescriptor(),
        new DynamicMacsCountResponseFieldDescriptor(),
        new DynamicMacsResponseFieldDescriptor(),
      };
    return ar;
  }

  public override IEnumerable<IFieldDescriptor> GetIDFields()
  {
    IFieldDescriptor[] ar =
      {
        new LinkIDFieldDescriptor(),
      };
    return ar;
  }

  public override IEnumerable<IFieldDescriptor> GetRequestFields()
  {
    IFieldDescriptor[] ar =
      {
        new LinkIDFieldDescriptor(),
      };
    return ar;
  }

  public override IEnumerable<IFieldDescriptor> GetResponseFields()
  {
    IFieldDescriptor[] ar =
      {
        new LinkIDFieldDescriptor(),
        new DynamicMacsCountResponseFieldDescriptor(),
        new DynamicMacsResponseFieldDescriptor(),
      };
    return ar;
  }

#region Field Descriptors
/// <summary>
/// Same shape as the static descriptor's Link class, but typed for the dynamic request and
/// response. Each class is private and nested in its own descriptor, so the shared name does not
/// clash.
/// </summary>
private class LinkIDFieldDescriptor
: FieldDescriptor<MacAddress>
{
  public override string ShortName
    { get { return "Link"; } }
  public override string LongName
    { get { return "Link"; } }
  public override string Description
    { get { return "Link to get entries for"; } }
  
  public override MacAddress GetValue(object parent)
  {
    if (parent == null)
      throw new ArgumentNullException("parent");
    if (parent != null && typeof(GetOltDynamicBridgingEntriesRequest).IsAssignableFrom(parent.GetType()))
      return ((GetOltDynamicBridgingEntriesRequest)parent).Link;
    if (parent != null && typeof(GetOltDynamicBridgingEntriesResponse).IsAssignableFrom(parent.GetType()))
      return ((GetOltDynamicBridgingEntriesResponse)parent).Link;
    throw new ArgumentException("parent was not of correct type for this field");
  }

  public override void SetValue(object parent, MacAddress value)
  {
    if (parent == null)
      throw new ArgumentNullException("parent");
    if (parent != null && typeof(GetOltDynamicBridgingEntriesRequest).IsAssignableFrom(parent.GetType()))
    {
      ((GetOltDynamicBridgingEntriesRequest)parent).Link = value;
      return;
    }
    if (parent != null && typeof(GetOltDynamicBridgingEntriesResponse).IsAssignableFrom(parent.GetType()))
    {
      ((GetOltDynamicBridgingEntriesResponse)parent).Link = value;
      return;
    }
    throw new ArgumentException("parent was not of correct type for this field");
  }
}
/// <summary>
/// Read-only for the same reason as the static count: its value follows from DynamicMacs.Count.
/// </summary>
private class DynamicMacsCountResponseFieldDescriptor
: FieldDescriptor<UInt16>
{
  public override string ShortName
    { get { return "DynamicMacsCount"; } }
  public override bool CanSetValue
    { get { return false; } }
  public override string LongName
    { get { return "Dynamic Macs Count"; } }
  public override string Description
    { get { return "Number of elements in Dynamic Macs"; } }
  
  public override UInt16 GetValue(object parent)
  {
    if (parent == null)
      throw new ArgumentNullException("parent");
    if (parent != null && typeof(GetOltDynamicBridgingEntriesResponse).IsAssignableFrom(parent.GetType()))
      return ((GetOltDynamicBridgingEntriesResponse)parent).DynamicMacsCount;
    throw new ArgumentException("parent was not of correct type for this field");
  }
}
/// <summary>
/// Accepts only a GetOltDynamicBridgingEntriesResponse parent, since the request has no entry list.
/// </summary>
private class DynamicMacsResponseFieldDescriptor
: FieldDescriptor<BoundedList<MacAddress>>
{
  public override string ShortName
    { get { return "DynamicMacs"; } }
  public override string LongName
    { get { return "Dynamic Macs"; } }
  public override string Description
    { get { return "Dynamic bridging entries for link"; } }

  public override IListFieldInfo GetListInfo()
  {
    return new ListFieldInfo<MacAddress>(null, // size prefix
                                         null, // max length override
                                         new DynamicMacsResponseFieldDescriptor() // element descriptor
                                        );
  }

  public override BoundedList<MacAddress> GetValue(object parent)
  {
    if (parent == null)
      throw new ArgumentNullException("parent");
    if (parent != null && typeof(GetOltDynamicBridgingEntriesResponse).IsAssignableFrom(parent.GetType()))
      return ((GetOltDynamicBridgingEntriesResponse)parent).DynamicMacs;
    throw new ArgumentException("parent was not of correct type for this field");
  }

  public override void SetValue(object parent, BoundedList<MacAddress> value)
  {
    if (parent == null)
      throw new ArgumentNullException("parent");
    if (parent != null && typeof(GetOltDynamicBridgingEntriesResponse).IsAssignableFrom(parent.GetType()))
    {
      ((GetOltDynamicBridgingEntriesResponse)parent).DynamicMacs = value;
      return;
    }
    throw new ArgumentException("parent was not of correct type for this field");
  }
}
#endregion
}
#endregion // Message Descriptor

#region Request Messages
/// <remarks/>
public sealed class GetOltDynamicBridgingEntriesRequest
: PackableBase
, IMessageRequest
, IEquatable<GetOltDynamicBridgingEntriesRequest>
, ICloneable
, IHasByteLength
{
  /// <summary>
  /// Never null: the constructor fills it and the Link setter rejects null.
  /// </summary>
  private MacAddress _link;
  
  public GetOltDynamicBridgingEntriesRequest()
  {
    // Starts from a default MacAddress so that Pack and Unpack always have an instance to work on.
    // Unpack reads into this object in place.
    this._link = new MacAddress();
  }

  public GetOltDynamicBridgingEntriesRequest(MacAddress link)
    : this()
  {
    this.Link = link;
  }

  public MacAddress Link
  {
    get { return this._link; }
    set
    {
      if (value == null)
        throw new ArgumentNullException();
      this._link = value;
    }
  }

  UInt16 IMessagePart.MessageID
  { get { return (UInt16)40u; } }


  /// <summary>
  /// Pairs the request with a new response for OltCommunication to fill. The overloads differ only
  /// in how the timeout is given.
  /// </summary>
  public SendResult Send(OltCommunication olt)
    { return new SendResult(olt.Send(this, new GetOltDynamicBridgingEntriesResponse())); }
  public SendResult Send(OltCommunication olt, TimeSpan timeout)
    { return new SendResult(olt.Send(this, new GetOltDynamicBridgingEntriesResponse(), timeout)); }
  public SendResult Send(OltCommunication olt, int timeoutMs)
    { return new SendResult(olt.Send(this, new GetOltDynamicBridgingEntriesResponse(), timeoutMs)); }

  /// <remarks/>
  public sealed class SendResult
  : SendMessageResponse
  {
    /// <summary>
    /// The check runs during construction. When the send succeeded, the response's echoed Link must
    /// equal the request's Link; otherwise IDFieldMismatchException is thrown and no SendResult is
    /// returned. Failed sends skip the comparison.
    /// </summary>
    internal SendResult(SendMessageResponse result)
      : base(result)
    {
      if (this.IsSuccess && !Request.Link.Equals(Response.Link))
        throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
    }
    public new GetOltDynamicBridgingEntriesRequest Request
      { get { return (GetOltDynamicBridgingEntriesRequest)base.Request; } }
    public new GetOltDynamicBridgingEntriesResponse Response
      { get { return (GetOltDynamicBridgingEntriesResponse)base.Response; } }
  }

  public bool Equals(GetOltDynamicBridgingEntriesRequest other)
  {
    if (other == null)
      return false;
    bool ar = true;
    // Link is the request's only field, so it alone decides equality.
    ar &= this.Link.Equals(other.Link);
    return ar;
  }

  /// <summary>
  /// The wire form is the link MAC alone, which GetByteLength counts as 6 bytes.
  /// </summary>
  public override void Pack(BinaryWriter writer)
  {
    this.Link.Pack(writer);
  }

  public override void Unpack(BinaryReader reader)
  {
    this.Link.Unpack(reader);
  }

  public int GetByteLength()
  {
    // Fixed size: 6 bytes for Link, whatever its value.
    int ar = 0;
    ar += 6;
    return ar;
  }

  /// <summary>
  /// The new request starts with its own default MacAddress, which is then replaced through the
  /// setter by Link.Clone().
  /// </summary>
  public GetOltDynamicBridgingEntriesRequest Clone()
  {
    GetOltDynamicBridgingEntriesRequest ar = new GetOltDynamicBridgingEntriesRequest();
    ar.Link = this.Link.Clone();
    return ar;
  }

  object ICloneable.Clone()
  {
    return this.Clone();
  }
}
/// <remarks/>
public sealed class GetOltStaticBridgingEntriesRequest
: PackableBase
, IMessageRequest
, IEquatable<GetOltStaticBridgingEntriesRequest>
, ICloneable
, IHasByteLength
{
  /// <summary>
  /// Same layout and rules as the dynamic request. Only the message ID (39) and the response type
  /// it pairs with differ.
  /// </summary>
  private MacAddress _link;
  
  public GetOltStaticBridgingEntriesRequest()
  {
    this._link = new MacAddress();
  }

  public GetOltStaticBridgingEntriesRequest(MacAddress link)
    : this()
  {
    this.Link = link;
  }

  public MacAddress Link
  {
    get { return this._link; }
    set
    {
      if (value == null)
        throw new ArgumentNullException();
      this._link = value;
    }
  }

  UInt16 IMessagePart.MessageID
  { get { return (UInt16)39u; } }


  public SendResult Send(OltCommunication olt)
    { return new SendResult(olt.Send(this, new GetOltStaticBridgingEntriesResponse())); }
  public SendResult Send(OltCommunication olt, TimeSpan timeout)
    { return new SendResult(olt.Send(this, new GetOltStaticBridgingEntriesResponse(), timeout)); }
  public SendResult Send(OltCommunication olt, int timeoutMs)
    { return new SendResult(olt.Send(this, new GetOltStaticBridgingEntriesResponse(), timeoutMs)); }

  /// <remarks/>
  public sealed class SendResult
  : SendMessageResponse
  {
    /// <summary>
    /// Applies the same echoed-Link check as the dynamic request's SendResult, throwing
    /// IDFieldMismatchException on a successful reply for another link.
    /// </summary>
    internal SendResult(SendMessageResponse result)
      : base(result)
    {
      if (this.IsSuccess && !Request.Link.Equals(Response.Link))
        throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
    }
    public new GetOltStaticBridgingEntriesRequest Request
      { get { return (GetOltStaticBridgingEntriesRequest)base.Request; } }
    public new GetOltStaticBridgingEntriesResponse Response
      { get { return (GetOltStaticBridgingEntriesResponse)base.Response; } }
  }

  public bool Equals(GetOltStaticBridgingEntriesRequest other)
  {
    if (other == null)
      return false;
    bool ar = true;
    ar &= this.Link.Equals(other.Link);
    return ar;
  }

  public override void Pack(BinaryWriter writer)
  {
    this.Link.Pack(writer);
  }

  public override void Unpack(BinaryReader reader)
  {
    this.Link.Unpack(reader);
  }

  /// <summary>
  /// Always 6 bytes, the size of the packed Link.
  /// </summary>
  public int GetByteLength()
  {
    int ar = 0;
    ar += 6;
    return ar;
  }

  public GetOltStaticBridgingEntriesRequest Clone()
  {
    GetOltStaticBridgingEntriesRequest ar = new GetOltStaticBridgingEntriesRequest();
    ar.Link = this.Link.Clone();
    return ar;
  }

  object ICloneable.Clone()
  {
    return this.Clone();
  }
}
#endregion // Request Messages

#region Response Messages
/// <remarks/>
public sealed class GetOltDynamicBridgingEntriesResponse
: PackableBase
, IMessageResponse
, IEquatable<GetOltDynamicBridgingEntriesResponse>
, ICloneable
, IHasByteLength
{
  /// <summary>
  /// Both fields are set in the constructor and guarded against null by their setters, so Pack,
  /// Unpack and GetByteLength never meet a null member.
  /// </summary>
  private MacAddress _link;
  private BoundedList<MacAddress> _dynamic_macs;
  
  public GetOltDynamicBridgingEntriesResponse()
  {
    this._link = new MacAddress();
    this._dynamic_macs = new BoundedList<MacAddress>();
  }


  public MacAddress Link
  {
    get { return this._link; }
    set
    {
      if (value == null)
        throw new ArgumentNullException();
      this._link = value;
    }
  }

  /// <summary>
  /// Recomputed from the list on every read. The int count is cast to UInt16 because the wire
  /// format carries a 16-bit count.
  /// </summary>
  public UInt16 DynamicMacsCount
  {
    get { return (ushort)DynamicMacs.Count; }
  }

  public BoundedList<MacAddress> DynamicMacs
  {
    get { return this._dynamic_macs; }

    set
    {
      if (value == null)
        throw new ArgumentNullException();
      // A replacement list must have the same MinimumEntries and MaximumEntries as the current
      // one, so the bounds of the list built in the constructor carry over to every later
      // assignment.
      if (value.MinimumEntries != this._dynamic_macs.MinimumEntries ||
          value.MaximumEntries != this._dynamic_macs.MaximumEntries)
        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
      this._dynamic_macs = value;
    }
  }
  UInt16 IMessagePart.MessageID
  { get { return (UInt16)40u; } }



  /// <summary>
  /// Equal when Link matches and EntriesEqual reports matching entries. DynamicMacsCount needs no
  /// separate check because it follows from the list.
  /// </summary>
  public bool Equals(GetOltDynamicBridgingEntriesResponse other)
  {
    if (other == null)
      return false;
    bool ar = true;
    ar &= this.Link.Equals(other.Link);
    ar &= this.DynamicMacs.EntriesEqual(other.DynamicMacs);
    return ar;
  }

  /// <summary>
  /// Layout is the 6-byte link, then the UInt16 count (BinaryWriter writes it little-endian), then
  /// each MAC in list order. For example, 3 entries give 6 + 2 + 3 × 6 = 26 bytes, the figure
  /// GetByteLength returns.
  /// </summary>
  public override void Pack(BinaryWriter writer)
  {
    this.Link.Pack(writer);
    writer.Write(this.DynamicMacsCount);
    for(int i = 0; i < DynamicMacs.Count; i++)
      this.DynamicMacs[i].Pack(writer);
  }

  public override void Unpack(BinaryReader reader)
  {
    this.Link.Unpack(reader);
    {
      // The count is read first and fixes how many MACs follow. Clearing the list before the loop
      // makes unpacking into a reused response replace the entries rather than append to them. A
      // count of 0 leaves the list empty.
      System.UInt16 count = reader.ReadUInt16();
      this.DynamicMacs.Clear();
      while (this.DynamicMacs.Count < count)
      {
        // Each entry is read into a new MacAddress, so list elements never share an instance.
        MacAddress it = new MacAddress();
        it.Unpack(reader);
        this.DynamicMacs.Add(it);
      }
    }
  }

  /// <summary>
  /// Equals 8 + 6 × entries, since each MAC adds 6 bytes regardless of its value. With no entries
  /// the result is 8.
  /// </summary>
  public int GetByteLength()
  {
    int ar = 0;
    ar += 6;
    ar += 2;
    foreach(var it in this.DynamicMacs)
      ar += 6;
    return ar;
  }

  public GetOltDynamicBridgingEntriesResponse Clone()
  {
    GetOltDynamicBridgingEntriesResponse ar = new GetOltDynamicBridgingEntriesResponse();
    ar.Link = this.Link.Clone();
    // The setter compares the clone's bounds with those of the new response's default list, so the
    // assignment succeeds only if the clone keeps those default bounds.
    ar.DynamicMacs = this.DynamicMacs.Clone();
    return ar;
  }

  object ICloneable.Clone()
  {
    return this.Clone();
  }
}
/// <remarks/>
public sealed class GetOltStaticBridgingEntriesResponse
: PackableBase
, IMessageResponse
, IEquatable<GetOltStaticBridgingEntriesResponse>
, ICloneable
, IHasByteLength
{
  private MacAddress _link;
  private BoundedList<MacAddress> _static_macs;
  
  public GetOltStaticBridgingEntriesResponse()
  {
    this._link = new MacAddress();
    this._static_macs = new BoundedList<MacAddress>();
  }


  public MacAddress Link
  {
    get { return this._link; }
    set
    {
      if (value == null)
        throw new ArgumentNullException();
      this._link = value;
    }
  }

  /// <summary>
  /// Same derivation as DynamicMacsCount: the list size cast to the 16-bit width that Pack writes.
  /// </summary>
  public UInt16 StaticMacsCount
  {
    get { return (ushort)StaticMacs.Count; }
  }

  public BoundedList<MacAddress> StaticMacs
  {
    get { return this._static_macs; }

    set
    {
      if (value == null)
        throw new ArgumentNullException();
      // Same bound rule as DynamicMacs: only a list with the current MinimumEntries and
      // MaximumEntries is accepted.
      if (value.MinimumEntries != this._static_macs.MinimumEntries ||
          value.MaximumEntries != this._static_macs.MaximumEntries)
        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
      this._static_macs = value;
    }
  }
  UInt16 IMessagePart.MessageID
  { get { return (UInt16)39u; } }



  public bool Equals(GetOltStaticBridgingEntriesResponse other)
  {
    if (other == null)
      return false;
    bool ar = true;
    ar &= this.Link.Equals(other.Link);
    ar &= this.StaticMacs.EntriesEqual(other.StaticMacs);
    return ar;
  }

  /// <summary>
  /// Same layout as the dynamic response: link, 16-bit count, then the MACs. For example, 2 entries
  /// give 6 + 2 + 12 = 20 bytes.
  /// </summary>
  public override void Pack(BinaryWriter writer)
  {
    this.Link.Pack(writer);
    writer.Write(this.StaticMacsCount);
    for(int i = 0; i < StaticMacs.Count; i++)
      this.StaticMacs[i].Pack(writer);
  }

  public override void Unpack(BinaryReader reader)
  {
    this.Link.Unpack(reader);
    {
      // Clearing before the loop keeps a reused response from keeping entries from an earlier
      // Unpack.
      System.UInt16 count = reader.ReadUInt16();
      this.StaticMacs.Clear();
      while (this.StaticMacs.Count < count)
      {
        MacAddress it = new MacAddress();
        it.Unpack(reader);
        this.StaticMacs.Add(it);
      }
    }
  }

  /// <summary>
  /// 8 bytes of header plus 6 per static entry, matching what Pack writes.
  /// </summary>
  public int GetByteLength()
  {
    int ar = 0;
    ar += 6;
    ar += 2;
    foreach(var it in this.StaticMacs)
      ar += 6;
    return ar;
  }

  public GetOltStaticBridgingEntriesResponse Clone()
  {
    GetOltStaticBridgingEntriesResponse ar = new GetOltStaticBridgingEntriesResponse();
    ar.Link = this.Link.Clone();
    // Subject to the StaticMacs setter's bound check against the new response's default list.
    ar.StaticMacs = this.StaticMacs.Clone();
    return ar;
  }

  object ICloneable.Clone()
  {
    return this.Clone();
  }
}
#endregion // Response Messages
}
