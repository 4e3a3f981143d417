#region Using Statements
using System;
using System.Collections.Generic;
using System.IO;
using Reflection = System.Reflection;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
#endregion

namespace Ixnedex.Host.Messages.Tip
{
    #region SetTelbezo21SipUserParametersRequest
    /// <summary>
    /// Set TELBEZO 2.1 SIP User Parameters Request
    /// </summary>
    public partial class SetTelbezo21SipUserParametersRequest :
        GetTelbezo21SipUserParametersResponseBase,
        IMessageRequest,
        IEquatable<SetTelbezo21SipUserParametersRequest>
    {
        #region Contructors
            #region partial void CustomInit();
            /// <summary>
            /// Partial hook for per-message setup; with no implementation the compiler removes the
            /// call entirely.
            /// </summary>
            partial void CustomInit();

            /// <summary>
            /// Parameterless constructor
            /// </summary>
            public SetTelbezo21SipUserParametersRequest()
            {
                // The base constructor has already built the port label and the 16, 32 and 16 byte
                // lists, so CustomInit sees fully formed fields.
                CustomInit();
            }

            /// <summary>
            /// Fields Constructor
            /// </summary>
            /// <param name="targetPort"></param>
            /// <param name="account"></param>
            /// <param name="name"></param>
            /// <param name="password"></param>
            public SetTelbezo21SipUserParametersRequest(
                    TelbezoOnuPortLabelBase targetPort,
                    IList<Byte> account,
                    IList<Byte> name,
                    IList<Byte> password
                ) : this()
            {
                // Setting the port through the property rejects null with ArgumentNullException
                // before any list is touched.
                TargetPort = targetPort;
                // SetEntries fills the existing bounded list, so the fixed 16 byte size for
                // Account stays as the base constructor made it.
                Account.SetEntries(account);
                Name.SetEntries(name);
                Password.SetEntries(password);
            }

            #endregion
        #endregion

        #region ID related methods and terms
            #region IMessagePart Members
                /// <summary>
                /// Represents the unique identifier for this message
                /// </summary>
                UInt16 IMessagePart.MessageID
                {
                    // The request and its response share message ID 619; the descriptor registers
                    // both types under that same number.
                    get { return 619; }
                }
            #endregion

        #endregion

        #region Send...Request methods

            #region TrySend...Request Methods
                /// <summary>
                /// Sends the request without handling timeouts.
                /// </summary>
                /// <param name="olt">The host through which messages are sent.</param>
                /// <returns></returns>
                public SendResult TrySend(OltCommunication olt)
                {
                    // A fresh response object is handed to the host for the reply to be unpacked
                    // into, so nothing carries over between exchanges.
                    return new SendResult(
                        olt.Send(
                            this,
                            new SetTelbezo21SipUserParametersResponse()
                        )
                    );
                }
            #endregion
            #region ...Send...Request Methods (Error Throwing)
                /// <summary>
                /// Sends the request using a default timeout and throws an exception if there is a failure.  
                /// If the value of the resulting Result property is not Success, an 
                /// OltMessageSendException is thrown.
                /// If the failure is either NoLinkError, DecodeError, or SerialNumberTooSmall, this method will 
                /// likely succeed on a retry.
                /// </summary>
                /// <param name="olt">The host through which messages are sent.</param>
                /// <returns></returns>
                public SendResult Send(OltCommunication olt)
                {
                    // TrySend reports failure through the result; this overload turns any
                    // non-success result into an exception.
                    SendResult result = TrySend(olt);
                    result.ThrowErrorExceptions();
                    return result;
                }
            #endregion



            #region TrySend...Request Methods (With Timeout)
                /// <summary>
                /// Sends the request using the specified timeout.
                /// Always check the value of the Result property in the return value.
                /// </summary>
                /// <param name="olt">The host through which messages are sent.</param>
                /// <param name="timeout">How long to wait for the complete exchange to 
                /// take place.  A timeout of 30 seconds should prevent all
                /// but the most extreme circumstances.  If you are using the default
                /// timeout, consider using that method overload instead.</param>
                /// <returns></returns>
                public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
                {
                    // Same exchange as the default overload, but the caller's timeout bounds the
                    // whole send and reply.
                    return new SendResult(
                        olt.Send(
                            this,
                            new SetTelbezo21SipUserParametersResponse(),
                            timeout
                        )
                    );
                }
            #endregion
            #region ...Send...Request Methods (Error Throwing) (With Timeout)
                /// <summary>
                /// Sends the request using the specified timeout and 
                /// throws an exception if there is a failure.  If the value of the 
                /// resulting Result property is not Success, an 
                /// OltMessageSendException is thrown.
                /// If the failure is either NoLinkError, DecodeError, or SerialNumberTooSmall, this method will 
                /// likely succeed on a retry.
                /// If a timeout is through the OltCommunication object, this is the time that will be used in 
                /// conjuction with any other ongoing exchanges.  If that timeout is 30 seconds, and
                /// there is an exchange that is near timeout for 15 seconds, and you connect a new
                /// socket (which performs a revert), the next request will timeout in 15 seconds
                /// since the earlier exchange for 15 seconds is still in progress.  If you have to
                /// revert because of a timeout, be sure to use the RevertTimeoutException field 
                /// of the overloaded constructor.  This will allow any exchanges ocurring after
                /// that to operate as though they had the default time out, not the revert timeout.
                /// </summary>
                /// <param name="olt">The host through which messages are sent.</param>
                /// <param name="timeout">How long to wait for the complete exchange to 
                /// take place.  A timeout of 30 seconds should prevent all
                /// but the most extreme circumstances.  If you are using the default
                /// timeout, consider using that method overload instead.</param>
                public SendResult Send(OltCommunication olt, TimeSpan timeout)
                {
                    // Throws on any non-success result, after the TrySend path has already checked
                    // that the port ID matches.
                    SendResult result = TrySend(olt, timeout);
                    result.ThrowErrorExceptions();
                    return result;
                }
            #endregion
            #region TrySend...Request Methods (With Timeout in Milliseconds)
                /// <summary>
                /// Sends the request using the specified timeout.
                /// Always check the value of the Result property in the return value.
                /// </summary>
                /// <param name="olt">The host through which messages are sent.</param>
                /// <param name="timeoutMs">How long to wait (in milliseconds) for the complete exchange to 
                /// take place.  A timeout of 30 seconds (30000ms) should prevent all
                /// but the most extreme circumstances.  If you are using the default
                /// timeout, consider using that method overload instead.</param>
                public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
                {
                    // Millisecond form of the timed send; 30000 here equals the 30 second figure
                    // in the summary.
                    return new SendResult(
                        olt.Send(
                            this,
                            new SetTelbezo21SipUserParametersResponse(),
                            timeoutMs
                        )
                    );
                }
            #endregion
            #region ...Send...Request Methods (Error Throwing) (With Timeout In Milliseconds)
                /// <summary>
                /// Sends the request using the specified timeout and 
                /// throws an exception if there is a failure.  If the value of the 
                /// resulting Result property is not Success, an 
                /// OltMessageSendException is thrown.
                /// If the failure is either NoLinkError, DecodeError, or SerialNumberTooSmall, this method will 
                /// likely succeed on a retry.
                /// If a timeout is through the OltCommunication object, this is the time that will be used in 
                /// conjuction with any other ongoing exchanges.  If that timeout is 30 seconds, and
                /// there is an exchange that is near timeout for 15 seconds, and you connect a new
                /// socket (which performs a revert), the next request will timeout in 15 seconds
                /// since the earlier exchange for 15 seconds is still in progress.  If you have to
                /// revert because of a timeout, be sure to use the RevertTimeoutException field 
                /// of the overloaded constructor.  This will allow any exchanges ocurring after
                /// that to operate as though they had the default time out, not the revert timeout.
                /// </summary>
                /// <param name="olt">The host through which messages are sent.</param>
                /// <param name="timeoutMs">How long to wait (in milliseconds) for the complete exchange to 
                /// take place.  A timeout of 30 seconds (30000ms) should prevent all
                /// but the most extreme circumstances.  If you are using the default
                /// timeout, consider using that method overload instead.</param>
                public SendResult Send(OltCommunication olt, Int32 timeoutMs)
                {
                    // Throwing wrapper around the millisecond TrySend; its return value is only
                    // reached on success.
                    SendResult result = TrySend(olt, timeoutMs);
                    result.ThrowErrorExceptions();
                    return result;
                }
            #endregion
        #endregion

        #region IEquatable<SetTelbezo21SipUserParametersRequest> Members
            /// <summary>
            /// Determines if a SetTelbezo21SipUserParametersRequest message is equal to this one
            /// </summary>
            /// <param name="other">The message to which to compare.</param>
            /// <returns>True if all parameters are equal, false otherwise.</returns>
            public Boolean Equals(SetTelbezo21SipUserParametersRequest other)
            {
                // A null argument is never equal, even though the base Equals would also reject
                // it.
                if (other == null)
                {
                    return false;
                }


                // Equality is the base comparison: target port plus the contents of Account, Name
                // and Password.
                return base.Equals(other);
            }
        #endregion

        #region IPackable Members
        /// <summary>
        /// Packs a SetTelbezo21SipUserParametersRequest message into a BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter to write data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request adds no fields of its own, so its wire form is exactly the base layout.
            base.Pack(writer);
            
        }

        
        /// <summary>
        /// Unpacks a SetTelbezo21SipUserParametersRequest message from a BinaryReader
        /// If subfields fail to unpack, this method will throw a MessageUnpackException
        /// with the failing subfield encapsulated within it.
        /// </summary>
        /// <param name="reader">The BinaryReader to read data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads the same layout the base writes, so Pack and Unpack stay symmetric.
            base.Unpack(reader);
            
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Returns the byte length of a packed SetTelbezo21SipUserParametersRequest message
        /// </summary>
        /// <returns>The Byte of a packed SetTelbezo21SipUserParametersRequest message</returns>
        public override Int32 GetByteLength()
        {
            Int32 length = 0;
            // With nothing added, the length is the port label length plus 64 bytes (16 + 32 +
            // 16).
            length += base.GetByteLength();
            

            return length;
        }
        #endregion

