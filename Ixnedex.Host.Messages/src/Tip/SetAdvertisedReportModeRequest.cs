#region Using Statements
using System;
using System.IO;
using Reflection = System.Reflection;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
#endregion

namespace Ixnedex.Host.Messages.Tip
{
    #region SetAdvertisedReportModeRequest
    /// <summary>
    /// Sets the advertised report mode.
    /// </summary>
    public partial class SetAdvertisedReportModeRequest :
        GetAdvertisedReportModeResponseBase,
        IMessageRequest,
        IEquatable<SetAdvertisedReportModeRequest>
    {
        #region Contructors
            #region partial void CustomInit();
            /// <summary>
            /// Partial hook for optional setup.
            /// </summary>
            partial void CustomInit();

            /// <summary>
            /// Parameterless constructor
            /// </summary>
            public SetAdvertisedReportModeRequest()
            {
                // Mode takes whatever default the base gives it; nothing is set here.
                CustomInit();
            }

            /// <summary>
            /// Fields Constructor
            /// </summary>
            /// <param name="mode"></param>
            public SetAdvertisedReportModeRequest(
                    EponReportModes mode
                ) : this()
            {
                // The only field; set through the base property.
                Mode = mode;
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
                    // The request and response share ID 416; the get pair in the descriptor is
                    // 415.
                    get { return 416; }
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
                    // A fresh response receives the reply; this SendResult performs no ID check,
                    // because there is no ID field.
                    return new SendResult(
                        olt.Send(
                            this,
                            new SetAdvertisedReportModeResponse()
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
                    // Non-success results become exceptions here.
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
                    // The caller's timeout covers the whole exchange.
                    return new SendResult(
                        olt.Send(
                            this,
                            new SetAdvertisedReportModeResponse(),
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
                    // Throwing wrapper around the timed TrySend.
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
                    // Millisecond variant of the timed send.
                    return new SendResult(
                        olt.Send(
                            this,
                            new SetAdvertisedReportModeResponse(),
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
                    // Throwing wrapper around the millisecond TrySend.
                    SendResult result = TrySend(olt, timeoutMs);
                    result.ThrowErrorExceptions();
                    return result;
                }
            #endregion
        #endregion

        #region IEquatable<SetAdvertisedReportModeRequest> Members
            /// <summary>
            /// Determines if a SetAdvertisedReportModeRequest message is equal to this one
            /// </summary>
            /// <param name="other">The message to which to compare.</param>
            /// <returns>True if all parameters are equal, false otherwise.</returns>
            public Boolean Equals(SetAdvertisedReportModeRequest other)
            {
                // Null never equals a message.
                if (other == null)
                {
                    return false;
                }


                // Equality is decided by the base comparison.
                return base.Equals(other);
            }
        #endregion

        #region IPackable Members
        /// <summary>
        /// Packs a SetAdvertisedReportModeRequest message into a BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter to write data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // No fields of its own; the wire form is the base layout.
            base.Pack(writer);
            
        }

        
        /// <summary>
        /// Unpacks a SetAdvertisedReportModeRequest message from a BinaryReader
        /// If subfields fail to unpack, this method will throw a MessageUnpackException
        /// with the failing subfield encapsulated within it.
        /// </summary>
        /// <param name="reader">The BinaryReader to read data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads back exactly what the base writes.
            base.Unpack(reader);
            
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Returns the byte length of a packed SetAdvertisedReportModeRequest message
        /// </summary>
        /// <returns>The Byte of a packed SetAdvertisedReportModeRequest message</returns>
        public override Int32 GetByteLength()
        {
            Int32 length = 0;
            // Length is entirely the base length.
            length += base.GetByteLength();
            

            return length;
        }
        #endregion

        #region ICloneable Members
            /// <summary>
            /// Returns a clone of a SetAdvertisedReportModeRequest message
            /// </summary>
            /// <returns>Returns an exact duplicate of the message.</returns>
            public SetAdvertisedReportModeRequest Clone()
            {
                SetAdvertisedReportModeRequest messagePart;
                messagePart = new SetAdvertisedReportModeRequest ();
                
                
                // Mode is an enum, so copying by value is a full copy.
                messagePart.Mode = Mode;
                return messagePart;
            }
            #region ICloneable Members
            Object ICloneable.Clone()
            {
                return this.Clone(); 
            }
            #endregion
        #endregion
        #region ToXResponse Methods

            /// <summary>
            /// Creates a new GetAdvertisedReportModeResponse object with this conversion.
            /// </summary>
            /// <returns></returns>
            public GetAdvertisedReportModeResponse ToGetResponse()
            {
                GetAdvertisedReportModeResponse response = new GetAdvertisedReportModeResponse();
                // The get response reports back the mode that was requested.
                response.Mode = Mode;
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
                }

                /// <summary>
                /// Returns the request used in the send operation.
                /// </summary>
                new public SetAdvertisedReportModeRequest Request
                {
                    get
                    {
                        // Valid because TrySend always pairs these exact types.
                        return (SetAdvertisedReportModeRequest) base.Request;
                    }
                }

                /// <summary>
                /// Returns the response that was received.
                /// </summary>
                new public SetAdvertisedReportModeResponse Response
                {
                    get
                    {
                        return (SetAdvertisedReportModeResponse) base.Response;
                    }
                }
            }
            #endregion


        #endregion
    }
    #endregion

}
