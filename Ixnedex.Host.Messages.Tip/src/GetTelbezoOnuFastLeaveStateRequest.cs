/*
 * Defines the request of message 425, which asks about fast-leave state for a single ONU,
 * identified by its MAC address. It holds one non-null TargetOnu, which is packed as a 6-byte
 * value and also drives equality and cloning. The Send overloads pair the request with a fresh
 * GetTelbezoOnuFastLeaveStateResponse. The nested SendResult then checks that a successful reply
 * echoes the same TargetOnu, and throws if it does not.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{

    public sealed class GetTelbezoOnuFastLeaveStateRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoOnuFastLeaveStateRequest>
    {
        #region Construction
        public GetTelbezoOnuFastLeaveStateRequest()
        {
            // Starts with a non-null MacAddress, so Pack, Unpack, Equals and Clone can call into
            // TargetOnu without null checks even when the default constructor is used.
            _targetOnu = new MacAddress();
        }

        /// <summary>
        /// Chains to the default constructor first, then replaces the default address through the
        /// null-checking setter.
        /// </summary>
        public GetTelbezoOnuFastLeaveStateRequest(MacAddress targetOnu)
            : this()
        {
            this.TargetOnu = targetOnu;
        }

        private MacAddress _targetOnu;
        #endregion

        ushort IMessagePart.MessageID { get { return 425; } }

        #region Properties
        public MacAddress TargetOnu
        {
            get { return _targetOnu; }
            set 
            {
                // Rejecting null keeps the invariant that TargetOnu always refers to an object;
                // the members that use it rely on this.
                if (value == null) { throw new ArgumentNullException(); }
                _targetOnu = value;
            }
        }
        #endregion

        #region Send
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuFastLeaveStateResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuFastLeaveStateResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuFastLeaveStateResponse(), timeoutMs));
        }

        /// <summary>
        /// Besides giving typed Request and Response, this validates the reply when the base result
        /// is constructed.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs only on success, because the response fields may not be filled on
                // failure. A reply for another ONU throws IDFieldMismatchException out of the Send
                // call, instead of returning a result the caller could misread.
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu)) 
                { 
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu)); 
                }
            }

            new public GetTelbezoOnuFastLeaveStateRequest Request { get { return (GetTelbezoOnuFastLeaveStateRequest)base.Request; } }
            new public GetTelbezoOnuFastLeaveStateResponse Response { get { return (GetTelbezoOnuFastLeaveStateResponse)base.Response; } }
        }


        #endregion

        #region IEquatable<GetTelbezoOnuFastLeaveStateRequest> Members
        public bool Equals(GetTelbezoOnuFastLeaveStateRequest other)
        {
            if (other == null) return false;
            return this.TargetOnu.Equals(other.TargetOnu);
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// The wire body is just the target MAC, which is the 6 bytes counted by GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads into the MacAddress object that TargetOnu holds at that moment, instead of
            // assigning a new one, so the instance given to the constructor or setter is the one
            // that gets filled.
            TargetOnu.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members
        /// <summary>
        /// The fixed count of 6 has to match what MacAddress.Pack writes, because it is returned as
        /// the length of the packed body.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += 6;   // TargetOnu
            return ret;
        }

        #endregion

        #region ICloneable Members
        public GetTelbezoOnuFastLeaveStateRequest Clone()
        {
            GetTelbezoOnuFastLeaveStateRequest ret = new GetTelbezoOnuFastLeaveStateRequest();
            // Clones the address as well, so changes to the copy's TargetOnu do not reach the
            // original request.
            ret.TargetOnu = TargetOnu.Clone();
            return ret;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }   
        #endregion

    }
}
