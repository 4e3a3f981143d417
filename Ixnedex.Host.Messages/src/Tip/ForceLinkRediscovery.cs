using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
/// <summary>
/// Request remote to deregister a link and let it reregister
/// </summary>
/// <seealso cref="Ixnedex.Host.MessageFramework.IMessageRequest" />
/// <seealso cref="System.ICloneable" />
public class ForceLinkRediscoveryRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ForceLinkRediscoveryRequest>
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ForceLinkRediscoveryRequest"/> class.
    /// </summary>
    public ForceLinkRediscoveryRequest()
    {
        // Link is never null: it starts as a default address and the setter rejects null.
        link = new MacAddress();
    }

    /// <summary>
    /// Initialize to the given values
    /// </summary>
    /// <param name="link">Link to deregister</param>
    public ForceLinkRediscoveryRequest(MacAddress link) : this()
    {
        Link = link;
    }

    #endregion





    #region Fields



    #endregion

    #region Properties





    #region Link

    private MacAddress link;
    /// <summary>
    /// Link to deregister
    /// </summary>
    /// <exception cref="ArgumentNullException">value is null</exception>
    public MacAddress Link
    {
        get
        { return link; }
        set
        {
            // The equality check comes before the null check, so assigning null when the field is
            // already null would return silently; the constructor prevents that state.
            if (value == this.Link)
            { return; }
            if (value == null)
            { throw new ArgumentNullException(); }

            link = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
        }
    }

    #endregion




    #region MessagePart

    #region MessageID

    /// <summary>
    /// ID number for this message
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
        // Request and response share message ID 0x0012.
        get { return 0x0012; }
    }

    #endregion

    #endregion

    #endregion

    #region Methods





    #region ResponseType

    #region TrySend

    /// <summary>
    /// Send the request and return the outcome
    /// </summary>
    /// <param name="olt"><see cref="OltCommunication"/> object to use for send</param>
    /// <returns>Detailed outcome of the send</returns>
    /// <exception cref="MessageSendException">The response failed to transmit to the unit.</exception>
    public SendResult TrySend(OltCommunication olt)
    {
        // A fresh response object is supplied for the reply to unpack into.
        return new SendResult(olt.Send(this, new ForceLinkRediscoveryResponse()));
    }

    /// <summary>
    /// Send the request and hide the outcome
    /// </summary>
    /// <param name="olt"><see cref="OltCommunication"/> object to use for send</param>
    /// <returns>Request as passed</returns>
    /// <exception cref="MessageResponseException">The response indicated an error.</exception>
    /// <exception cref="MessageSendException">The response failed to transmit to the unit.</exception>
    public SendResult Send(OltCommunication olt)
    {
        SendResult sendResult = TrySend(olt);
        sendResult.ThrowErrorExceptions();
        return sendResult;

    }

    /// <summary>
    /// Send the request and return the outcome
    /// </summary>
    /// <param name="olt"><see cref="OltCommunication"/> object to use for send</param>
    /// <param name="timeout">Time to wait for a response</param>
    /// <returns>Detailed outcome of the send</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">The <paramref name="timeout"/> parameter is out of range.</exception>
    /// <exception cref="MessageSendException">The response failed to transmit to the unit.</exception>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
        return new SendResult(olt.Send(this, new ForceLinkRediscoveryResponse(), timeout));
    }

    /// <summary>
    /// Send the request and hide the outcome
    /// </summary>
    /// <param name="olt"><see cref="OltCommunication"/> object to use for send</param>
    /// <param name="timeout">Time to wait for a response</param>
    /// <returns>Request as passed</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">The <paramref name="timeout"/> parameter is out of range.</exception>
    /// <exception cref="MessageResponseException">The response indicated an error.</exception>
    /// <exception cref="MessageSendException">The response failed to transmit to the unit.</exception>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
        SendResult sendResult = TrySend(olt, timeout);
        sendResult.ThrowErrorExceptions();
        return sendResult;
    }

    /// <summary>
    /// Send the request and return the outcome
    /// </summary>
    /// <param name="olt"><see cref="OltCommunication"/> object to use for send</param>
    /// <param name="timeoutMs">Time to wait for a response in milliseconds</param>
    /// <returns>Detailed outcome of the send</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">The <paramref name="timeoutMs"/> parameter is out of range.</exception>
    /// <exception cref="MessageSendException">The response failed to transmit to the unit.</exception>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
        return new SendResult(olt.Send(this, new ForceLinkRediscoveryResponse(), timeoutMs));
    }

    /// <summary>
    /// Send the request and hide the outcome
    /// </summary>
    /// <param name="olt"><see cref="OltCommunication"/> object to use for send</param>
    /// <param name="timeoutMs">Time to wait for a response in milliseconds</param>
    /// <returns>Request as passed</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">The <paramref name="timeoutMs"/> parameter is out of range.</exception>
    /// <exception cref="MessageResponseException">The response indicated an error.</exception>
    /// <exception cref="MessageSendException">The response failed to transmit to the unit.</exception>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
        SendResult sendResult = TrySend(olt, timeoutMs);
        sendResult.ThrowErrorExceptions();
        return sendResult;
    }

    /// <summary>
    /// Send outcome information
    /// </summary>
    public class SendResult : SendMessageResponse
    {
        #region Constructors

        internal SendResult(SendMessageResponse result)
            : base(result)
        {
            // On success the link echoed in the response must equal the requested link, otherwise
            // the constructor throws IDFieldMismatchException; a failed send skips this check.
            if (IsSuccess && !Request.Link.Equals(Response.Link))
            { throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link)); }
        }

        #endregion

        /// <summary>
        /// Request to the modem
        /// </summary>
        public new ForceLinkRediscoveryRequest Request { get { return (ForceLinkRediscoveryRequest)base.Request; } }
        /// <summary>
        /// Response from the modem
        /// </summary>
        public new ForceLinkRediscoveryResponse Response { get { return (ForceLinkRediscoveryResponse)base.Response; } }
    }

    #endregion

    #endregion



    #region IPackable

    #region Clone

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    public ForceLinkRediscoveryRequest Clone()
    {
        ForceLinkRediscoveryRequest Result = new ForceLinkRediscoveryRequest();
        // The MAC is cloned so the copy does not share a mutable address with the original.
        Result.Link = Link.Clone();
        return Result;
    }

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    [ImplementedImplicitly]
    object System.ICloneable.Clone()
    {
        return Clone();
    }

    #endregion

    #region Equals

    /// <summary>
    /// Check to see if this object is equal to an instance of the same object
    /// </summary>
    /// <param name="other">Other object</param>
    /// <returns>True if the objects are equal</returns>
    public bool Equals(ForceLinkRediscoveryRequest other)
    {
        if (other == null)
        { return false; }
        else if (!this.Link.Equals(other.Link))
        { return false; }
        return true;
    }

    #endregion

    #region Pack

    /// <summary>
    /// Pack this object into the provided binary stream
    /// </summary>
    /// <param name="writer">Binary stream to pack this object into</param>
    public override void Pack(BinaryWriter writer)
    {
        // The wire body is just the link address.
        this.Link.Pack(writer);
    }

    #endregion

    #region Unpack

    /// <summary>
    /// Unpack this object from the provided binary stream
    /// </summary>
    /// <param name="reader">Binary stream</param>
    /// <exception cref="MessageUnpackException">An exception occurred unpacking this object</exception>
    public override void Unpack(BinaryReader reader)
    {
        // Any failure reading the address is reported against the "Link" field.
        try { this.Link.Unpack(reader); }
        catch (Exception)
        { throw new MessageUnpackException("Link"); }
    }

    #endregion

    #region GetByteLength

    /// <summary>
    /// Get the length in bytes of this field's value
    /// </summary>
    /// <returns></returns>
    public virtual int GetByteLength()
    {
        int ByteLength = 0;
        // The six bytes are the MAC address that makes up the whole body.
        ByteLength = ByteLength + 6;

        return ByteLength;
    }

    #endregion

    #endregion





    #endregion
}

