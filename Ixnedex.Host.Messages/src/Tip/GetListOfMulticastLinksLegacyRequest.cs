using System;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// List of multicast links (legacy)
    /// 
    /// A multicast link is a port that sends replicated multicast and or broadcast traffic. Optionally, is can
    /// also send unicast traffic. The OLT will thus send a single copy of every frame to the multicast links,
    /// which can then split the traffic to multiple ports. The OLT will stop this thus splitting of multicast
    /// traffic, if a multicast link no longer has multicast listeners, in order to avoid overloading of
    /// downstream links.
    /// 
    /// On Telnet, this is a typical command, with the exact same output. On Windows Host, data will need to be
    /// coalesced onto a collection of individual mac addresses.
    /// </summary>
    public class GetListOfMulticastLinksLegacyRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetListOfMulticastLinksLegacyRequest>, ICloneable
    {
        #region Constructors (1) 

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetListOfMulticastLinksLegacyRequest()
            : base() 
        { 
        }
        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// Message ID of this message part.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Must match the response ID, 263, and the descriptor's ID.
                return 263;
            }
        }
        #endregion Properties 

        #region Methods (12) 

        #region Send Methods (8) 

        /// <summary>
        /// Sends this request to the given OLT, waiting for the default timeout.
        /// </summary>
        /// <param name="olt">OLT connection to use when sending.</param>
        /// <returns>Message Response</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetListOfMulticastLinksLegacyResponse()));
        }

        /// <summary>
        /// Sends this request to the given OLT, waiting for the default timeout.
        /// </summary>
        /// <param name="olt">OLT connection to use when sending.</param>
        /// <returns>Message Response</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult resp = this.TrySend(olt);

            resp.ThrowErrorExceptions();

            return resp;
        }

        /// <summary>
        /// Sends this request to the given OLT, waiting for the given amount of time.
        /// </summary>
        /// <param name="olt">OLT connection to use when sending.</param>
        /// <param name="timeout">Amount of time to wait until a response is returned.</param>
        /// <returns>Message Response</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetListOfMulticastLinksLegacyResponse(), timeout));
        }

        /// <summary>
        /// Sends this request to the given OLT, waiting for the given amount of time.
        /// </summary>
        /// <param name="olt">OLT connection to use when sending.</param>
        /// <param name="timeout">Amount of time to wait until a response is returned.</param>
        /// <returns>Message Response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult resp = this.TrySend(olt, timeout);

            resp.ThrowErrorExceptions();

            return resp;
        }

        /// <summary>
        /// Sends this request to the given OLT, waiting for the given amount of time.
        /// </summary>
        /// <param name="olt">OLT connection to use when sending.</param>
        /// <param name="timeoutMs">Amount of time (in milliseconds) to wait until a response is returned.</param>
        /// <returns>Message Response</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetListOfMulticastLinksLegacyResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this request to the given OLT, waiting for the given amount of time.
        /// </summary>
        /// <param name="olt">OLT connection to use when sending.</param>
        /// <param name="timeoutMs">Amount of time (in milliseconds) to wait until a response is returned.</param>
        /// <returns>Message Response</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult resp = this.TrySend(olt, timeoutMs);

            resp.ThrowErrorExceptions();

            return resp;
        }
        #endregion 

        #region Equals (1) 

        /// <summary>
        /// Typesafe Equals function.
        /// </summary>
        /// <param name="other">Other GetListOfMulticastLinksLegacyRequest.</param>
        /// <returns>True if all fields are equal, false otherwise.</returns>
        public bool Equals(GetListOfMulticastLinksLegacyRequest other)
        {
            if (other == null)
            {
                return false;
            }
            
            // The request has no fields, so any two non-null instances are equal.
            return true;
        }
        #endregion 

        #region Pack (1) 

        /// <summary>
        /// Writes the byte serialization of this object using a given BinaryWriter.
        /// </summary>
        /// <param name="writer">BinaryWriter to write bytes to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }
        #endregion 

        #region Unpack (1) 

        /// <summary>
        /// Reads the byte serialization of this object using a given BinaryReader.
        /// </summary>
        /// <param name="reader">BinaryReader to read bytes from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Thrown if message could not be unpacked.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        }
        #endregion 

        #region Clone, Copyable

        /// <summary>
        /// Creates a copy of the GetListOfMulticastLinksLegacyRequest.
        /// </summary>
        /// <returns>A new GetListOfMulticastLinksLegacyRequest.</returns>
        public GetListOfMulticastLinksLegacyRequest Clone()
        {
            GetListOfMulticastLinksLegacyRequest ret = new GetListOfMulticastLinksLegacyRequest();
            return ret;
        }

        /// <summary>
        /// Creates a copy of the GetListOfMulticastLinksLegacyRequest.
        /// </summary>
        /// <returns>A new GetListOfMulticastLinksLegacyRequest.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region GetByteLength

        public virtual int GetByteLength()
        {
            // An empty body gives a length of zero, which stays consistent with Pack.
            int length = 0;
            return length;
        }

        #endregion

        #endregion Methods 

        #region Classes (1) 

        /// <summary>
        /// GetListOfMulticastLinksLegacy send result that is returned by a call to TrySend.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            #region Constructors (1) 

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="result">SendMessageResponse to take data from.</param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }
            #endregion Constructors 

            #region Properties (2) 

            /// <summary>
            /// Message request that was sent.
            /// </summary>
            public new GetListOfMulticastLinksLegacyRequest Request
            {
                get
                {
                    return (GetListOfMulticastLinksLegacyRequest)base.Request;
                }
            }

            /// <summary>
            /// Message response that was received.
            /// </summary>
            public new GetListOfMulticastLinksLegacyResponse Response
            {
                get
                {
                    return (GetListOfMulticastLinksLegacyResponse)base.Response;
                }
            }

            #endregion Properties 
        }
        #endregion Classes 
    }
}