        #region ICloneable Members
            /// <summary>
            /// Returns a clone of a SetTelbezo21SipUserParametersRequest message
            /// </summary>
            /// <returns>Returns an exact duplicate of the message.</returns>
            public SetTelbezo21SipUserParametersRequest Clone()
            {
                SetTelbezo21SipUserParametersRequest messagePart;
                messagePart = new SetTelbezo21SipUserParametersRequest ();
                
                
                // Each field is cloned, not shared, so editing the clone's lists cannot change
                // this message.
                messagePart.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();
                // Assigning a cloned list passes the setter's check because the clone keeps the
                // same 16/16 bounds.
                messagePart.Account = Account.Clone();
                messagePart.Name = Name.Clone();
                messagePart.Password = Password.Clone();
                return messagePart;
            }
            #region ICloneable Members
            /// <summary>
            /// The explicit ICloneable form returns the typed deep clone.
            /// </summary>
            Object ICloneable.Clone()
            {
                return this.Clone(); 
            }
            #endregion
        #endregion
        #region ToXResponse Methods

            /// <summary>
            /// Creates a new GetTelbezo21SipUserParametersResponse object with this conversion.
            /// </summary>
            /// <returns></returns>
            public GetTelbezo21SipUserParametersResponse ToGetResponse()
            {
                // Turns a set request into the matching get response carrying the same values, for
                // the converter with ID 618.
                GetTelbezo21SipUserParametersResponse response = new GetTelbezo21SipUserParametersResponse();
                // Cloned again, so the get response owns its own copies and does not alias this
                // request.
                response.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();
                response.Account = Account.Clone();
                response.Name = Name.Clone();
                response.Password = Password.Clone();
                return response;
            }
        #endregion

