/*
 * Request side of message 519: it carries only the target LNP port, packs to and unpacks from a
 * binary stream, compares and clones by that port, and sends itself over an OltCommunication link.
 * Each Send overload pairs the request with a fresh GetIpv4PortParametersResponse to receive the
 * reply. It wraps the outcome in SendResult, which throws if a successful reply names a different
 * LnpPort.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetIpv4PortParametersRequest : PackableBase, IMessageRequest, IEquatable<GetIpv4PortParametersRequest>
    {
        /// <summary>
        /// Never null, because the constructor creates it and the setter rejects null; Pack, Unpack
        /// and Equals rely on that.
        /// </summary>
        private PortLabel lnpPort;

        public GetIpv4PortParametersRequest()
        {
			lnpPort = new PortLabel();
        }

		public GetIpv4PortParametersRequest(PortLabel lnpPort)
				: this()
        {
            LnpPort = lnpPort;
        }

        /// <summary>
        /// Target OLT LNP port
        /// </summary>
        public PortLabel LnpPort 
        {
            get
            {
                return lnpPort;
            }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.lnpPort = value;
			}
		}

		ushort IMessagePart.MessageID
        {
            get
            {
                return 519;
            }
        }


		public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetIpv4PortParametersResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
           return new SendResult(olt.Send(this, new GetIpv4PortParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetIpv4PortParametersResponse(), timeoutMs));
        }

		public bool Equals(GetIpv4PortParametersRequest other)
        {
            if(other == null)
            {
                return false;
            }

			// Equality rests on the port alone, the request's only field.
			return LnpPort.Equals(other.LnpPort);
        }

        public override void Pack(BinaryWriter writer)
        {
			LnpPort.Pack(writer);
        }

        /// <summary>
        /// Fills the existing PortLabel in place rather than replacing it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
			LnpPort.Unpack(reader);
        }



        /// <summary>
        /// Equals the port's packed size, since Pack writes nothing else.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
			length += LnpPort.GetByteLength();
            return length;
        }

        #region Conversion

        /// <summary>
        /// Deep copy: the port is cloned, so the copy and the original never share one PortLabel.
        /// </summary>
        public GetIpv4PortParametersRequest Clone()
        {
			GetIpv4PortParametersRequest result = new GetIpv4PortParametersRequest();
			result.LnpPort = LnpPort.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Seeds a Set response with a clone of the port; its other fields stay as its constructor
        /// set them.
        /// </summary>
        public SetIpv4PortParametersResponse ToSetResponse()
        {
			SetIpv4PortParametersResponse result = new SetIpv4PortParametersResponse();
			result.LnpPort = LnpPort.Clone();
            return result;
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                    : base(result)
            {
                // A successful reply whose LnpPort differs from the request's makes this
                // constructor throw IDFieldMismatchException, so such a result is never returned;
                // failed sends skip the check.
                if(IsSuccess)
                {
				if (!Request.LnpPort.Equals(Response.LnpPort))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! LnpPort value was {0}, is now {1}", 
					                                                  Request.LnpPort, Response.LnpPort));
				}
                }
            }

			new public GetIpv4PortParametersRequest Request
            {
                get
                {
					return (GetIpv4PortParametersRequest)(base.Request);
                }
            }

			new public GetIpv4PortParametersResponse Response
            {
                get
                {
					return (GetIpv4PortParametersResponse)(base.Response);
                }
            }
        }
    }
}
