/*
 * Defines the request that asks the OLT connection for the bindings of one IPv6 address, carrying
 * only that 16-byte address. Each TrySend overload hands this request and a fresh, empty
 * GetBindingByIpv6AddressResponse to OltCommunication.Send, which fills the response. The nested
 * SendResult wraps the outcome and, on success, checks that the response echoes the same
 * ClientAddr. The Send overloads run TrySend and then raise any error the result holds. Pack,
 * Unpack and GetByteLength agree on the one-field layout, and MessageID ties the type to its
 * opcode.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetBindingByIpv6AddressRequest
        : PackableNotifyBase,
        IMessageRequest, IBytePackable, IEquatable<GetBindingByIpv6AddressRequest>
    {
        #region IMessageRequest implementation

        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Runs whenever a TrySend overload returns. On a successful exchange the ClientAddr
            /// echoed in the response must equal the one sent, or IDFieldMismatchException is
            /// thrown, even from TrySend. Failed exchanges skip the check.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (base.IsSuccess && !Request.ClientAddr.Equals(Response.ClientAddr))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! ClientAddr value was {0}, is now {1}", Request.ClientAddr, Response.ClientAddr));
            }

            /// <summary>
            /// Typed views over the base Request and Response. The casts hold because every TrySend
            /// overload pairs this request type with a GetBindingByIpv6AddressResponse.
            /// </summary>
            public new GetBindingByIpv6AddressRequest Request { get { return (GetBindingByIpv6AddressRequest)base.Request; } }

            public new GetBindingByIpv6AddressResponse Response { get { return (GetBindingByIpv6AddressResponse)base.Response; } }
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetBindingByIpv6AddressResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send differs from TrySend only in calling ThrowErrorExceptions, so failures surface
            // as exceptions instead of being read from the result.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetBindingByIpv6AddressResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetBindingByIpv6AddressResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion IMessageRequest implementation

        #region PackableBase Implementation

        public override void Pack(BinaryWriter writer)
        {
            ClientAddr.Pack(writer);
        }

        /// <summary>
        /// Any failure reading the address, whatever its exception type, is replaced by a
        /// MessageUnpackException that names ClientAddr as the failed field.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                ClientAddr.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ClientAddr");
            }
        }

        public virtual int GetByteLength()
        {
            var length = 0;

            // An IPv6 address is 128 bits, so the body is 16 bytes.
            length += 16;

            return length;
        }
        #endregion

        #region Object implementation

        public new GetBindingByIpv6AddressRequest Clone()
        {
            var ret = new GetBindingByIpv6AddressRequest();

            // Clones the address so that the copy and the original do not share one mutable
            // Ipv6Address.
            ret.ClientAddr = this.ClientAddr.Clone();


            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetBindingByIpv6AddressRequest other)
        {
            if ((object)other == null)
                return false;

            if (!this.ClientAddr.Equals(other.ClientAddr))
                return false;


            return true;
        }

        #endregion // Object implementation

        public GetBindingByIpv6AddressRequest()
        {
            // Starts with a non-null address, since Pack, Unpack, Equals and Clone all dereference
            // ClientAddr and the setter refuses null.
            clientAddr = new Ipv6Address();
        }

        public GetBindingByIpv6AddressRequest(Ipv6Address clientAddr)
            : this()
        {
            this.ClientAddr = clientAddr;
        }

        #region Message Fields

        // GetBindingByIpv6Address_IDField_ClientAddr

        /// <summary>
        /// Client IPv6 address
        /// </summary>
        private Ipv6Address clientAddr;
        public Ipv6Address ClientAddr
        {
            get { return clientAddr; }
            set
            {
                // A value that compares equal returns early, so no PropertyChanged is raised; null
                // is rejected only after that comparison.
                if (value == this.ClientAddr)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.clientAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientAddr"));
            }
        }
        #endregion

        #region IMessagePart implementation

        ushort IMessagePart.MessageID { get { return (ushort)OpCode.GetBindingByIpv6Address; } }

        #endregion
    }
}
