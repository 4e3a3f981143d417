using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// <para>This class represents the GetOltEponStrobesParametersRequest message.</para>
    /// </summary>
    public sealed class GetOltEponStrobesParametersRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<GetOltEponStrobesParametersRequest>
    {
        /// <summary>
        /// Never null: the constructor allocates it, and the Port setter rejects null.
        /// </summary>
        PortLabel port;

        /// <summary>
        /// Creates a new GetOltEponStrobesParametersRequest instance, filled with the default values.
        /// Other properties must be filled manually before sending this message to the OLT.
        /// </summary>
        public GetOltEponStrobesParametersRequest()
        {
			// A default label is allocated so that Pack, Equals and GetByteLength work even before
			// a port is assigned.
			port = new PortLabel();
        }

        /// <summary>
        /// Creates a new GetOltEponStrobesParametersRequest instance, filled with the passed values.
        /// </summary>
        /// <param name="port">OLT EPON port to control</param>
        public GetOltEponStrobesParametersRequest(
             PortLabel port )
            : this()
        {
            // Goes through the setter, so passing a null port throws ArgumentNullException.
            this.Port = port;
        }

        /// <summary>
        /// OLT EPON port to control
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                port = value;
            }
        }
        /// <summary>
        /// Implemented explicitly, so the ID is seen only through IMessagePart; the response
        /// reports the same 361, which lets the two be paired.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 361; } }
        /// <summary>
        /// <para>Sends the message to the OLT, and automatically waits for the 
        /// response before returning.</para>
        /// </summary>
        /// <param name="olt">The OLT to send the message to.</param>
        /// <returns>
        /// <para>The SendResult struct contains the response received from
        /// the OLT, as well as the request for reference.  Also contained
        /// within is a status code describing the result.  To ensure the
        /// transmission and reception went well, check if the SendStatus
        /// is Success.</para>
        /// </returns>
        public GetOltEponStrobesParametersRequest.SendResult Send ( OltCommunication olt )
        {
            // A new empty response is passed in for the reply to be unpacked into, so the request
            // itself is never changed by the reply.
            return new SendResult(olt.Send( this, new GetOltEponStrobesParametersResponse() ));
        }

        /// <summary>
        /// <para>Sends the message to the OLT, and automatically waits for the 
        /// response before returning.</para>
        /// </summary>
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeout">The timeout for the transation.</param>
        /// <returns>
        /// <para>The SendResult struct contains the response received from
        /// the OLT, as well as the request for reference.  Also contained
        /// within is a status code describing the result.  To ensure the
        /// transmission and reception went well, check if the SendStatus
        /// is Success.</para>
        /// </returns>
        public GetOltEponStrobesParametersRequest.SendResult Send ( OltCommunication olt, TimeSpan timeout )
        {
            return new SendResult(olt.Send( this, new GetOltEponStrobesParametersResponse(), timeout ));
        }

        /// <summary>
        /// <para>Sends the message to the OLT, and automatically waits for the 
        /// response before returning.</para>
        /// </summary>
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeoutMs">The timeout in milliseconds.</param>
        /// <returns>
        /// <para>The SendResult struct contains the response received from
        /// the OLT, as well as the request for reference.  Also contained
        /// within is a status code describing the result.  To ensure the
        /// transmission and reception went well, check if the SendStatus
        /// is Success.</para>
        /// </returns>
        public GetOltEponStrobesParametersRequest.SendResult Send ( OltCommunication olt, int timeoutMs )
        {
            return new SendResult(olt.Send( this, new GetOltEponStrobesParametersResponse(), timeoutMs ));
        }

        /// <summary>
        /// This class describes the result of sending a GetOltEponStrobesParametersRequest message.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success, the OLT must echo the requested port. A different port throws
            /// IDFieldMismatchException, so the caller never receives another port's data as if it
            /// were this one's.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base (result)
            {
                if (this.IsSuccess)
                {
                    if (!this.Request.Port.Equals(this.Response.Port))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
                    }
                }
            }

            /// <summary>
            /// The request that was sent to the OLT.
            /// </summary>
            public new GetOltEponStrobesParametersRequest Request
            {
                // The cast holds because every Send overload passes this request type to the base
                // class.
                get { return (GetOltEponStrobesParametersRequest)((SendMessageResponse) this).Request; }
            }

            /// <summary>
            /// The response that was received from the OLT.
            /// </summary>
            public new GetOltEponStrobesParametersResponse Response
            {
                // The cast holds because every Send overload supplies a
                // GetOltEponStrobesParametersResponse to read the reply into.
                get { return (GetOltEponStrobesParametersResponse)((SendMessageResponse) this).Response; }
            }
        }
        /// <summary>
        /// Compares two GetOltEponStrobesParametersRequest classes for equality.
        /// </summary>
        /// <param name="other">The GetOltEponStrobesParametersRequest to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public bool Equals ( GetOltEponStrobesParametersRequest other )
        {
            if (other == null)
            {
                return false;
            }
            // The port is the only content, so it alone decides equality.
            return this.Port.Equals(other.Port);
        }

        /// <summary>
        /// Writes this object in its byte-packed format to a BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write to</param>
        public override void Pack ( BinaryWriter writer )
        {
            // The wire body is only the packed port; its length must stay equal to what
            // GetByteLength reports.
            this.Port.Pack(writer);
        }

        /// <summary>
        /// Reads this object in its byte-packed format from a BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from</param>
        public override void Unpack ( BinaryReader reader )
        {
            // Reads into the existing label in place instead of replacing it.
            this.Port.Unpack(reader);
        }

        /// <summary>
        /// Returns the length of this object in its byte-packed format.
        /// </summary>
        public int GetByteLength ()
        {
            var length = 0;
            length += this.Port.GetByteLength();
            return length;
        }

        /// <summary>
        /// Performs a deep clone of the GetOltEponStrobesParametersRequest object.
        /// </summary>
        /// <returns>A deep copy of the object.</returns>
        public GetOltEponStrobesParametersRequest Clone ()
        {
            var clone = new GetOltEponStrobesParametersRequest();
            // The port is cloned rather than shared, so a later change to the copy's port cannot
            // reach the original.
            clone.Port = this.Port.Clone();
            return clone;
        }

        Object ICloneable.Clone ()
        {
            return this.Clone();
        }

        /// <summary>
        /// Returns a response that corresponds to this request.
        /// </summary>
        /// <returns>The response.</returns>
        public SetOltEponStrobesParametersResponse ToSetResponse ()
        {
            // The set response carries only the port, so nothing beyond it is copied.
            var response = new SetOltEponStrobesParametersResponse();
            response.Port = this.Port.Clone();
            return response;
        }
    }
}