/// <summary>
/// Response packet from request to remote to deregister a link and let it reregister
/// </summary>
/// <seealso cref="Ixnedex.Host.MessageFramework.IMessageResponse" />
/// <seealso cref="System.ICloneable" />
public class ForceLinkRediscoveryResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ForceLinkRediscoveryResponse>
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ForceLinkRediscoveryResponse"/> class.
    /// </summary>
    public ForceLinkRediscoveryResponse()
    {
        // The response also starts with a default address so that Unpack has an object to fill.
        link = new MacAddress();
    }

    #endregion





    #region Fields



    #endregion

    #region Properties





    #region Link

    private MacAddress link;
    /// <summary>
    /// Link to deregister
    /// </summary>
    /// <exception cref="ArgumentNullException">value is null</exception>
    public MacAddress Link
    {
        get
        { return link; }
        set
        {
            if (value == this.Link)
            { return; }
            if (value == null)
            { throw new ArgumentNullException(); }

            link = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
        }
    }

    #endregion




    #region MessagePart

    #region MessageID

    /// <summary>
    /// ID number for this message
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
        get { return 0x0012; }
    }

    #endregion

    #endregion

    #endregion





    #region IPackable

    #region Clone

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    public ForceLinkRediscoveryResponse Clone()
    {
        ForceLinkRediscoveryResponse Result = new ForceLinkRediscoveryResponse();
        Result.Link = Link.Clone();
        return Result;
    }

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    [ImplementedImplicitly]
    object System.ICloneable.Clone()
    {
        return Clone();
    }

    #endregion

    #region Equals

    /// <summary>
    /// Check to see if this object is equal to an instance of the same object
    /// </summary>
    /// <param name="other">Other object</param>
    /// <returns>True if the objects are equal</returns>
    public bool Equals(ForceLinkRediscoveryResponse other)
    {
        if (other == null)
        { return false; }
        else if (!this.Link.Equals(other.Link))
        { return false; }
        return true;
    }

    #endregion

    #region Pack

    /// <summary>
    /// Pack this object into the provided binary stream
    /// </summary>
    /// <param name="writer">Binary stream to pack this object into</param>
    public override void Pack(BinaryWriter writer)
    {
        // The response body mirrors the request: only the link address.
        this.Link.Pack(writer);
    }

    #endregion

    #region Unpack

    /// <summary>
    /// Unpack this object from the provided binary stream
    /// </summary>
    /// <param name="reader">Binary stream</param>
    /// <exception cref="MessageUnpackException">An exception occurred unpacking this object</exception>
    public override void Unpack(BinaryReader reader)
    {
        try { this.Link.Unpack(reader); }
        catch (Exception)
        { throw new MessageUnpackException("Link"); }
    }

    #endregion

    #region GetByteLength

    /// <summary>
    /// Get the length in bytes of this field's value
    /// </summary>
    /// <returns></returns>
    public virtual int GetByteLength()
    {
        int ByteLength = 0;
        // Six bytes for the MAC address; this must stay in step with Pack.
        ByteLength = ByteLength + 6;

        return ByteLength;
    }

    #endregion

    #endregion

}

