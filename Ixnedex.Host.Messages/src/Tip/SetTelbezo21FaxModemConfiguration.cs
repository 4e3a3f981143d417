/*
 * Defines the request with message ID 621 that writes a fax and modem configuration to the ONU
 * named by a MAC address, along with the shared body it uses.
 * GetTelbezo21FaxModemConfigurationResponseBase holds the target MAC and two one-byte mode values,
 * packs them in 8 bytes, and supplies change notification, equality and unpacking.
 * SetTelbezo21FaxModemConfigurationRequest adds sending: TrySend hands itself and a fresh
 * SetTelbezo21FaxModemConfigurationResponse to OltCommunication.Send, and SendResult checks that
 * the reply names the same TargetOnu.
 */
using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezo21FaxModemConfigurationResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21FaxModemConfigurationResponseBase>
    {
        MacAddress targetOnu;
        Telbezo21VoiceT38Mode voiceT38Enable;
        Telbezo21VoiceFaxModemControlMode voiceFaxModemControl;

        public GetTelbezo21FaxModemConfigurationResponseBase()
            : base()
        {
            // The defaults are a new MacAddress object, Passthrough and Negotiation, so a new body
            // can be packed without further setup.
            this.targetOnu = new MacAddress();
            this.voiceT38Enable = Telbezo21VoiceT38Mode.Passthrough;
            this.voiceFaxModemControl = Telbezo21VoiceFaxModemControlMode.Negotiation;
        }

        public GetTelbezo21FaxModemConfigurationResponseBase(MacAddress targetOnu, Telbezo21VoiceT38Mode voiceT38Enable, Telbezo21VoiceFaxModemControlMode voiceFaxModemControl)
            : this()
        {
            TargetOnu = targetOnu;
            VoiceT38Enable = voiceT38Enable;
            VoiceFaxModemControl = voiceFaxModemControl;
        }

        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Same-value assignments return early with no event, and null is rejected so that
                // TargetOnu stays usable by Pack, Unpack and Equals.
                if (value == TargetOnu) return;
                if (value == null) throw new ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        public Telbezo21VoiceT38Mode VoiceT38Enable
        {
            get { return voiceT38Enable; }
            set
            {
                if (value == VoiceT38Enable) return;
                voiceT38Enable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceT38Enable"));
            }
        }

        public Telbezo21VoiceFaxModemControlMode VoiceFaxModemControl
        {
            get { return voiceFaxModemControl; }
            set
            {
                if (value == VoiceFaxModemControl) return;
                voiceFaxModemControl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceFaxModemControl"));
            }
        }

        public bool Equals(GetTelbezo21FaxModemConfigurationResponseBase other)
        {
            if (other == null) return false;
            // The MAC is compared through its Equals, and the two modes by value.
            return TargetOnu.Equals(other.TargetOnu)
                && VoiceT38Enable.Equals(other.VoiceT38Enable)
                && VoiceFaxModemControl.Equals(other.VoiceFaxModemControl);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The layout is the MAC, then the T38 mode, then the fax/modem control mode, one byte
            // each for the modes; Unpack reads in the same order.
            TargetOnu.Pack(writer);
            writer.Write((byte)VoiceT38Enable);
            writer.Write((byte)VoiceFaxModemControl);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // TargetOnu is filled in place, so this class raises no PropertyChanged for it
                // here, and any exception from it is reported as TargetOnu.
                TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try
            {
                // The byte is cast to the enum without a range check, so any value from 0 to 255
                // is stored. The setter raises PropertyChanged only if the value differs.
                VoiceT38Enable = (Telbezo21VoiceT38Mode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VoiceT38Enable");
            }
            try
            {
                VoiceFaxModemControl = (Telbezo21VoiceFaxModemControlMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VoiceFaxModemControl");
            }
        }

        public virtual int GetByteLength()
        {
            int ret = 0;
            // 6 bytes for the MAC plus one byte per mode gives 8 in all.
            ret += 6; // TargetOnu
            ret += 1; // VoiceT38Enable
            ret += 1; // VoiceFaxModemControl
            return ret;
        }
    }

    public class SetTelbezo21FaxModemConfigurationRequest : GetTelbezo21FaxModemConfigurationResponseBase, IMessageRequest, IEquatable<SetTelbezo21FaxModemConfigurationRequest>
    {
        public SetTelbezo21FaxModemConfigurationRequest()
            : base()
        {
        }

        public SetTelbezo21FaxModemConfigurationRequest(MacAddress targetOnu, Telbezo21VoiceT38Mode voiceT38Enable, Telbezo21VoiceFaxModemControlMode voiceFaxModemControl)
            : this()
        {
            TargetOnu = targetOnu;
            VoiceT38Enable = voiceT38Enable;
            VoiceFaxModemControl = voiceFaxModemControl;
        }

        /// <summary>
        /// ID 621 is returned through the explicit IMessagePart implementation, so it can only be
        /// reached through that interface.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 621; }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object receives the reply. The SendResult constructor can throw
            // IDFieldMismatchException even from TrySend.
            return new SendResult(olt.Send(this, new SetTelbezo21FaxModemConfigurationResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            // Send adds ThrowErrorExceptions on the result; the overloads differ only in the form
            // of the timeout.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21FaxModemConfigurationResponse(), (TimeSpan)timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21FaxModemConfigurationResponse(), (int)timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(SetTelbezo21FaxModemConfigurationRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int ret = base.GetByteLength();
            return ret;
        }

        public SetTelbezo21FaxModemConfigurationRequest Clone()
        {
            SetTelbezo21FaxModemConfigurationRequest newObj = new SetTelbezo21FaxModemConfigurationRequest();
            // TargetOnu is cloned so the copy does not share the MacAddress object, and the two
            // enums copy by value.
            newObj.TargetOnu = TargetOnu.Clone();
            newObj.VoiceT38Enable = VoiceT38Enable;
            newObj.VoiceFaxModemControl = VoiceFaxModemControl;
            return newObj;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Builds the matching get response with the same three values, with TargetOnu cloned.
        /// </summary>
        public GetTelbezo21FaxModemConfigurationResponse ToGetResponse()
        {
            GetTelbezo21FaxModemConfigurationResponse newObj = new GetTelbezo21FaxModemConfigurationResponse();
            newObj.TargetOnu = TargetOnu.Clone();
            newObj.VoiceT38Enable = VoiceT38Enable;
            newObj.VoiceFaxModemControl = VoiceFaxModemControl;
            return newObj;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success the reply's TargetOnu must equal the request's; otherwise the
                // constructor throws IDFieldMismatchException naming both values. Failed sends
                // skip this check.
                if (IsSuccess && (!Request.TargetOnu.Equals(Response.TargetOnu)))
                {
                    throw new IDFieldMismatchException(
                        String.Format(
                            "ID field mismatch! TargetOnu value was {0}, is now {1}",
                            Request.TargetOnu, Response.TargetOnu
                        )
                    );
                }
            }

            public new SetTelbezo21FaxModemConfigurationRequest Request
            {
                // Typed views over the base properties; the casts hold because TrySend passes
                // these two types.
                get { return (SetTelbezo21FaxModemConfigurationRequest)base.Request; }
            }

            public new SetTelbezo21FaxModemConfigurationResponse Response
            {
                get { return (SetTelbezo21FaxModemConfigurationResponse)base.Response; }
            }
        }
    }
}
