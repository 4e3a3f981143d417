using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// A collection of the response &amp; shared portions of Get OLT MPCP deregistration timeout
    /// </summary>
    public partial class GetOltMpcpDeregistrationTimeoutResponseBase : PackableNotifyBase, IEquatable<GetOltMpcpDeregistrationTimeoutResponseBase>
    {
        /// <summary>
        /// Wait time in seconds. It travels as a 4-byte unsigned value.
        /// </summary>
        uint waitTime;


        /// <summary>
        /// Initializes a new instance of the GetOltMpcpDeregistrationTimeoutResponseBase class.
        /// </summary>
        public GetOltMpcpDeregistrationTimeoutResponseBase()
        {
            // Starts at zero, not at the 10-second default named in the documentation. A request
            // built with the parameterless constructor therefore sends 0 unless WaitTime is set.
            this.waitTime = 0;
        }

        /// <summary>
        /// Initializes a new instance of the GetOltMpcpDeregistrationTimeoutResponseBase class.
        /// </summary>
        /// <param name="waitTime">
        /// The amount of time in seconds to wait with no reports before deregistering an ONU (default is 10 seconds).
        /// </param>
        public GetOltMpcpDeregistrationTimeoutResponseBase ( uint waitTime) : this()
        {
            // Assigned through the property, so a nonzero value raises PropertyChanged. Passing 0
            // raises nothing because it matches the initial value.
            this.WaitTime = waitTime;
        }

        #region Properties

        /// <summary>
        /// The amount of time in seconds to wait with no reports before deregistering an ONU (default is 10 seconds).
        /// </summary>
        public uint WaitTime
        {
            get
            {
                return this.waitTime;
            }
            set
            {
                // Assigning the current value returns early, so PropertyChanged fires only on an
                // actual change.
                if (value == this.WaitTime)
                    return;
                this.waitTime = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("WaitTime"));
            }
        }


        #endregion

        /// <summary>
        /// Determines if this is equal to another object.
        /// </summary>
        /// <param name="other">
        /// The other object to compare equality to.
        /// </param>
        /// <returns>True if this instance is equal to the other object otherwise false.</returns>
        public bool Equals(GetOltMpcpDeregistrationTimeoutResponseBase other)
        {
            if (other == null)
                return false;
            // Equality rests on the wait time alone.
            return this.WaitTime.Equals(other.WaitTime)
                         ;
        }

        /// <summary>
        /// Pack this object into binary form.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="BinaryWriter"/> that will output the binary data representing this object.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes a uint as 4 little-endian bytes. GetByteLength must stay in step
            // with this.
            writer.Write (this.WaitTime);
        }




        /// <summary>
        /// Unpack the object from its binary representation.
        /// </summary>
        /// <param name="reader">
        /// The <see cref="BinaryReader"/> that contains the binary data representing this object.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            // Any read failure, including a stream with fewer than 4 bytes left, is rethrown as
            // MessageUnpackException naming the field. The original exception is not kept.
            try
            {
                this.WaitTime = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException ( "WaitTime");
            }
        }

        /// <summary>
        /// Gets the total size of the message in its byte form.
        /// </summary>
        /// <returns>The total size of the message in its byte form.</returns>
        public virtual int GetByteLength ()
        {
            int result = 0;
            // 4 bytes for the uint wait time, matching Pack.
            result += 4;

            return result;
        }
    }

    /// <summary>
    /// A collection of the request &amp; shared portions of Get OLT MPCP deregistration timeout
    /// </summary>
    public partial class GetOltMpcpDeregistrationTimeoutRequestBase : PackableNotifyBase, IEquatable<GetOltMpcpDeregistrationTimeoutRequestBase>
    {

        /// <summary>
        /// Initializes a new instance of the GetOltMpcpDeregistrationTimeoutRequestBase class.
        /// </summary>
        public GetOltMpcpDeregistrationTimeoutRequestBase()
        {
        }

        #region Properties

        #endregion

        /// <summary>
        /// Determines if this is equal to another object.
        /// </summary>
        /// <param name="other">
        /// The other object to compare equality to.
        /// </param>
        /// <returns>True if this instance is equal to the other object otherwise false.</returns>
        public bool Equals(GetOltMpcpDeregistrationTimeoutRequestBase other)
        {
            // This type has no fields, so any two non-null instances are equal.
            if (other == null)
                return false;
            return true;
        }

        /// <summary>
        /// Pack this object into binary form.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="BinaryWriter"/> that will output the binary data representing this object.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
        }




        /// <summary>
        /// Unpack the object from its binary representation.
        /// </summary>
        /// <param name="reader">
        /// The <see cref="BinaryReader"/> that contains the binary data representing this object.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Gets the total size of the message in its byte form.
        /// </summary>
        /// <returns>The total size of the message in its byte form.</returns>
        public virtual int GetByteLength ()
        {
            // Zero-length body: the get request carries nothing beyond its message ID.
            int result = 0;

            return result;
        }
    }

    /// <summary>
    /// This command is used to set the duration of time the OLT waits to deregister an ONU when the OLT stops receiving MPCP REPORT messages from it.
    /// </summary>
    public partial class SetOltMpcpDeregistrationTimeoutRequest : GetOltMpcpDeregistrationTimeoutResponseBase, IMessageRequest, System.ICloneable, IEquatable<SetOltMpcpDeregistrationTimeoutRequest>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SetOltMpcpDeregistrationTimeoutRequest class.
        /// </summary>
        public SetOltMpcpDeregistrationTimeoutRequest() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetOltMpcpDeregistrationTimeoutRequest class.
        /// </summary>
        /// <param name="waitTime">
        /// The amount of time in seconds to wait with no reports before deregistering an ONU (default is 10 seconds).
        /// </param>
        public SetOltMpcpDeregistrationTimeoutRequest ( uint waitTime) : this()
        {
            this.WaitTime = waitTime;
        }

        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                // Must equal the ID given to the descriptor, 0x10B. The response reports the same
                // value.
                return 0x10B;
            }
        }

        #endregion

        #region TrySend methods

        /// <summary>
        /// Attempts to send and receive a Set OLT MPCP deregistration timeout on a background thread.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <remarks>
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult TrySend( OltCommunication olt)
        {
            // A fresh empty response is handed to Send to be filled in. TrySend does not call
            // ThrowErrorExceptions, so errors stay in the result for the caller; Send is the
            // variant that raises them.
            return new SendResult ( olt.Send(this, new SetOltMpcpDeregistrationTimeoutResponse()));
        }

        /// <summary>
        /// Attempts to send and receive a Set OLT MPCP deregistration timeout on a background thread and throws if there are any errors.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <remarks>
        /// This routine throws TimeoutExceptions, NoResponseExceptions or ResponseErrorExceptions
        /// depending on the failure condition.
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult Send( OltCommunication olt)
        {
            SendResult result = TrySend (olt);
            // Raises any failure recorded in the result. Otherwise the same result is returned
            // unchanged.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send and receive a Set OLT MPCP deregistration timeout on a background thread.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <param name="timeout">A <see cref="TimeSpan"/> value that contains the amount of time to wait for the response.</param>
        /// <remarks>
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult TrySend( OltCommunication olt, TimeSpan timeout)
        {
            // Same as TrySend(olt), but the TimeSpan limits the wait for the response.
            return new SendResult ( olt.Send(this, new SetOltMpcpDeregistrationTimeoutResponse(), timeout));
        }

        /// <summary>
        /// Attempts to send and receive a Set OLT MPCP deregistration timeout on a background thread and throws if there are any errors.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <param name="timeout">A <see cref="TimeSpan"/> value that contains the amount of time to wait for the response.</param>
        /// <remarks>
        /// This routine throws TimeoutExceptions, NoResponseExceptions or ResponseErrorExceptions
        /// depending on the failure condition.
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult Send( OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend (olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send and receive a Set OLT MPCP deregistration timeout on a background thread.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <param name="timeoutMs">The amount of time to wait for the response in milliseconds.</param>
        /// <remarks>
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult TrySend( OltCommunication olt, int timeoutMs)
        {
            // Same as TrySend(olt), with the limit given in milliseconds.
            return new SendResult ( olt.Send(this, new SetOltMpcpDeregistrationTimeoutResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempts to send and receive a Set OLT MPCP deregistration timeout on a background thread and throws if there are any errors.
        /// </summary>
        /// <param name="olt">
        /// The communication channel to the OLT.
        /// </param>
        /// <param name="timeoutMs">The amount of time to wait for the response in milliseconds.</param>
        /// <remarks>
        /// This routine throws TimeoutExceptions, NoResponseExceptions or ResponseErrorExceptions
        /// depending on the failure condition.
        /// This is a thread asynchronous call.
        /// </remarks>
        public SendResult Send( OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend (olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region Packing and equality

        /// <summary>
        /// Determines if this is equal to another object.
        /// </summary>
        /// <param name="other">
        /// The other object to compare equality to.
        /// </param>
        /// <returns>True if this instance is equal to the other object otherwise false.</returns>
        public bool Equals(SetOltMpcpDeregistrationTimeoutRequest other)
        {
            if (other == null)
                return false;
            // The set request adds no fields, so equality is the wait-time comparison in the base.
            return base.Equals(other);
        }

        /// <summary>
        /// Pack this object into binary form.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="BinaryWriter"/> that will output the binary data representing this object.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack the object from its binary representation.
        /// </summary>
        /// <param name="reader">
        /// The <see cref="BinaryReader"/> that contains the binary data representing this object.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the total size of the message in its byte form.
        /// </summary>
        /// <returns>The total size of the message in its byte form.</returns>
        public override int GetByteLength ()
        {
            // The set request adds nothing to the base layout, so this is always 4 bytes.
            int result = base.GetByteLength();
            return result;
        }

        #endregion

        #region SendResult class
        /// <summary>
        /// Contains the results of a call to Send() or TrySend().
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// TrySend builds every result from a send of this request paired with a
            /// SetOltMpcpDeregistrationTimeoutResponse. That is what the casts in Request and
            /// Response rely on.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Contains the request sent to the OLT.
            /// </summary>
            public new SetOltMpcpDeregistrationTimeoutRequest Request
            {
                get
                {
                    return (SetOltMpcpDeregistrationTimeoutRequest)base.Request;
                }
            }

            /// <summary>
            /// Contains the response sent to us from the OLT.
            /// </summary>
            public new SetOltMpcpDeregistrationTimeoutResponse Response
            {
                get
                {
                    return (SetOltMpcpDeregistrationTimeoutResponse)base.Response;
                }
            }
        }
        #endregion

        #region New Methods

        /// <summary>
        /// Returns a deep clone of this object.
        /// </summary>
        /// <returns>Returns an clone of this object.</returns>
        new public SetOltMpcpDeregistrationTimeoutRequest Clone ()
        {
            SetOltMpcpDeregistrationTimeoutRequest result = new SetOltMpcpDeregistrationTimeoutRequest();
            // WaitTime is the only field and a uint, so copying it makes a full, independent
            // clone.
            result.WaitTime = this.WaitTime;

            return result;
        }

        /// <summary>
        /// Returns a deep clone of this object.
        /// </summary>
        /// <returns>Returns an clone of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this request into a response message
        /// </summary>
        /// <returns>The heart of the converted message.  Will need to have the Frame Prefix added if transmitting on wire.</returns>
        public GetOltMpcpDeregistrationTimeoutResponse ToGetResponse ()
        {
            GetOltMpcpDeregistrationTimeoutResponse result = new GetOltMpcpDeregistrationTimeoutResponse();
            // Same wait time, presented as the get response with ID 0x10A. The descriptor's
            // request converter uses this.
            result.WaitTime = this.WaitTime;

            return result;
        }

        #endregion

    }

    /// <summary>
    /// The response to a request setting the duration of time the OLT waits to deregister an ONU when the OLT stops receiving MPCP REPORT messages from it.
    /// </summary>
    public partial class SetOltMpcpDeregistrationTimeoutResponse : GetOltMpcpDeregistrationTimeoutRequestBase, IMessageResponse, System.ICloneable, IEquatable<SetOltMpcpDeregistrationTimeoutResponse>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SetOltMpcpDeregistrationTimeoutResponse class.
        /// </summary>
        public SetOltMpcpDeregistrationTimeoutResponse() : base()
        {
        }
        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                // Shares 0x10B with the request.
                return 0x10B;
            }
        }

        #endregion

        #region Packing and equality

        /// <summary>
        /// Determines if this is equal to another object.
        /// </summary>
        /// <param name="other">
        /// The other object to compare equality to.
        /// </param>
        /// <returns>True if this instance is equal to the other object otherwise false.</returns>
        public bool Equals(SetOltMpcpDeregistrationTimeoutResponse other)
        {
            if (other == null)
                return false;
            // No fields of its own, so any two non-null responses are equal.
            return base.Equals(other);
        }

        /// <summary>
        /// Pack this object into binary form.
        /// </summary>
        /// <param name="writer">
        /// The <see cref="BinaryWriter"/> that will output the binary data representing this object.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack the object from its binary representation.
        /// </summary>
        /// <param name="reader">
        /// The <see cref="BinaryReader"/> that contains the binary data representing this object.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the total size of the message in its byte form.
        /// </summary>
        /// <returns>The total size of the message in its byte form.</returns>
        public override int GetByteLength ()
        {
            // The body is empty, so this is always 0.
            int result = base.GetByteLength();
            return result;
        }

        #endregion

        #region New Methods

        /// <summary>
        /// Returns a deep clone of this object.
        /// </summary>
        /// <returns>Returns an clone of this object.</returns>
        new public SetOltMpcpDeregistrationTimeoutResponse Clone ()
        {
            // No fields to copy, so a fresh instance is a complete clone.
            SetOltMpcpDeregistrationTimeoutResponse result = new SetOltMpcpDeregistrationTimeoutResponse();

            return result;
        }

        /// <summary>
        /// Returns a deep clone of this object.
        /// </summary>
        /// <returns>Returns an clone of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this response into a request message
        /// </summary>
        /// <returns>The heart of the converted message.  Will need to have the Frame Prefix added if transmitting on wire.</returns>
        public GetOltMpcpDeregistrationTimeoutRequest ToGetRequest ()
        {
            // The get request has no fields, so nothing carries over.
            GetOltMpcpDeregistrationTimeoutRequest result = new GetOltMpcpDeregistrationTimeoutRequest();

            return result;
        }

        #endregion

    }
}