#region FieldDescriptors

/// <summary>
/// Descriptor for the ForceLinkRediscoveryRequest.Link field
/// </summary>
internal class ForceLinkRediscovery_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, ForceLinkRediscoveryRequest, ForceLinkRediscoveryResponse>
{
    /// <summary>
    /// A single descriptor covers the Link field on both the request and the response.
    /// </summary>
    public ForceLinkRediscovery_IDField_LinkFieldDescriptor() : base("Link", "Link", "Link to deregister")
    { }

    #region Methods

    #region GetValue

    public override MacAddress GetValue(ForceLinkRediscoveryRequest parent)
    {
        return parent.Link;
    }

    public override MacAddress GetValue(ForceLinkRediscoveryResponse parent)
    {
        return parent.Link;
    }

    #endregion

    #region SetValue

    public override void SetValue(ForceLinkRediscoveryRequest parent, MacAddress value)
    {
        parent.Link = value;
    }

    public override void SetValue(ForceLinkRediscoveryResponse parent, MacAddress value)
    {
        parent.Link = value;
    }

    #endregion

    #endregion
}

/// <summary>
/// Descriptor for ForceLinkRediscoveryRequest and ForceLinkRediscoveryResponse
/// </summary>
internal class ForceLinkRediscoveryDescriptor : MessageDescriptor
{
    public ForceLinkRediscoveryDescriptor() : base(typeof(ForceLinkRediscoveryRequest), typeof(ForceLinkRediscoveryResponse), 0x0012, "ForceLinkRediscovery", "Force Link Rediscovery", "Deregister link and allow it to reregister", Categories.OnuManagement)
    { }

    #region Converters

    #region RequestConverters

    public override IEnumerable<IMessageConverter> RequestConverters
    {
        // No conversions to other messages are offered for this message.
        get { return new IMessageConverter[] { }; }
    }

    #endregion

    #region ResponseConverters

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
        get { return new IMessageConverter[] { }; }
    }

    #endregion

    #endregion

    #region Fields

    #region AllFields

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
        return new IFieldDescriptor[] {
            new ForceLinkRediscovery_IDField_LinkFieldDescriptor(),
        };
    }

    #endregion

    #region IDFields

    /// <summary>
    /// Link is the ID field; SendResult relies on it matching between request and response.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
        return new IFieldDescriptor[] {
            new ForceLinkRediscovery_IDField_LinkFieldDescriptor(),
        };
    }

    #endregion

    #region RequestFields

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
        return new IFieldDescriptor[] {
            new ForceLinkRediscovery_IDField_LinkFieldDescriptor(),
        };
    }

    #endregion

    #region ResponseFields

    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
        return new IFieldDescriptor[] {
            new ForceLinkRediscovery_IDField_LinkFieldDescriptor(),
        };
    }

    #endregion

    #endregion
}

#endregion
}
