/*
 * Asks the OLT for the serial number of the ONU with a given MAC address. A caller sets TargetMac,
 * then Send or TrySend hands this request and an empty GetTelbezoOnuSerialNumberResponse to the
 * OltCommunication object. The outcome is wrapped in SendResult, whose constructor checks that the
 * reply names the same MAC. Only the 6-byte MAC goes on the wire. GetTelbezoOnuSerialNumberUtil
 * builds this request inside its TryGet.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class GetTelbezoOnuSerialNumberRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoOnuSerialNumberRequest>
    {
        private MacAddress targetMac;

        public GetTelbezoOnuSerialNumberRequest()
        {
            // Initialised here, so TargetMac is non-null from construction.
            this.targetMac = new MacAddress();
        }

        public GetTelbezoOnuSerialNumberRequest(MacAddress targetMac)
            : this()
        {
            this.TargetMac = targetMac;
        }

        public MacAddress TargetMac
        {
            get
            {
                return this.targetMac;
            }

            set
            {
                // An equal value returns early with no PropertyChanged event, and null is rejected
                // only after that comparison.
                if (value == this.TargetMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetMac = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
            }
        }

        /// <summary>
        /// Must match the ID in GetTelbezoOnuSerialNumberResponse and in the descriptor (235), or
        /// requests and replies will not pair up.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 235; } }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // Each call creates a new empty response for the OLT layer to unpack into.
            return new SendResult(olt.Send(this, new GetTelbezoOnuSerialNumberResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Same as TrySend, then ThrowErrorExceptions is called on the result before it is
            // returned.
            SendResult ret = this.TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // TimeSpan overload; the int overload below takes the timeout in milliseconds.
            return new SendResult(olt.Send(this, new GetTelbezoOnuSerialNumberResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = this.TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuSerialNumberResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult ret = this.TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public bool Equals(GetTelbezoOnuSerialNumberRequest other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }

            // The MAC is the request's only field, so it alone decides equality.
            return this.TargetMac.Equals(other.TargetMac);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.TargetMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any failure is rethrown as a MessageUnpackException tagged TargetMac, and the
                // original exception is dropped.
                this.TargetMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetMac");
            }
        }

        public virtual int GetByteLength()
        {
            int ret = 0;
            // MAC address: 6 bytes.
            ret += 6;
            return ret;
        }

        public GetTelbezoOnuSerialNumberRequest Clone()
        {
            GetTelbezoOnuSerialNumberRequest ret = new GetTelbezoOnuSerialNumberRequest();
            // The copy gets the MAC's own Clone result rather than sharing this request's object.
            ret.TargetMac = this.TargetMac.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Typed result of one send: Request and Response cast the base objects to this message
        /// pair's types.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // A successful reply that names a different MAC throws IDFieldMismatchException
                // from this constructor, so both TrySend and Send can throw it. TargetMac is also
                // the field that GetTelbezoOnuSerialNumberDescriptor.GetIDFields lists.
                if (this.IsSuccess && !this.Request.TargetMac.Equals(this.Response.TargetMac))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetMac value was {0}, is now {1}",
                        this.Request.TargetMac, this.Response.TargetMac));
                }
            }

            public new GetTelbezoOnuSerialNumberRequest Request
            {
                get { return (GetTelbezoOnuSerialNumberRequest)base.Request; }
            }

            public new GetTelbezoOnuSerialNumberResponse Response
            {
                get { return (GetTelbezoOnuSerialNumberResponse)base.Response; }
            }
        }
    }
}
