using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents the Get TELBEZO 2.1 H248 RTP TID Information request message. It derives from the PackableNotifyBase base class.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class expects all fields to be set before it is sent. There is an exception to this rule,
    /// request fields that also make up the ID field of the message can be use to search for a match in
    /// our response processing queue. In this, only request fields that also make up the ID field of the
    /// message need to be set to other wise valid values. See the documentation for which fields these are.
    /// </para>
    /// </remarks>
    public class GetTelbezo21H248RtpTidInformationRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetTelbezo21H248RtpTidInformationRequest>
    {
        /// <summary>
        /// This class represents the result of sending a Get TELBEZO 2.1 H248 RTP TID Information request.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This class provides support for all non-generic values that can occur after sending a Get TELBEZO 2.1 H248 RTP TID Information request.
        /// </para>
        /// </remarks>
        public class SendResult : SendMessageResponse
        {
            
            /// <summary>
            /// Runs after the base has copied the transaction state, so Request and Response below
            /// already refer to this exchange.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange carries a response to compare, so failed sends skip
                // the ID check.
                if (IsSuccess)
                {
                    // TargetOnu is the only ID field here, so a reply from another ONU is rejected
                    // instead of being returned as this one's answer.
                    if (!Request.TargetOnu.Equals(Response.TargetOnu))
                    {
                        // This exception comes out of both TrySend and Send, as it is raised while
                        // the result is being built.
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
                    }
                    
                }
            }
            /// <summary>
            /// The request message used in this transaction.
            /// </summary>
            public new GetTelbezo21H248RtpTidInformationRequest Request
            {
                get
                {
                    // Safe because every TrySend overload pairs this request with a
                    // GetTelbezo21H248RtpTidInformationResponse.
                    return (GetTelbezo21H248RtpTidInformationRequest)base.Request;
                }
            }
            /// <summary>
            /// The received response, Set to null if no response message received.
            /// </summary>
            public new GetTelbezo21H248RtpTidInformationResponse Response 
            {
                get
                {
                    // Returns null when no response arrived, so check IsSuccess before reading it.
                    return (GetTelbezo21H248RtpTidInformationResponse)base.Response;
                }
            }
        }
        /// <summary>
        /// Never null after construction: the constructor fills it and the setter rejects null.
        /// </summary>
        private MacAddress targetOnu;
        /// <summary>
        /// Create a new instance of GetTelbezo21H248RtpTidInformationRequest.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The default constructor constructs this message with it's default values. You will need
        /// to set the remaining fields to meet your needs before passing this message to the OLT.
        /// </para>
        /// </remarks>
        public GetTelbezo21H248RtpTidInformationRequest()
        {
            // Starts from a default MAC so Pack, Equals and Clone work before a caller sets the
            // target.
            targetOnu = new MacAddress();
        }
        /// <summary>
        /// Create a new instance of GetTelbezo21H248RtpTidInformationRequest with the specified field values.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This constructor allows you to create and initialize a new instance of the GetTelbezo21H248RtpTidInformationRequest class based off specific required field values.
        /// </para>
        /// <seealso cref="GetTelbezo21H248RtpTidInformationRequest()"/>
        /// </remarks>
        /// <param name="targetOnu">The targetOnu field of this Get TELBEZO 2.1 H248 RTP TID Information request message.</param>
        public GetTelbezo21H248RtpTidInformationRequest(MacAddress targetOnu)
            : this()
        {
            // Goes through the property so the null check and the change notification also apply
            // here.
            TargetOnu = targetOnu;
        }
        #region Field Properties
        /// <summary>
        /// Sets the Target ONU MAC address.
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // Compared before the null test, so a null that compares equal to the current
                // value returns quietly instead of throwing.
                if (value == TargetOnu)
                    return;

                // Kept non-null because Pack and the other members call methods on it without
                // checking.
                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                OnPropertyChanged(
                    new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        #endregion
        /// <summary>
        /// Must match the response and the descriptor; both use 0x267 to pair the two message
        /// types.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x267; }
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 H248 RTP TID Information request message to an OLT and tries to returns the OLTs response as a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If the default communication timeout is any value other than 0, this method blocks as long as it takes to receive a response back from the OLT or it times out.
        /// When using this method with a terminal OltCommunication Mode (.ie SynchronousSend). You will block until you get your response.
        /// </para>
        /// <para>
        /// Communication errors are returned in the CommError value in the SendResult object.
        /// </para>
        /// </remarks>
        /// <param name="olt">OLT communication connection used to send and or receive a response to and or from an OLT.</param>
        /// <returns>This method returns a SendResult object that contains the Response field in the form
        /// of a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult. See SendResult for more information.</returns>
        public GetTelbezo21H248RtpTidInformationRequest.SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed for the connection to fill with the reply.
            return new SendResult(
                olt.Send(this,
                new GetTelbezo21H248RtpTidInformationResponse()));
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 H248 RTP TID Information request message to an OLT and returns the OLTs response as a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If the default communication timeout is any value other than 0, this method blocks as long as it takes to receive a response back from the OLT or it times out.
        /// When using this method with a terminal OltCommunication Mode (.ie SynchronousSend). You will block until you get your response.
        /// </para>
        /// <para>
        /// Communication errors, such as timeout errors, do not cause this method to throw and exception.
        /// Instead those errors occur in the SendResult.CommError property. If a communication error does occur
        /// use SendResult.ThrowErrorExceptions().
        /// </para>
        /// </remarks>
        /// <param name="olt">OLT communication connection used to send and or receive a response to and or from an OLT.</param>
        /// <returns>This method returns a SendResult object that contains the Response field in the form
        /// of a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult. See SendResult for more information.</returns>
        /// <exception cref="TimeoutException">Thrown when communication receive timed out, OLT can't handle request at this time.</exception>
        /// <exception cref="ErrorMessageException">Thrown when communication receive times out.</exception>
        public GetTelbezo21H248RtpTidInformationRequest.SendResult Send(OltCommunication olt)
        {
            // Any ID mismatch has already thrown inside TrySend; the next call raises the
            // remaining communication errors.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 H248 RTP TID Information request message to an OLT and tries to returns the OLTs response as a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If the default communication timeout is any value other than 0, this method blocks as long as it takes to receive a response back from the OLT or it times out
        /// When using this method with a terminal OltCommunication Mode (.ie SynchronousSend). You will block until you get your response.
        /// </para>
        /// <para>
        /// Communication errors are returned in the CommError value in the SendResult object.
        /// </para>
        /// </remarks>
        /// <param name="olt">OLT communication connection used to send and or receive a response to and or from an OLT.</param>
        /// <param name="timeout">Send and receive timeout.</param>
        /// <returns>This method returns a SendResult object that contains the Response field in the form
        /// of a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult. See SendResult for more information.</returns>
        public GetTelbezo21H248RtpTidInformationRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {

            // Same exchange as the single-argument overload, but the given timeout applies to this
            // call.
            return new SendResult(
                olt.Send(this,
                new GetTelbezo21H248RtpTidInformationResponse(),
                timeout));
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 H248 RTP TID Information request message to an OLT and returns the OLTs response as a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If the default communication timeout is any value other than 0, this method blocks as long as it takes to receive a response back from the OLT or it times out.
        /// When using this method with a terminal OltCommunication Mode (.ie SynchronousSend). You will block until you get your response.
        /// </para>
        /// <para>
        /// Communication errors, such as timeout errors, do not cause this method to throw and exception.
        /// Instead those errors occur in the SendResult.CommError property. If a communication error does occur
        /// use SendResult.ThrowErrorExceptions().
        /// </para>
        /// </remarks>
        /// <param name="olt">OLT communication connection used to send and or receive a response to and or from an OLT.</param>
        /// <param name="timeout">Send and receive timeout.</param>
        /// <returns>This method returns a SendResult object that contains the Response field in the form
        /// of a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult. See SendResult for more information.</returns>
        /// <exception cref="TimeoutException">Thrown when communication receive timed out, OLT can't handle request at this time.</exception>
        /// <exception cref="ErrorMessageException">Thrown when communication receive times out.</exception>
        public GetTelbezo21H248RtpTidInformationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {

            // Reuses TrySend so the ID check and the error handling are the same for every timeout
            // form.
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 H248 RTP TID Information request message to an OLT and tries to returns the OLTs response as a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If the default communication timeout is any value other than 0, this method blocks as long as it takes to receive a response back from the OLT or it times out.
        /// When using this method with a terminal OltCommunication Mode (.ie SynchronousSend). You will block until you get your response.
        /// </para>
        /// <para>
        /// Communication errors are returned in the CommError value in the SendResult object.
        /// </para>
        /// </remarks>
        /// <param name="olt">OLT communication connection used to send and or receive a response to and or from an OLT.</param>
        /// <param name="timeoutMs">Send and receive timeout, given in milliseconds.</param>
        /// <returns>This method returns a SendResult object that contains the Response field in the form
        /// of a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult. See SendResult for more information.</returns>
        public GetTelbezo21H248RtpTidInformationRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            
            // The timeout is given in milliseconds.
            return new SendResult(
                olt.Send(this,
                new GetTelbezo21H248RtpTidInformationResponse(),
                timeoutMs));
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 H248 RTP TID Information request message to an OLT and returns the OLTs response as a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If the default communication timeout is any value other than 0, this method blocks as long as it takes to receive a response back from the OLT or it times out.
        /// When using this method with a terminal OltCommunication Mode (.ie SynchronousSend). You will block until you get your response.
        /// </para>
        /// <para>
        /// Communication errors, such as timeout errors, do not cause this method to throw and exception.
        /// Instead those errors occur in the SendResult.CommError property. If a communication error does occur
        /// use SendResult.ThrowErrorExceptions().
        /// </para>
        /// </remarks>
        /// <param name="olt">OLT communication connection used to send and or receive a response to and or from an OLT.</param>
        /// <param name="timeoutMs">Send and receive timeout, given in milliseconds.</param>
        /// <returns>This method returns a SendResult object that contains the Response field in the form
        /// of a native object, GetTelbezo21H248RtpTidInformationRequest.SendResult. See SendResult for more information.</returns>
        /// <exception cref="TimeoutException">Thrown when communication receive timed out, OLT can't handle request at this time.</exception>
        /// <exception cref="ErrorMessageException">Thrown when communication receive times out.</exception>
        public GetTelbezo21H248RtpTidInformationRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {

            // Matches the other Send overloads apart from the unit of the timeout.
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #region IEquatable<GetTelbezo21H248RtpTidInformationRequest> Members

        /// <summary>
        /// This methods tests for mathematical equivalence between two GetTelbezo21H248RtpTidInformationRequest objects.
        /// </summary>
        /// <param name="other">The other GetTelbezo21H248RtpTidInformationRequest object to test equality against.</param>
        /// <returns>True if the object are mathmaticaly equivalent, othewise false.</returns>
        public bool Equals(GetTelbezo21H248RtpTidInformationRequest other)
        {
            // The cast keeps the null test a reference comparison.
            if ((object)other == null)
                return false;

            // The target MAC is the request's only field.
            return TargetOnu.Equals(other.TargetOnu);
        }
        #endregion
        /// <summary>
        /// Packs the field values of this GetTelbezo21H248RtpTidInformationRequest object into the BinaryWriter's
        /// stream.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method manually packs a GetTelbezo21H248RtpTidInformationRequest object into the given BinaryWriter. While doing so, it takes notice
        /// of special packaging hints that are applicable for this message.
        /// </para>
        /// </remarks>
        /// <param name="writer">The BinaryWriter object that the GetTelbezo21H248RtpTidInformationRequest object will be packed into. This object
        /// supports the standard .Net Framework BinaryWriter, but is not pinned to this specific object.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request body is just the six-byte MAC.
            TargetOnu.Pack(writer);
        }
        /// <summary>
        /// Unpacks the field values of this GetTelbezo21H248RtpTidInformationRequest object from the BinaryReader's
        /// stream. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method manually unpacks a GetTelbezo21H248RtpTidInformationRequest object from the given BinaryReader. While doing so, it takes notice
        /// of special packaging hints that are applicable for this message.
        /// </para>
        /// </remarks>
        /// <param name="reader">The BinaryReader object that the GetTelbezo21H248RtpTidInformationRequest object will be unpacked from. This object
        /// supports the standard .Net Framework BinaryReader, but is not pinned to this specific object.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Fills the existing MAC in place, so no change event is raised.
                TargetOnu.Unpack(reader);
            }
            catch(Exception)
            {
                // The inner exception is dropped; only the field name is reported.
                throw new MessageUnpackException("TargetOnu");
            }
        }
        /// <summary>
        /// This method takes a peek at what the byte length of a Get TELBEZO 2.1 H248 RTP TID Information request response be.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Call this method if you need to know what the packed length of this object will be before
        /// actually packing this object. This can be handy if you are planning on using either the
        /// messenger system or your OLT connection doesn't yet support custom packing.
        /// </para>
        /// <para>
        /// Keep in mind that the object returned is the sum total length of all fields
        /// in this message and includes no additonal fields needed to be packed during transmission
        /// of this field. If those fields are to be added to the length returned you will have to
        /// do so yourself.
        /// </para>
        /// </remarks>
        /// <returns>The length of the packed version of this message.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
               // Six bytes for the target MAC, which is everything Pack writes.
               length += 6;
            return length;
        }
        /// <summary>
        /// This method approximates a deep copy of this Get TELBEZO 2.1 H248 RTP TID Information request.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method preforms an explicit, minimal overhead deep copy of this Get TELBEZO 2.1 H248 RTP TID Information request.
        /// </para>
        /// </remarks>
        /// <returns>A cloned Get TELBEZO 2.1 H248 RTP TID Information request where all mutable fields
        /// and properties are cloned.</returns>
        public GetTelbezo21H248RtpTidInformationRequest Clone()
        {
            // The MAC is cloned so the copy stays independent of this request.
            var result = new GetTelbezo21H248RtpTidInformationRequest(); result.TargetOnu = TargetOnu.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    }
}
