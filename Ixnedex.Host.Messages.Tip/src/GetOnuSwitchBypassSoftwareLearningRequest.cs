/*
 * Requests the ONU switch bypass software learning setting for one ONU, identified by its MAC
 * address and sent as message 575. Send hands the request and an empty response object to
 * OltCommunication and wraps the reply in SendResult, which checks that the reply names the same
 * ONU. Pack, Unpack and GetByteLength make the wire form the MAC address alone. ToSetResponse
 * builds the matching set response from the same MAC.
 */
#region Using Directives

using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOnuSwitchBypassSoftwareLearningRequest : PackableBase, IMessageRequest, ICloneable,
        IEquatable<GetOnuSwitchBypassSoftwareLearningRequest>
    {
        #region SendResult

        public sealed class SendResult : SendMessageResponse
        {
            #region Constructors

            /// <summary>
            /// After the base constructor takes the result, a successful reply whose OnuMac differs
            /// from the one sent throws IDFieldMismatchException out of Send. Failed sends skip the
            /// check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.OnuMac.Equals(Response.OnuMac))
                {
                    throw new IDFieldMismatchException(String.Format(
                        "ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
            }

            #endregion

            #region Public Properties

            public GetOnuSwitchBypassSoftwareLearningRequest Request
            {
                get
                {
                    return (GetOnuSwitchBypassSoftwareLearningRequest) base.Request;
                }
            }

            public GetOnuSwitchBypassSoftwareLearningResponse Response
            {
                get
                {
                    return (GetOnuSwitchBypassSoftwareLearningResponse) base.Response;
                }
            }

            #endregion
        }

        #endregion

        #region Fields

        private MacAddress onuMac;
        #endregion

        #region Constructors

        public GetOnuSwitchBypassSoftwareLearningRequest()
        {
            // Starts with a new MacAddress so that OnuMac is not null, which Pack, Unpack, Equals
            // and Clone depend on.
            onuMac = new MacAddress();
        }

        public GetOnuSwitchBypassSoftwareLearningRequest(MacAddress onuMac) : this()
        {
            OnuMac = onuMac;
        }

        #endregion

        #region Public Properties

        public MacAddress OnuMac
        {
            get
            {
                return onuMac;
            }
            // Rejecting null here keeps that rule after construction.
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                onuMac = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 575;
            }

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Each overload creates a fresh response object for OltCommunication to fill; the
        /// overloads differ only in how the timeout is given.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return
                new SendResult(olt.Send(this,
                    new GetOnuSwitchBypassSoftwareLearningResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return
                new SendResult(olt.Send(this,
                    new GetOnuSwitchBypassSoftwareLearningResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return
                new SendResult(olt.Send(this,
                    new GetOnuSwitchBypassSoftwareLearningResponse(), timeoutMs));
        }

        /// <summary>
        /// Compares OnuMac, the only field; a null argument gives false.
        /// </summary>
        public bool Equals(GetOnuSwitchBypassSoftwareLearningRequest other)
        {
            if (other == null)
                return false;
            return OnuMac.Equals(other.OnuMac);
        }

        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        /// <summary>
        /// Unpacks into the MacAddress already held by OnuMac instead of creating a new one.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            OnuMac.Unpack(reader);
        }

        /// <summary>
        /// Counts a fixed 6 bytes for the MAC instead of asking OnuMac, so this number has to agree
        /// with what OnuMac.Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            var byteCount = 0;
            byteCount += 6;
            return byteCount;
        }

        /// <summary>
        /// Builds the copy through the OnuMac setter using OnuMac.Clone() instead of sharing this
        /// request's MacAddress reference.
        /// </summary>
        public GetOnuSwitchBypassSoftwareLearningRequest Clone()
        {
            var getReq = new GetOnuSwitchBypassSoftwareLearningRequest();
            getReq.OnuMac = OnuMac.Clone();
            return getReq;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The set response carries the same ONU MAC, cloned the same way as in Clone.
        /// </summary>
        public SetOnuSwitchBypassSoftwareLearningResponse ToSetResponse()
        {
            var setRes = new SetOnuSwitchBypassSoftwareLearningResponse();
            setRes.OnuMac = OnuMac.Clone();
            return setRes;
        }

        #endregion
    }
}
