/*
 * Asks the OLT for the fast-leave state of one ONU, which is picked by its MAC address. A caller
 * sets TargetOnu and then calls Send or TrySend. Each of these hands this request and a fresh
 * GetTelbezoOnuFastLeaveStateResponse to the OltCommunication object and wraps the outcome in the
 * nested SendResult. SendResult then compares the MAC in the reply with the MAC that was sent.
 * Pack and Unpack move only the 6-byte MAC, which is the size GetByteLength reports.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class GetTelbezoOnuFastLeaveStateRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoOnuFastLeaveStateRequest>
    {
        private MacAddress targetOnu;

        public GetTelbezoOnuFastLeaveStateRequest()
        {
            // Starts with a fresh MacAddress, so TargetOnu is non-null from construction, and the
            // setter refuses null after that.
            this.targetOnu = new MacAddress();
        }

        public GetTelbezoOnuFastLeaveStateRequest(MacAddress targetOnu)
            : this()
        {
            this.TargetOnu = targetOnu;
        }

        public MacAddress TargetOnu
        {
            get
            {
                return this.targetOnu;
            }

            set
            {
                // The equality test runs before the null check, so an unchanged value returns
                // early without raising PropertyChanged.
                if (value == this.TargetOnu)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetOnu = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// Must match GetTelbezoOnuFastLeaveStateResponse's ID of 425 so the reply is unpacked into the
        /// right type.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 425; } }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // Each call creates a new empty response for the OLT layer to fill. The SendResult
            // constructor can throw IDFieldMismatchException, so TrySend can throw as well.
            return new SendResult(olt.Send(this, new GetTelbezoOnuFastLeaveStateResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Calls TrySend, then calls ThrowErrorExceptions on the result before returning it,
            // whereas TrySend leaves the result for the caller to check.
            SendResult ret = this.TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Same as the one-argument TrySend, but passes a TimeSpan timeout to the OLT call; the int
        /// overload below takes the timeout in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuFastLeaveStateResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = this.TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuFastLeaveStateResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult ret = this.TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public bool Equals(GetTelbezoOnuFastLeaveStateRequest other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }

            // The MAC is the only field, so it alone decides equality.
            return this.TargetOnu.Equals(other.TargetOnu);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any exception while reading the MAC is replaced by a MessageUnpackException that
                // names TargetOnu, and the original exception is not kept.
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
        }

        public virtual int GetByteLength()
        {
            int ret = 0;
            // 6 bytes for the MAC address.
            ret += 6;
            return ret;
        }

        public GetTelbezoOnuFastLeaveStateRequest Clone()
        {
            GetTelbezoOnuFastLeaveStateRequest ret = new GetTelbezoOnuFastLeaveStateRequest();
            // The copy is given the result of the MAC's own Clone rather than this request's
            // MacAddress object.
            ret.TargetOnu = this.TargetOnu.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Typed view of one send: Request and Response cast the base objects back to this message
        /// pair's types.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // On a successful send, the reply's TargetOnu must equal the request's, and a
                // mismatch throws here inside TrySend. Failed sends skip this check, so Response
                // is not read for them.
                if (this.IsSuccess && !this.Request.TargetOnu.Equals(this.Response.TargetOnu))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
                        this.Request.TargetOnu, this.Response.TargetOnu));
                }
            }

            public new GetTelbezoOnuFastLeaveStateRequest Request
            {
                get { return (GetTelbezoOnuFastLeaveStateRequest)base.Request; }
            }

            public new GetTelbezoOnuFastLeaveStateResponse Response
            {
                get { return (GetTelbezoOnuFastLeaveStateResponse)base.Response; }
            }
        }
    }
}
