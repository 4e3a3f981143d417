using System;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ONU ARP Replication Path
    /// 
    /// Whether or not ARPs get replicated from this port, and where they get sent to
    /// </summary>
    public class GetOnuArpReplicationPathRequest : GetOnuArpReplicationPathRequestBase, IMessageRequest, IEquatable<GetOnuArpReplicationPathRequest>, ICloneable
    {
        #region Constructors (2) 

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOnuArpReplicationPathRequest()
            : base() 
        { 
        }

        /// <summary>
        /// Constructor with a value for every Field
        /// </summary>
        /// <param name="onuPort">Target ONU port</param>
        public GetOnuArpReplicationPathRequest(PortLabel onuPort)
            : this()
        {
            // The ONU port is the only request field, and it also keys the reply.
            this.OnuPort = onuPort;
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
                // Must match the response's MessageID and the descriptor's ID, 238, so that
                // request and reply pair up.
                return 238;
            }
        }
        #endregion Properties 

        #region Methods (11) 

        #region Send Methods (8) 

        /// <summary>
        /// Sends this request to the given OLT, waiting for the default timeout.
        /// </summary>
        /// <param name="olt">OLT connection to use when sending.</param>
        /// <returns>Message Response</returns>
        public new SendResult TrySend(OltCommunication olt)
        {
            // A new, empty response object is handed over for the framework to fill; SendResult
            // then checks the echoed port.
            return new SendResult(olt.Send(this, new GetOnuArpReplicationPathResponse()));
        }

        /// <summary>
        /// Sends this request to the given OLT, waiting for the default timeout.
        /// </summary>
        /// <param name="olt">OLT connection to use when sending.</param>
        /// <returns>Message Response</returns>
        public new SendResult Send(OltCommunication olt)
        {
            // The Send overloads are the TrySend overloads plus conversion of error results into
            // exceptions.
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
        public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuArpReplicationPathResponse(), timeout));
        }

        /// <summary>
        /// Sends this request to the given OLT, waiting for the given amount of time.
        /// </summary>
        /// <param name="olt">OLT connection to use when sending.</param>
        /// <param name="timeout">Amount of time to wait until a response is returned.</param>
        /// <returns>Message Response</returns>
        public new SendResult Send(OltCommunication olt, TimeSpan timeout)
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
        public new SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuArpReplicationPathResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this request to the given OLT, waiting for the given amount of time.
        /// </summary>
        /// <param name="olt">OLT connection to use when sending.</param>
        /// <param name="timeoutMs">Amount of time (in milliseconds) to wait until a response is returned.</param>
        /// <returns>Message Response</returns>
        public new SendResult Send(OltCommunication olt, int timeoutMs)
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
        /// <param name="other">Other GetOnuArpReplicationPathRequest.</param>
        /// <returns>True if all fields are equal, false otherwise.</returns>
        public bool Equals(GetOnuArpReplicationPathRequest other)
        {
            if (other == null)
            {
                return false;
            }
            
            // Field comparison is left to the base class.
            return base.Equals(other);
        }
        #endregion 

        #region Pack (1) 

        /// <summary>
        /// Writes the byte serialization of this object using a given BinaryWriter.
        /// </summary>
        /// <param name="writer">BinaryWriter to write bytes to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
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
            base.Unpack(reader);
        }
        #endregion 

        #region GetByteLength (1) 

        /// <summary>
        /// Retrieves the size in bytes of this object's packed byte array.
        /// </summary>
        /// <returns>The size of this object's packed byte array.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }
        #endregion

        #region Clone, Copyable

        /// <summary>
        /// Creates a copy of the GetOnuArpReplicationPathRequest.
        /// </summary>
        /// <returns>A new GetOnuArpReplicationPathRequest.</returns>
        public GetOnuArpReplicationPathRequest Clone()
        {
            GetOnuArpReplicationPathRequest ret = new GetOnuArpReplicationPathRequest();
            // The port is cloned so the copy does not share a mutable label with the original.
            ret.OnuPort = this.OnuPort.Clone();
            return ret;
        }

        /// <summary>
        /// Creates a copy of the GetOnuArpReplicationPathRequest.
        /// </summary>
        /// <returns>A new GetOnuArpReplicationPathRequest.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        #region ToSetResponse
        /// <summary>
        /// Converts a Get request to a Set response
        /// </summary>
        /// <returns>A new Set response</returns>
        public SetOnuArpReplicationPathResponse ToSetResponse()
        {
            SetOnuArpReplicationPathResponse ret = new SetOnuArpReplicationPathResponse();
            // Only the port carries over; the Set response's other fields stay at their defaults.
            ret.OnuPort = this.OnuPort.Clone();
            return ret;
        }
        #endregion

        #endregion Methods 

        #region Classes (1) 

        /// <summary>
        /// GetOnuArpReplicationPath send result that is returned by a call to TrySend.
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
                // The ID check runs only on success; failed results are returned unchecked so
                // callers can inspect the error.
                if (this.IsSuccess)
                {
                    // A reply for a different port than the one requested is rejected, rather than
                    // letting its data be applied to the wrong port.
                    if (!this.Request.OnuPort.Equals(this.Response.OnuPort))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! {0} value was {1}, is now {2}", "OnuPort", this.Request.OnuPort, this.Response.OnuPort));
                    }
                }
            }
            #endregion Constructors 

            #region Properties (2) 

            /// <summary>
            /// Message request that was sent.
            /// </summary>
            public new GetOnuArpReplicationPathRequest Request
            {
                get
                {
                    return (GetOnuArpReplicationPathRequest)base.Request;
                }
            }

            /// <summary>
            /// Message response that was received.
            /// </summary>
            public new GetOnuArpReplicationPathResponse Response
            {
                get
                {
                    return (GetOnuArpReplicationPathResponse)base.Response;
                }
            }

            #endregion Properties 
        }
        #endregion Classes 
    }
}
