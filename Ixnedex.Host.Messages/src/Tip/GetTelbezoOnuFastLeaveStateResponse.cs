/*
 * Holds the OLT's reply to GetTelbezoOnuFastLeaveStateRequest: the ONU's MAC address and its
 * fast-leave state. The framework creates an empty instance and Unpack fills it from the reply
 * bytes. The request's SendResult then compares TargetOnu with the MAC that was sent. On the wire
 * the MAC comes first, followed by one byte for the state.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;

    public class GetTelbezoOnuFastLeaveStateResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoOnuFastLeaveStateResponse>
    {
        private MacAddress targetOnu;
        private TelbezoOnuFastLeaveState fastLeaveEnabled;

        public GetTelbezoOnuFastLeaveStateResponse()
        {
            this.targetOnu = new MacAddress();
            // Holds the type's default value until Unpack or the setter changes it.
            this.fastLeaveEnabled = default(TelbezoOnuFastLeaveState);
        }

        public MacAddress TargetOnu
        {
            get
            {
                return this.targetOnu;
            }

            set
            {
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

        public TelbezoOnuFastLeaveState FastLeaveEnabled
        {
            get
            {
                return this.fastLeaveEnabled;
            }

            set
            {
                if (value == this.FastLeaveEnabled)
                {
                    return;
                }

                this.fastLeaveEnabled = value;

                OnPropertyChanged(new PropertyChangedEventArgs("FastLeaveEnabled"));
            }
        }

        /// <summary>
        /// Uses the same ID as GetTelbezoOnuFastLeaveStateRequest.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 425; } }

        public bool Equals(GetTelbezoOnuFastLeaveStateResponse other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }

            // Both fields must match, and the state is compared with its own Equals.
            return this.TargetOnu.Equals(other.TargetOnu) && this.FastLeaveEnabled.Equals(other.FastLeaveEnabled);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
            // The state is written as a single byte, which is the reverse of the cast in Unpack.
            writer.Write((byte)this.FastLeaveEnabled);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each field has its own try block, so the MessageUnpackException names the field
                // that failed, either TargetOnu or FastLeaveEnabled.
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }

            try
            {
                // The value is assigned through the property, so PropertyChanged is raised only
                // when the byte read gives a different state from the current one.
                this.FastLeaveEnabled = (TelbezoOnuFastLeaveState)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FastLeaveEnabled");
            }
        }

        public virtual int GetByteLength()
        {
            int ret = 0;
            // 6 + 1 = 7 bytes: the MAC, then the state byte.
            ret += 6;
            ret += 1;
            return ret;
        }

        public GetTelbezoOnuFastLeaveStateResponse Clone()
        {
            GetTelbezoOnuFastLeaveStateResponse ret = new GetTelbezoOnuFastLeaveStateResponse();
            ret.TargetOnu = this.TargetOnu.Clone();
            ret.FastLeaveEnabled = this.FastLeaveEnabled;
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
