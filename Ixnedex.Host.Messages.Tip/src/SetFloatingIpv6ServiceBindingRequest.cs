using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage IPv6 floating service binding
    /// </summary>
    public sealed class SetFloatingIpv6ServiceBindingRequest : PackableBase, IMessageRequest, IEquatable<SetFloatingIpv6ServiceBindingRequest>
    {
        /// <summary>
        /// Non-null from construction onward: both fields start as fresh objects and the property
        /// setters reject null, so Pack, Equals and Clone never need a null check.
        /// </summary>
        private Duid duid;
        private Ipv6Address clientAddr;

        public SetFloatingIpv6ServiceBindingRequest()
        {
            this.duid = new Duid();
            this.clientAddr = new Ipv6Address();
        }

        /// <summary>
        /// Goes through the property setters, so a null argument throws ArgumentNullException
        /// rather than leaving a null field.
        /// </summary>
        public SetFloatingIpv6ServiceBindingRequest(Duid duid, Ipv6Address clientAddr)
            : this()
        {
            this.Duid = duid;
            this.ClientAddr = clientAddr;
        }

        #region Public Properties

        /// <summary>
        /// Client DUID
        /// </summary>
        public Duid Duid
        {
            get { return this.duid; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.duid = value;
            }
        }

        /// <summary>
        /// Floating client IPv6 address
        /// </summary>
        public Ipv6Address ClientAddr
        {
            get { return this.clientAddr; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.clientAddr = value;
            }
        }
        #endregion Public Properties


        #region IMessagePart Members

        /// <summary>
        /// Must match the descriptor's MessageID and the response's ID (491, 0x01EB); the request
        /// and response are paired by this number.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 491; }
        }

        #endregion



        /// <summary>
        /// Synchronously sends the request to the given OLT, waiting the default
        /// amount of time for a response.
        ///
        /// Throws an exception if the thread is interrupted while sending or waiting for a response.
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <returns>The result, containing the request, and either a response or error info.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh empty response is handed in for the reply to be unpacked into. Unlike the
            // other requests here, SendResult makes no ID check, because the response carries no
            // fields.
            return new SendResult(olt.Send(this, new SetFloatingIpv6ServiceBindingResponse()));
        }


        /// <summary>
        /// Synchronously sends the request to the given OLT, waiting the given
        /// amount of time for a response.
        ///
        /// Throws an exception if the thread is interrupted while sending or waiting for a response.
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <param name="timeout">How long to wait for a response</param>
        /// <returns>The result, containing the request, and either a response or error info.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetFloatingIpv6ServiceBindingResponse(), timeout));
        }


        /// <summary>
        /// Synchronously sends the request to the given OLT, waiting the given
        /// amount of time (in ms) for a response.
        ///
        /// Throws an exception if the thread is interrupted while sending or waiting for a response.
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <param name="timeoutMs">milliseconds to wait for a response</param>
        /// <returns>The result, containing the request, and either a response or error info.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetFloatingIpv6ServiceBindingResponse(), timeoutMs));
        }
                
        /// <summary>
        /// The result of sending a SetFloatingIpv6ServiceBindingRequest to the OLT
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// The request that was sent
            /// </summary>
            public new SetFloatingIpv6ServiceBindingRequest Request
            {
                get { return (SetFloatingIpv6ServiceBindingRequest)base.Request; }
            }

            /// <summary>
            /// The response received.  Only valid if IsSuccess = true
            /// </summary>
            public new SetFloatingIpv6ServiceBindingResponse Response
            {
                get { return (SetFloatingIpv6ServiceBindingResponse)base.Response; }
            }
        }

        /// <summary>
        /// Compares field values rather than references, so a clone compares equal to its source. A
        /// null other gives false.
        /// </summary>
        public bool Equals(SetFloatingIpv6ServiceBindingRequest other)
        {
            if (other == null) return false;
            return this.Duid.Equals(other.Duid) &&
                this.ClientAddr.Equals(other.ClientAddr);
        }

        /// <summary>
        /// Wire order is Duid first, then ClientAddr. Unpack must read in the same order, and the
        /// descriptor lists the fields in that order too.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Duid.Pack(writer);
            this.ClientAddr.Pack(writer);
        }

        /// <summary>
        /// Fills the existing field objects in place rather than replacing them, so references
        /// taken earlier through the getters see the new values.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.Duid.Unpack(reader);
            this.ClientAddr.Unpack(reader);
        }

        /// <summary>
        /// The Duid part is sized by the Duid itself, so the total varies per message. The address
        /// is a fixed 16 bytes (128 bits). For example, a 10-byte Duid gives 26.
        /// </summary>
        public int GetByteLength()
        {
int rtn = 0;
            rtn += this.Duid.GetByteLength();
            rtn += 16;
            return rtn;
        }

        #region ICloneable Members

        /// <summary>
        /// Deep copy: each field is cloned, so changing the copy's Duid or address leaves this
        /// request unchanged.
        /// </summary>
        public SetFloatingIpv6ServiceBindingRequest Clone()
        {
            SetFloatingIpv6ServiceBindingRequest copy = new SetFloatingIpv6ServiceBindingRequest();
            copy.Duid = this.Duid.Clone();
            copy.ClientAddr = this.ClientAddr.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Converts this SetFloatingIpv6ServiceBinding request into a corresponding GetFloatingIpv6ServiceBinding response.
        /// </summary>
public GetFloatingIpv6ServiceBindingResponse ToGetResponse()
{
    // The fields are cloned so that the Get response and this request never share a mutable Duid
    // or address object.
    GetFloatingIpv6ServiceBindingResponse rtn = new GetFloatingIpv6ServiceBindingResponse();
rtn.Duid = this.Duid.Clone();
rtn.ClientAddr = this.ClientAddr.Clone();
return rtn;
}
    }
}
