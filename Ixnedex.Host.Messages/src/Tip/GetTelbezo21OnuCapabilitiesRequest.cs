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
    /// This class represents the Get TELBEZO 2.1 ONU Capabilities request message. It derives from the PackableNotifyBase base class.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class expects all fields to be set before it is sent. There is an exception to this rule,
    /// request fields that also make up the ID field of the message can be use to search for a match in
    /// our response processing queue. In this, only request fields that also make up the ID field of the
    /// message need to be set to other wise valid values. See the documentation for which fields these are.
    /// </para>
    /// </remarks>
    public class GetTelbezo21OnuCapabilitiesRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetTelbezo21OnuCapabilitiesRequest>
    {
        /// <summary>
        /// This class represents the result of sending a Get TELBEZO 2.1 ONU Capabilities request.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This class provides support for all non-generic values that can occur after sending a Get TELBEZO 2.1 ONU Capabilities request.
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
                // the ID check and keep their error in the result.
                if (IsSuccess)
                {
                    // TargetOnu is the only ID field of this message, so a reply whose MAC differs
                    // belongs to another ONU and must not be handed back as this one's answer.
                    if (!Request.TargetOnu.Equals(Response.TargetOnu))
                    {
                        // Throwing here means a mismatched reply never reaches the caller through
                        // TrySend either; TrySend only folds communication errors into the result.
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
                    }
                    
                }
            }
            /// <summary>
            /// The request message used in this transaction.
            /// </summary>
            public new GetTelbezo21OnuCapabilitiesRequest Request
            {
                get
                {
                    // The cast holds because every TrySend overload builds this result from a send
                    // that pairs this request type with its own response type.
                    return (GetTelbezo21OnuCapabilitiesRequest)base.Request;
                }
            }
            /// <summary>
            /// The received response, Set to null if no response message received.
            /// </summary>
            public new GetTelbezo21OnuCapabilitiesResponse Response 
            {
                get
                {
                    // Returns null when no response arrived, so check IsSuccess before reading
                    // fields from it.
                    return (GetTelbezo21OnuCapabilitiesResponse)base.Response;
                }
            }
        }
        /// <summary>
        /// Never null after construction: the constructor fills it and the setter rejects null.
        /// </summary>
        private MacAddress targetOnu;
        /// <summary>
        /// Create a new instance of GetTelbezo21OnuCapabilitiesRequest.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The default constructor constructs this message with it's default values. You will need
        /// to set the remaining fields to meet your needs before passing this message to the OLT.
        /// </para>
        /// </remarks>
        public GetTelbezo21OnuCapabilitiesRequest()
        {
            // Starts from a default MAC so Pack, Equals and Clone can read the field before a
            // caller sets it.
            targetOnu = new MacAddress();
        }
        /// <summary>
        /// Create a new instance of GetTelbezo21OnuCapabilitiesRequest with the specified field values.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This constructor allows you to create and initialize a new instance of the GetTelbezo21OnuCapabilitiesRequest class based off specific required field values.
        /// </para>
        /// <seealso cref="GetTelbezo21OnuCapabilitiesRequest()"/>
        /// </remarks>
        /// <param name="targetOnu">The targetOnu field of this Get TELBEZO 2.1 ONU Capabilities request message.</param>
        public GetTelbezo21OnuCapabilitiesRequest(MacAddress targetOnu)
            : this()
        {
            // Goes through the property so the null check and the change notification apply to the
            // constructor argument as well.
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
                // Compared before the null test, so assigning null while the current value also
                // compares equal to null returns quietly instead of throwing.
                if (value == TargetOnu)
                    return;

                // Kept non-null because Pack, Unpack, Equals and Clone all call members on this
                // value without checking it.
                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                // Raised only when the value actually changes, so bound listeners see no event for
                // an equal assignment.
                OnPropertyChanged(
                    new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        #endregion
        /// <summary>
        /// Must stay equal to the code given to the descriptor and to the response, because the two
        /// message types are paired through this identifier.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The response class and the descriptor return the same 0x248.
            get { return 0x248; }
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 ONU Capabilities request message to an OLT and tries to returns the OLTs response as a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult.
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
        /// of a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult. See SendResult for more information.</returns>
        public GetTelbezo21OnuCapabilitiesRequest.SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in for the connection to fill, so results from
            // earlier calls are never reused.
            return new SendResult(
                olt.Send(this,
                new GetTelbezo21OnuCapabilitiesResponse()));
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 ONU Capabilities request message to an OLT and returns the OLTs response as a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult.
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
        /// of a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult. See SendResult for more information.</returns>
        /// <exception cref="TimeoutException">Thrown when communication receive timed out, OLT can't handle request at this time.</exception>
        /// <exception cref="ErrorMessageException">Thrown when communication receive times out.</exception>
        public GetTelbezo21OnuCapabilitiesRequest.SendResult Send(OltCommunication olt)
        {
            // TrySend already raises IDFieldMismatchException on a mismatched reply; the next call
            // adds exceptions for communication errors.
            var result = TrySend(olt);
            // Turns the errors that TrySend leaves in the result into exceptions, so a returned
            // result is always one without a communication error.
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 ONU Capabilities request message to an OLT and tries to returns the OLTs response as a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult.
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
        /// of a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult. See SendResult for more information.</returns>
        public GetTelbezo21OnuCapabilitiesRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {

            // Same exchange as the single-argument overload, except the timeout applies to this
            // call only.
            return new SendResult(
                olt.Send(this,
                new GetTelbezo21OnuCapabilitiesResponse(),
                timeout));
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 ONU Capabilities request message to an OLT and returns the OLTs response as a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult.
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
        /// of a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult. See SendResult for more information.</returns>
        /// <exception cref="TimeoutException">Thrown when communication receive timed out, OLT can't handle request at this time.</exception>
        /// <exception cref="ErrorMessageException">Thrown when communication receive times out.</exception>
        public GetTelbezo21OnuCapabilitiesRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {

            // Reuses TrySend so the ID check and the error handling stay the same for every
            // timeout form.
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 ONU Capabilities request message to an OLT and tries to returns the OLTs response as a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult.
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
        /// of a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult. See SendResult for more information.</returns>
        public GetTelbezo21OnuCapabilitiesRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            
            // The timeout is taken in milliseconds; the other overloads take a TimeSpan or fall
            // back to the connection default.
            return new SendResult(
                olt.Send(this,
                new GetTelbezo21OnuCapabilitiesResponse(),
                timeoutMs));
        }
        /// <summary>
        /// This method sends the data of this Get TELBEZO 2.1 ONU Capabilities request message to an OLT and returns the OLTs response as a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult.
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
        /// of a native object, GetTelbezo21OnuCapabilitiesRequest.SendResult. See SendResult for more information.</returns>
        /// <exception cref="TimeoutException">Thrown when communication receive timed out, OLT can't handle request at this time.</exception>
        /// <exception cref="ErrorMessageException">Thrown when communication receive times out.</exception>
        public GetTelbezo21OnuCapabilitiesRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {

            // Matches the other Send overloads except that the timeout is given in milliseconds.
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #region IEquatable<GetTelbezo21OnuCapabilitiesRequest> Members

        /// <summary>
        /// This methods tests for mathematical equivalence between two GetTelbezo21OnuCapabilitiesRequest objects.
        /// </summary>
        /// <param name="other">The other GetTelbezo21OnuCapabilitiesRequest object to test equality against.</param>
        /// <returns>True if the object are mathmaticaly equivalent, othewise false.</returns>
        public bool Equals(GetTelbezo21OnuCapabilitiesRequest other)
        {
            // The cast to object keeps the null test a reference comparison, even if an equality
            // operator is defined for this type.
            if ((object)other == null)
                return false;

            // Only the target MAC is compared because it is the only field of the request; change
            // this when a field is added.
            return TargetOnu.Equals(other.TargetOnu);
        }
        #endregion
        /// <summary>
        /// Packs the field values of this GetTelbezo21OnuCapabilitiesRequest object into the BinaryWriter's
        /// stream.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method manually packs a GetTelbezo21OnuCapabilitiesRequest object into the given BinaryWriter. While doing so, it takes notice
        /// of special packaging hints that are applicable for this message.
        /// </para>
        /// </remarks>
        /// <param name="writer">The BinaryWriter object that the GetTelbezo21OnuCapabilitiesRequest object will be packed into. This object
        /// supports the standard .Net Framework BinaryWriter, but is not pinned to this specific object.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes only the target MAC; the message code goes out through the message ID and is
            // not part of this body.
            TargetOnu.Pack(writer);
        }
        /// <summary>
        /// Unpacks the field values of this GetTelbezo21OnuCapabilitiesRequest object from the BinaryReader's
        /// stream. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method manually unpacks a GetTelbezo21OnuCapabilitiesRequest object from the given BinaryReader. While doing so, it takes notice
        /// of special packaging hints that are applicable for this message.
        /// </para>
        /// </remarks>
        /// <param name="reader">The BinaryReader object that the GetTelbezo21OnuCapabilitiesRequest object will be unpacked from. This object
        /// supports the standard .Net Framework BinaryReader, but is not pinned to this specific object.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Any failure while reading the MAC is reported as a MessageUnpackException naming
            // this field, so callers handle one exception type.
            try
            {
                // Fills the existing MacAddress in place instead of assigning a new one, so no
                // change notification is raised.
                TargetOnu.Unpack(reader);
            }
            catch(Exception)
            {
                // The original exception is discarded; only the field name reaches the caller.
                throw new MessageUnpackException("TargetOnu");
            }
        }
        /// <summary>
        /// This method takes a peek at what the byte length of a Get TELBEZO 2.1 ONU Capabilities request response be.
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
            // Counts only the body written by Pack, excluding any framing added during
            // transmission.
            int length = 0;
               // Six bytes for the target MAC, the only field Pack writes.
               length += 6;
            return length;
        }
        /// <summary>
        /// This method approximates a deep copy of this Get TELBEZO 2.1 ONU Capabilities request.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method preforms an explicit, minimal overhead deep copy of this Get TELBEZO 2.1 ONU Capabilities request.
        /// </para>
        /// </remarks>
        /// <returns>A cloned Get TELBEZO 2.1 ONU Capabilities request where all mutable fields
        /// and properties are cloned.</returns>
        public GetTelbezo21OnuCapabilitiesRequest Clone()
        {
            // Clones the MAC so the copy and this request never share a mutable address object.
            var result = new GetTelbezo21OnuCapabilitiesRequest(); result.TargetOnu = TargetOnu.Clone();
            return result;
        }

        /// <summary>
        /// The explicit ICloneable form returns the same typed deep copy as the public Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

    }
}
