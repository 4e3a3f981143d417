using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Deletes a dynamic DHCPv6 binding or provider reverse route on the OLT.
	/// </summary>
    public class DeleteIpv6DynamicBindingsRequest
        : PackableNotifyBase
        , IMessageRequest
        , ICloneable
        , IEquatable<DeleteIpv6DynamicBindingsRequest>
    {

        /// <summary>
        /// DestID is the ID field, and it must come back unchanged in the response.
        /// </summary>
        private UInt16 destID;
        private Duid duid;
        private Byte prefixLen;
        private Ipv6Address addr;

		/// <summary>
		/// DeleteIpv6DynamicBindingsRequest constructor. Initializes all fields to default values.
		/// </summary>
        public DeleteIpv6DynamicBindingsRequest()
        {
            // Fields are assigned directly here, so constructing an instance raises no
            // PropertyChanged events.
            this.destID = 0;
            this.duid = new Duid();
            this.prefixLen = 0;
            this.addr = new Ipv6Address();
        }


        /// <summary>
        /// DeleteIpv6DynamicBindingsRequest constructor with parameters. Initializes all fields to specified values.
        /// </summary>
        public DeleteIpv6DynamicBindingsRequest(UInt16 destID, Duid duid, Byte prefixLen, Ipv6Address addr) : this()
        {
            // These go through the setters, so passing a null Duid or Addr throws
            // ArgumentNullException.
            this.DestID = destID;
            this.Duid = duid;
            this.PrefixLen = prefixLen;
            this.Addr = addr;
        }

        public UInt16 DestID
        {
            get { return this.destID; }
            set
            {
                if (value == this.DestID) return;

                this.destID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestID"));
            }
        }

		/// <summary>
		/// The DUID of the client for which to delete the binding. The DUID is created using the customer's service port with the client's test MAC address.
		/// </summary>
        public Duid Duid
        {
            get { return this.duid; }
            set
            {
                // The equality check comes before the null check, so a repeated null returns
                // without throwing.
                if (value == this.Duid) return;
                if (value == null) throw new ArgumentNullException();
                this.duid = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Duid"));
            }
        }

		/// <summary>
		/// Prefix length of the DHCPv6 binding to delete.
		/// </summary>
        public Byte PrefixLen
        {
            get { return this.prefixLen; }
            set
            {
                if (value == this.PrefixLen) return;

                this.prefixLen = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PrefixLen"));
            }
        }

		/// <summary>
		/// IPv6 address of the binding to delete.
		/// </summary>
        public Ipv6Address Addr
        {
            get { return this.addr; }
            set
            {
                // The equality check comes before the null check, so a repeated null returns
                // without throwing.
                if (value == this.Addr) return;
                if (value == null) throw new ArgumentNullException();
                this.addr = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Addr"));
            }
        }




        /// <summary>
        /// This has to equal the response's MessageID, 484, so that the reply is matched to its
        /// request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 484; } }







        /// <summary>
        /// Attempts to sends the configured DeleteIpv6DynamicBindingsRequest message to the specified OltCommunication connection. Will return a send result error upon a communication error.
        /// </summary>
        /// <returns>The result of sending the DeleteIpv6DynamicBindingsRequest message.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new, empty response is supplied for the connection to fill. SendResult then checks
            // DestID.
            return new SendResult(olt.Send(this, new DeleteIpv6DynamicBindingsResponse()));
        }

        /// <summary>
        /// Attempts to send the configured DeleteIpv6DynamicBindingsRequest message to the specified OltCommunication connection. Throws an exception if there is a communication error.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // This is the throwing form: a failed result raises its exception here.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to sends the configured DeleteIpv6DynamicBindingsRequest message to the specified OltCommunication connection. Will return a send result error upon a communication error.
        /// </summary>
        /// <param name="timeout">Maximum time to wait for a response.</param>
        /// <returns>The result of sending the DeleteIpv6DynamicBindingsRequest message.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // The same send as the plain TrySend, but with a limit on how long to wait for the
            // reply.
            return new SendResult(olt.Send(this, new DeleteIpv6DynamicBindingsResponse(), timeout));
        }

        /// <summary>
        /// Attempts to send the configured DeleteIpv6DynamicBindingsRequest message to the specified OltCommunication connection. Throws an exception if there is a communication error.
        /// </summary>
        /// <param name="timeout">Maximum time to wait for a response.</param>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to sends the configured DeleteIpv6DynamicBindingsRequest message to the specified OltCommunication connection. Will return a send result error upon a communication error.
        /// </summary>
        /// <param name="timeoutMs">Maximum time to wait for a response, in milliseconds.</param>
        /// <returns>The result of sending the DeleteIpv6DynamicBindingsRequest message.</returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            // The timeout here is a count of milliseconds rather than a TimeSpan.
            return new SendResult(olt.Send(this, new DeleteIpv6DynamicBindingsResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempts to send the configured DeleteIpv6DynamicBindingsRequest message to the specified OltCommunication connection. Throws an exception if there is a communication error.
        /// </summary>
        /// <param name="timeoutMs">Maximum time to wait for a response, in milliseconds.</param>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

 


        /// <summary>
        /// Performs an equality comparison between this and another DeleteIpv6DynamicBindingsRequest.
        /// </summary>
        /// <param name="other">Instance of DeleteIpv6DynamicBindingsRequest to compare to.</param>
        /// <returns>True if equal, false if not.</returns>
        public bool Equals(DeleteIpv6DynamicBindingsRequest other)
        {
            // All four fields have to match for two requests to be equal.
            if ((object)other == null) return false;

            // Compare this message to another for equality.
            return (
                this.DestID.Equals(other.DestID) &&
                this.Duid.Equals(other.Duid) &&
                this.PrefixLen.Equals(other.PrefixLen) &&
                this.Addr.Equals(other.Addr) &&
                true
            );
        }




        /// <summary>
        /// Where applicable, fills the specified BinaryWriter with the DeleteIpv6DynamicBindingsRequest's raw data.
        /// </summary>
        /// <param name="writer">BinaryWriter to write raw bytes to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // This writes 2 + 10 + 1 + 16 = 29 bytes in the order DestID, Duid, PrefixLen, Addr.
            // Unpack and GetByteLength depend on that order.
            writer.Write(this.DestID);
            this.Duid.Pack(writer);
            writer.Write(this.PrefixLen);
            this.Addr.Pack(writer);
        }

        /// <summary>
        /// Where applicable, interprets raw data from the specified BinaryReader as a DeleteIpv6DynamicBindingsRequest.
        /// </summary>
        /// <param name="reader">BinaryReader to read raw bytes from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Thrown when field failed to unpack.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try {
                this.DestID = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("DestID");
            }
            try {
                // Only a MessageUnpackException is caught here, and its FailurePath is kept so the
                // nested Duid field that failed stays visible. Any other exception passes through
                // unwrapped.
                this.Duid.Unpack(reader);
            } catch (MessageUnpackException ex) {
                throw new MessageUnpackException("Duid", ex.FailurePath);
            }
            try {
                this.PrefixLen = reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("PrefixLen");
            }
            try {
                // Addr is unpacked in place, so no PropertyChanged event is raised for it.
                this.Addr.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("Addr");
            }
        }

        /// <summary>
        /// Reports the size of the DeleteIpv6DynamicBindingsRequest in bytes, once packed.
        /// </summary>
        public virtual int GetByteLength()
        {
            // This comes to 29 bytes: 2 for DestID, 10 for Duid, 1 for PrefixLen and 16 for the
            // IPv6 address.
            int byteLength = 0;
            byteLength += 2;// Bytes in DestID
            byteLength += 10;// Bytes in Duid
            byteLength += 1;// Bytes in PrefixLen
            byteLength += 16;// Bytes in Addr
            return byteLength;
        }

        /// <summary>
        /// Returns a shallow copy of the DeleteIpv6DynamicBindingsRequest, containing a shallow copy of all fields.
        /// </summary>
        /// <returns>The DeleteIpv6DynamicBindingsRequest clone.</returns>
        public DeleteIpv6DynamicBindingsRequest Clone()
        {
            DeleteIpv6DynamicBindingsRequest pclone = new DeleteIpv6DynamicBindingsRequest();
            pclone.DestID = this.DestID;
            // Duid and Addr are cloned so that the copy does not share these mutable objects with
            // the original.
            pclone.Duid = this.Duid.Clone();
            pclone.PrefixLen = this.PrefixLen;
            pclone.Addr = this.Addr.Clone();
            return pclone;
        }


        object ICloneable.Clone()
        {
        	return Clone();
        }



        /// <summary>
        /// A typed wrapper that also checks that a successful reply echoes back the same DestID.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // The check runs only on success, because a failed send may have no response to
                // read. A mismatch throws IDFieldMismatchException from the constructor.
                if(this.IsSuccess) {
             if (!this.Request.DestID.Equals(this.Response.DestID))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID));
             }
            }

            public new DeleteIpv6DynamicBindingsRequest Request
            {
                get
                {
                    return (DeleteIpv6DynamicBindingsRequest)base.Request;
                }
            }

            public new DeleteIpv6DynamicBindingsResponse Response
            {
                get
                {
                    return (DeleteIpv6DynamicBindingsResponse)base.Response;
                }
            }
        }
    }
}
