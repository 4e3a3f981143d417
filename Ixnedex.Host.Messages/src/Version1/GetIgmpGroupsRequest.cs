using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Shares its group payload and packing with the Add request through AddIgmpGroupsRequestBase,
  /// and differs only in message ID 0xDA.
  /// </summary>
  public class GetIgmpGroupsRequest : AddIgmpGroupsRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<GetIgmpGroupsRequest>
  {
    #region Constructors
    public GetIgmpGroupsRequest()
    {
    }
    public GetIgmpGroupsRequest(IEnumerable<IgmpOneGroupAddGet> groups)
      : this()
    {
      // Appends the given groups to the list created by the base constructor.
      Groups.AddRange(groups);
    }
    public GetIgmpGroupsRequest(params IgmpOneGroupAddGet[] groups)
      : this()
    {
      Groups.AddRange(groups);
    }
    #endregion


    #region Interface IMessagePart
    /// <summary>
    /// Implemented explicitly, so the ID is visible only through IMessagePart.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 0xDA; } }
    #endregion


    #region Inherited Interface IMessageRequest
    /// <summary>
    /// Attempt to send this request, fetch the response, and return both as response result object. Never throws exceptions.
    /// </summary>
    public SendResult TrySend(OltCommunication olt)
    {
      // A fresh response object is passed for the OLT layer to fill in.
      return new SendResult(
        olt.Send(this, new GetIgmpGroupsResponse())
        );
    }
    /// <summary>
    /// Send this request, fetch the response, and return both as response result object. Throws an exception if an error occurs.
    /// </summary>
    public SendResult Send(OltCommunication olt)
    {
      SendResult _result = TrySend(olt);
      _result.ThrowErrorExceptions();
      return _result;
    }
    /// <summary>
    /// Attempt to send this request, fetch the response, and return both as response result object. Never throws exceptions.
    /// </summary>
    public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
    {
      return new SendResult(
        olt.Send(this, new GetIgmpGroupsResponse(), timeout)
        );
    }
    /// <summary>
    /// Send this request, fetch the response, and return both as response result object. Throws an exception if an error occurs.
    /// </summary>
    public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
    {
      SendResult _result = TrySend(olt, timeout);
      _result.ThrowErrorExceptions();
      return _result;
    }
    /// <summary>
    /// Attempt to send this request, fetch the response, and return both as response result object. Never throws exceptions.
    /// </summary>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(
        olt.Send(this, new GetIgmpGroupsResponse(), timeoutMs)
        );
    }
    /// <summary>
    /// Send this request, fetch the response, and return both as response result object. Throws an exception if an error occurs.
    /// </summary>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult _result = TrySend(olt, timeoutMs);
      _result.ThrowErrorExceptions();
      return _result;
    }
    /// <summary>
    /// Result of sending a GetIgmpGroupsRequest
    /// </summary>
    public new class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result) : base(result) { }
      /// <summary>
      /// Request sent, as a parsed object
      /// </summary>
      public new GetIgmpGroupsRequest Request { get { return (GetIgmpGroupsRequest)base.Request; } }
      /// <summary>
      /// Response received, as a parsed object (if available)
      /// </summary>
      public new GetIgmpGroupsResponse Response { get { return (GetIgmpGroupsResponse)base.Response; } }
    }
    #endregion


    #region Functions: IEquatable
    /// <summary>
    /// Compares this object to another
    /// </summary>
    public bool Equals(GetIgmpGroupsRequest other)
    {
      if (other == null) return false;
      // Equality rests entirely on the base fields, since this type adds none of its own.
      return base.Equals(other);
    }
    #endregion


    #region Functions: Can be overridden
    public override void Pack(System.IO.BinaryWriter writer)
    {
      // Write all fields in this message packer:
      base.Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader)
    {
      // Read all fields in this message packer:
      base.Unpack(reader);
    }
    public override int GetByteLength()
    {
      int _temp = base.GetByteLength();
      return _temp;
    }
    #endregion


    #region Functions: Creation
    /// <summary>
    /// Return a copy of this object
    /// </summary>
    public GetIgmpGroupsRequest Clone()
    {
      GetIgmpGroupsRequest _result = new GetIgmpGroupsRequest();
      // The group list is cloned so the copy and the original can change independently.
      _result.Groups = Groups.Clone();
      return _result;
    }
    object System.ICloneable.Clone()
    {
      return this.Clone();
    }
    #endregion


    #region Conversion Functions
    /// <summary>
    /// Convert this message into a AddIgmpGroupsRequest.
    /// </summary>
    public AddIgmpGroupsRequest ToAddRequest()
    {
      // Same payload under the Add message, which turns a queried group set into one that adds
      // those groups.
      AddIgmpGroupsRequest _result = new AddIgmpGroupsRequest();
      _result.Groups = Groups.Clone();
      return _result;
    }
    #endregion
  }
}
