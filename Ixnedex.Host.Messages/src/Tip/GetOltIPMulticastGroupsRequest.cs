using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.Collections.Generic;
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// The Get request reuses the Add request's layout, a list of groups, under message ID 342.
  /// </summary>
  public class GetOltIPMulticastGroupsRequest : AddOltIPMulticastGroupsRequestBase, IMessageRequest, ICloneable, IEquatable<GetOltIPMulticastGroupsRequest>
  {

    #region CODE BEHIND AREA
    #region Constructors
    /// <summary>
    /// Empty constructor with all list collections initialized but empty.
    /// </summary>
    public GetOltIPMulticastGroupsRequest() : base() { }
    /// <summary>
    /// Shifted blame constructor.  List collections will be populated from the provided IEnumerable collection.
    /// </summary>
    public GetOltIPMulticastGroupsRequest(IEnumerable<IgmpOneGroupAddGet> groups) : base(groups) { }
    /// <summary>
    /// Shifted blame constructor.
    /// </summary>
    public GetOltIPMulticastGroupsRequest(params IgmpOneGroupAddGet[] groups) : base(groups) { }
    #endregion
    #region IMessageRequest properties
    /// <summary>
    /// The constant Message ID for the GetOltIPMulticastGroups Request message (342).
    /// </summary>
    ushort IMessagePart.MessageID { get { return 342; } }
    #endregion
    #region Send methods
    /// <summary>
    /// Sends the message and provides a convienent Response property in return.
    /// </summary>
    /// <param name="olt">The OLT object through which to send the message.</param>
    /// <returns>An object containing the base send result plus a convienent Response property.</returns>
    public new GetOltIPMulticastGroupsRequest.SendResult TrySend(OltCommunication olt)
    {
      // A fresh response object is passed for each send to be filled by the reply, so results from
      // separate sends never share state.
      var response = new GetOltIPMulticastGroupsResponse();
      return new GetOltIPMulticastGroupsRequest.SendResult(olt.Send(this, response));
    }
    /// <summary>
    /// Sends the message and provides a convienent Response property in return.
    /// </summary>
    /// <param name="olt">The OLT object through which to send the message.</param>
    /// <returns>An object containing the base send result plus a convienent Response property.</returns>
    public new GetOltIPMulticastGroupsRequest.SendResult Send(OltCommunication olt)
    {
      // The Send variants wrap the matching TrySend and throw on any error result; the TrySend
      // variants leave checking to the caller.
      var result = TrySend(olt);
      result.ThrowErrorExceptions();
      return result;
    }
    /// <summary>
    /// Sends the message and provides a convienent Response property in return.
    /// </summary>
    /// <param name="olt">The OLT object through which to send the message.</param>
    /// <param name="timeout">The time to wait on a response before timing out.</param>
    /// <returns>An object containing the base send result plus a convienent Response property.</returns>
    public new GetOltIPMulticastGroupsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      var response = new GetOltIPMulticastGroupsResponse();
      return new GetOltIPMulticastGroupsRequest.SendResult(olt.Send(this, response, timeout));
    }
    /// <summary>
    /// Sends the message and provides a convienent Response property in return.
    /// </summary>
    /// <param name="olt">The OLT object through which to send the message.</param>
    /// <param name="timeout">The time to wait on a response before timing out.</param>
    /// <returns>An object containing the base send result plus a convienent Response property.</returns>
    public new GetOltIPMulticastGroupsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      var result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }
    /// <summary>
    /// Sends the message and provides a convienent Response property in return.
    /// </summary>
    /// <param name="olt">The OLT object through which to send the message.</param>
    /// <param name="timeoutMs">The time to wait on a response, in milliseconds, before timing out.</param>
    /// <returns>An object containing the base send result plus a convienent Response property.</returns>
    public new GetOltIPMulticastGroupsRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      var response = new GetOltIPMulticastGroupsResponse();
      return new GetOltIPMulticastGroupsRequest.SendResult(olt.Send(this, response, timeoutMs));
    }
    /// <summary>
    /// Sends the message and provides a convienent Response property in return.
    /// </summary>
    /// <param name="olt">The OLT object through which to send the message.</param>
    /// <param name="timeoutMs">The time to wait on a response, in milliseconds, before timing out.</param>
    /// <returns>An object containing the base send result plus a convienent Response property.</returns>
    public new GetOltIPMulticastGroupsRequest.SendResult Send(OltCommunication olt, int timeoutMs)
    {
      var result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }
    #region Result Class
    public class SendResult : SendMessageResponse
    {
      internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) { }
      /// <summary>
      /// These casts assume the connection filled in this message's own request and response types.
      /// </summary>
      public new GetOltIPMulticastGroupsRequest Request { get { return (GetOltIPMulticastGroupsRequest)base.Request; } }
      public new GetOltIPMulticastGroupsResponse Response { get { return (GetOltIPMulticastGroupsResponse)base.Response; } }
    }
    #endregion
    #endregion
    #region IEquatable
    public bool Equals(GetOltIPMulticastGroupsRequest other)
    {
      if ((object)other == null) return false;
      return base.Equals(other);
    }
    #endregion
    #region Member Packing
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
      int length = base.GetByteLength();
      return length;
    }
    #endregion
    #region ICloneable
    /// <summary>
    /// The list is cloned so the copy and the original can be changed independently; the setter's
    /// bounds check passes because the clone keeps the bounds.
    /// </summary>
    public new GetOltIPMulticastGroupsRequest Clone()
    {
      var result = new GetOltIPMulticastGroupsRequest();
      result.Groups = this.Groups.Clone();
      return result;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }
    #endregion

    /// <summary>
    /// Converts this request into an AddOltIPMulticastGroups request.
    /// </summary>
    /// <returns>The converted request object.</returns>
    public AddOltIPMulticastGroupsRequest ToAddRequest()
    {
      // The Add request takes a copy of the groups, not this request's list.
      var result = new AddOltIPMulticastGroupsRequest();
      result.Groups = this.Groups.Clone();
      return result;
    }
    #endregion
  }
}
