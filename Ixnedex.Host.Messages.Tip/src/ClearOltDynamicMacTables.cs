/*
 * Defines message 41, which has no payload in either direction. The descriptor ties the request
 * and response types to that ID for the message framework. The request sends itself over an
 * OltCommunication together with a new, empty response, and wraps the outcome in a SendResult that
 * exposes both messages as their concrete types. Both bodies pack and unpack zero bytes, so
 * equality and cloning come down to null checks and new instances.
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
internal sealed class ClearOltDynamicMacTablesDescriptor
: MessageDescriptor
{
  public override Type RequestType            { get { return typeof(ClearOltDynamicMacTablesRequest);          } }
  public override Type ResponseType           { get { return typeof(ClearOltDynamicMacTablesResponse);         } }
  /// <summary>
  /// The request and the response below each return the same value, 41, as their
  /// IMessagePart.MessageID.
  /// </summary>
  public override UInt16 MessageID            { get { return (UInt16)41u;                                      } }
  public override string ShortName            { get { return "ClearOltDynamicMacTables";                        } }
  public override string LongName             { get { return "Clear OLT Dynamic MAC Tables";                   } }
  public override string Description          { get { return "Clear all dynamic bridging entries from OLT";     } }
  public override ICategory Category
    { get { return Categories.Classification;
      }
    }
  /// <summary>
  /// No converters are registered. Each get builds a new empty array, so callers can enumerate the
  /// result without checking for null.
  /// </summary>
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

}
#endregion // Message Descriptor

#region Request Messages
/// <remarks/>
public sealed class ClearOltDynamicMacTablesRequest
: PackableBase
, IMessageRequest
, IEquatable<ClearOltDynamicMacTablesRequest>
, ICloneable
, IHasByteLength
{
  public ClearOltDynamicMacTablesRequest()
  {
  }



  UInt16 IMessagePart.MessageID
  { get { return (UInt16)41u; } }


  /// <summary>
  /// Each overload gives OltCommunication an empty response to fill and wraps the raw result, so
  /// callers get typed Request and Response. The overloads differ only in how a timeout is passed:
  /// none, a TimeSpan, or milliseconds.
  /// </summary>
  public SendResult Send(OltCommunication olt)
    { return new SendResult(olt.Send(this, new ClearOltDynamicMacTablesResponse())); }
  public SendResult Send(OltCommunication olt, TimeSpan timeout)
    { return new SendResult(olt.Send(this, new ClearOltDynamicMacTablesResponse(), timeout)); }
  public SendResult Send(OltCommunication olt, int timeoutMs)
    { return new SendResult(olt.Send(this, new ClearOltDynamicMacTablesResponse(), timeoutMs)); }

  /// <remarks/>
  public sealed class SendResult
  : SendMessageResponse
  {
    /// <summary>
    /// There is no ID field to compare between request and response, unlike the bridging-entry
    /// results, so the constructor only wraps the base result.
    /// </summary>
    internal SendResult(SendMessageResponse result)
      : base(result)
    {
    }
    public new ClearOltDynamicMacTablesRequest Request
      { get { return (ClearOltDynamicMacTablesRequest)base.Request; } }
    public new ClearOltDynamicMacTablesResponse Response
      { get { return (ClearOltDynamicMacTablesResponse)base.Response; } }
  }

  /// <summary>
  /// With no fields, any two non-null requests are equal, and only null yields false.
  /// </summary>
  public bool Equals(ClearOltDynamicMacTablesRequest other)
  {
    if (other == null)
      return false;
    return true;
  }

  /// <summary>
  /// The body is empty, so nothing is written or read, and GetByteLength reports 0 to match.
  /// </summary>
  public override void Pack(BinaryWriter writer)
  {
  }

  public override void Unpack(BinaryReader reader)
  {
  }

  public int GetByteLength()
  {
    int ar = 0;
    return ar;
  }

  public ClearOltDynamicMacTablesRequest Clone()
  {
    ClearOltDynamicMacTablesRequest ar = new ClearOltDynamicMacTablesRequest();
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
public sealed class ClearOltDynamicMacTablesResponse
: PackableBase
, IMessageResponse
, IEquatable<ClearOltDynamicMacTablesResponse>
, ICloneable
, IHasByteLength
{
  public ClearOltDynamicMacTablesResponse()
  {
  }


  UInt16 IMessagePart.MessageID
  { get { return (UInt16)41u; } }



  /// <summary>
  /// As with the request, any non-null response equals any other.
  /// </summary>
  public bool Equals(ClearOltDynamicMacTablesResponse other)
  {
    if (other == null)
      return false;
    return true;
  }

  /// <summary>
  /// The response body is empty too, so Pack and Unpack leave the stream untouched.
  /// </summary>
  public override void Pack(BinaryWriter writer)
  {
  }

  public override void Unpack(BinaryReader reader)
  {
  }

  public int GetByteLength()
  {
    int ar = 0;
    return ar;
  }

  public ClearOltDynamicMacTablesResponse Clone()
  {
    ClearOltDynamicMacTablesResponse ar = new ClearOltDynamicMacTablesResponse();
    return ar;
  }

  object ICloneable.Clone()
  {
    return this.Clone();
  }
}
#endregion // Response Messages
}