        #region Subclasses

            #region public class SendResult : SendMessageResponse
            /// <summary>
            /// Asynchronous send result object that contains specific references for the request 
            /// and response types.
            /// </summary>
            public class SendResult : SendMessageResponse
            {
                /// <summary>
                /// Constructs the new Send result.
                /// </summary>
                /// <param name="result">The result of an asynchronous send.</param>
                internal SendResult(SendMessageResponse result)
                    : base(result)
                {
                    // The port check only runs on success, because a failed send may have no
                    // usable response.
                    if(IsSuccess)
                    {
                        // The response echoes the target port as its ID field; a different port
                        // means the reply belongs to another exchange.
                        if (!Request.TargetPort.Equals(
                                Response.TargetPort
                            ))
                        {
                            // Throwing here, inside the constructor, makes even TrySend fail on a
                            // mismatched reply instead of returning it.
                            throw new IDFieldMismatchException(
                                String.Format(
                                    "ID field mismatch! " +
                                        "TargetPort value was {0}, is now {1}",
                                         Request.TargetPort,
                                         Response.TargetPort
                                )
                            );
                        }
                    }
                }

                /// <summary>
                /// Returns the request used in the send operation.
                /// </summary>
                new public SetTelbezo21SipUserParametersRequest Request
                {
                    get
                    {
                        // Casts are valid because TrySend always passes this request type and this
                        // response type to the host.
                        return (SetTelbezo21SipUserParametersRequest) base.Request;
                    }
                }

                /// <summary>
                /// Returns the response that was received.
                /// </summary>
                new public SetTelbezo21SipUserParametersResponse Response
                {
                    get
                    {
                        return (SetTelbezo21SipUserParametersResponse) base.Response;
                    }
                }
            }
            #endregion


        #endregion
    }
    #endregion

}
