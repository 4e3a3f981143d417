using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A request for information about domain rule blocks.
    /// </summary>
    public sealed class GetDomainRuleBlockUsageRequest : MessageFramework.PackableBase, MessageFramework.IMessageRequest, IEquatable<GetDomainRuleBlockUsageRequest>
    {
        #region Private Members

        /// <summary>
        /// Domain ID from 0-3 are valid
        /// </summary>
        private ushort domainID;        

        #endregion

        /// <summary>
        /// Constructor for new messages.
        /// </summary>
        public GetDomainRuleBlockUsageRequest()
        {
            // A new request defaults to domain 0.
            domainID = 0;
        }

        /// <summary>
        /// Constructor for new messages with fields set from the supplied values.
        /// </summary>
        /// <param name="domainID">Value to set the DomainID field to</param>
        public GetDomainRuleBlockUsageRequest(ushort domainID) : this()
        {
            // Any ushort is accepted here. Nothing in this class enforces the 0-3 domain range.
            DomainID = domainID;
        }
        
        /// <summary>
        /// Value of the DomainID field in this message.
        /// </summary>
        /// <remarks>Domain ID from 0-3 are valid<br />Depending on what opcode this message has, this is located at:<br />GetDomainRuleBlockUsageRequest: Bytes 0-1, length 2<br />GetDomainRuleBlockUsageResponse: Bytes 0-1, length 2</remarks>
        public ushort DomainID
        {
            get
            {
                return domainID;
            }
            set
            {
                domainID = value;
            }
        }
                                        
        #region IMessagePart members
        
        /// <summary>
        /// Opcode for this message: <c>GetDomainRuleBlockUsage</c>
        /// </summary>
        /// <remarks>Get Domain Rule Block Usage message opcode</remarks>
        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return (ushort)MessageOpCode.GetDomainRuleBlockUsage; }
        }

        #endregion       

        #region IMessageRequest members

        #region SendResult sub-class

        /// <summary>
        /// Provides access to a successful send attempt of a GetDomainRuleBlockUsageRequest request.
        /// </summary>
        /// <remarks>This result object also provides simple access to the response via the <see cref="Response"/> property.</remarks>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// This wraps the framework result and adds typed Request and Response accessors.
            /// </summary>
            internal SendResult( SendMessageResponse result ) : base( result )
            {
                // The ID check runs only on success, since a failed exchange may have no response
                // to compare.
                if (IsSuccess)
                {
                    // The response must echo the DomainID that was asked for. A mismatch throws
                    // from the constructor, so Send never returns a result holding another
                    // domain's usage.
                    if (!Request.DomainID.Equals( Response.DomainID ))
                        throw new MessageFramework.IDFieldMismatchException( string.Format("ID field mismatch! DomainID value was {0}, is now {1}", Request.DomainID, Response.DomainID) ); 
                    
                }                        
            }


            /// <summary>
            /// Gets the request that was sent to the server. This is the same as the object on which <see cref="GetDomainRuleBlockUsageRequest.Send(OltCommunication)">Send()</see>
            /// was called.
            /// </summary>
            public new GetDomainRuleBlockUsageRequest Request
            {
                // This cast holds because Send always passes this request type to the framework.
                get { return (GetDomainRuleBlockUsageRequest)base.Request; }
            }

            /// <summary>
            /// Gets the response for this exchange.
            /// </summary>
            public new GetDomainRuleBlockUsageResponse Response
            {
                // This cast holds because every Send overload supplies a new
                // GetDomainRuleBlockUsageResponse as the object to fill.
                get { return (GetDomainRuleBlockUsageResponse)base.Response; }
            }               
        }

        #endregion
        
        /// <summary>
        /// Sends this message to the server using the supplied OLT.
        /// </summary>
        /// <param name="olt">The OLT to send this message through.</param>
        /// <returns>A <see cref="SendResult"/> object that contains results from the conversation.</returns>
        /// <remarks>This function blocks for a pre-defined amount of time that is controlled by the 
        /// <see cref="MessagingService">MessagingService.DefaultTimeout</see> 
        /// static property. This defaults to 3 seconds.</remarks>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="olt"/> is <c>null</c></exception>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is supplied for the OLT to fill. The SendResult constructor
            // then checks that the DomainID matches.
            return new SendResult(olt.Send(this, new GetDomainRuleBlockUsageResponse()));                    
        }

        /// <summary>
        /// Sends this message to the server using the supplied OLT, and specifies a timeout for receiving the result.
        /// </summary>
        /// <param name="olt">The OLT to send this message through.</param>
        /// <param name="timeout">Specifies the maximum amount of time to wait for the response</param>
        /// <returns>A <see cref="SendResult"/> object that contains results from the conversation.</returns>
        /// <remarks>This function blocks for up to the time specified by the supplied timeout. When the timeout expires, a 
        /// <see cref="SendResponseTimeoutException"/> is thrown.</remarks>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="olt"/> is <c>null</c></exception>
        /// <exception cref="SendResponseTimeoutException">Thrown if there is a timeout waiting for a response on this send attempt</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // This is the same as the default Send, except that the caller's TimeSpan bounds the
            // wait.
            return new SendResult(olt.Send(this, new GetDomainRuleBlockUsageResponse(), timeout));                    
        }

        /// <summary>
        /// Sends this message to the server using the supplied OLT, and specifies a timeout for receiving the result.
        /// </summary>
        /// <param name="olt">The OLT to send this message through.</param>
        /// <param name="timeoutMs">Specifies the maximum amount of time to wait for the response, in milliseconds.</param>
        /// <returns>A <see cref="SendResult"/> object that contains results from the conversation.</returns>
        /// <remarks>This function blocks for up to the time specified by the supplied timeout. When the timeout expires, a 
        /// <see cref="SendResponseTimeoutException"/> is thrown.</remarks>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="olt"/> is <c>null</c></exception>
        /// <exception cref="SendResponseTimeoutException">Thrown if there is a timeout waiting for a response on this send attempt</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // The timeout is given in milliseconds. For example, passing 3000 waits as long as the
            // 3-second default.
            return new SendResult(olt.Send(this, new GetDomainRuleBlockUsageResponse(), timeoutMs));
        }
        #endregion

        #region IEquatable<GetDomainRuleBlockUsageRequest> Members

        /// <summary>
        /// Determines if two messages are equal
        /// </summary>
        public bool Equals(GetDomainRuleBlockUsageRequest other)
        {
            if (other == null)
                return false;

            // DomainID is the only field, so two requests for the same domain compare equal.
            return DomainID.Equals( other.DomainID );
        }

        #endregion

        #region IPackable members

        /// <summary>
        /// Packs this message to the supplied writer
        /// </summary>
        /// <param name="writer">A <see cref="System.IO.BinaryWriter"/> to pack this message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // This writes 2 little-endian bytes. It must mirror Unpack and GetByteLength.
            writer.Write(DomainID);
        }

        /// <summary>
        /// Unpacks this message from the supplied reader
        /// </summary>
        /// <param name="reader">A <see cref="System.IO.BinaryReader"/> to unpack this message from</param>
        public override void Unpack(BinaryReader reader)
        {
            // This reads back exactly the 2 bytes Pack writes. A shorter stream throws
            // EndOfStreamException.
            DomainID = reader.ReadUInt16();
        }        

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Determines the length of the byte array that this message would produce
        /// </summary>
        /// <returns>The length of the byte array that this message would produce</returns>
        /// <remarks>This value is calculated to perform correctly even if object is in an invalid state.</remarks>
        public int GetByteLength()
        {
            int ret = 0;

            // The fixed total is 2 bytes, whatever the domain value.
            ret += 2; // DomainID
                        
            return ret;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a clone of this message.
        /// </summary>
        /// <returns>An exact-value clone of this message.</returns>
        /// <remarks>This clone function does <i>not</i> perform a deep copy on the B-Pon field, because B-Pon fields are immutable. If this behavior is ever changed, this
        /// function will need to be changed as well to call the B-Pon field's <code>Clone()</code> function</remarks>
        public GetDomainRuleBlockUsageRequest Clone()
        {
            // The clone starts from the default constructor and then copies the only field.
            GetDomainRuleBlockUsageRequest ret = new GetDomainRuleBlockUsageRequest();

            ret.DomainID = DomainID;
            
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
