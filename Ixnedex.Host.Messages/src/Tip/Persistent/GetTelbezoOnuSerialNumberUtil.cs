/*
 * Keeps a local copy of one ONU's serial number parameters and refreshes it from the OLT.
 * TargetMac picks the ONU. TryGet sends a GetTelbezoOnuSerialNumberRequest for that MAC through
 * the stored connection and, on success, copies the reply's MAC and TLV into this object. There is
 * no set operation. Pack and Unpack use the response's layout of the MAC followed by the TLV.
 */
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;

    public class GetTelbezoOnuSerialNumberUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoOnuSerialNumberUtil>
    {
        /// <summary>
        /// This is null after the parameterless constructor until ReInitializeOltConnection is
        /// called, and TryGet passes it on as it is.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        private MacAddress targetMac;
        private TelbezoSerialNumberTlv param;

        public GetTelbezoOnuSerialNumberUtil(OltCommunicationLib.OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.targetMac = new MacAddress();
            // Starts with an empty TLV, so Param is non-null from construction.
            this.param = new TelbezoSerialNumberTlv();
        }

        public GetTelbezoOnuSerialNumberUtil()
            : this(null)
        {
        }

        public MacAddress TargetMac
        {
            get
            {
                return this.targetMac;
            }

            set
            {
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

        public TelbezoSerialNumberTlv Param
        {
            get
            {
                return this.param;
            }

            set
            {
                // Uses a reference test, so an equal but distinct TLV still replaces the field and
                // raises PropertyChanged.
                if (object.ReferenceEquals(value, this.Param))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.param = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Runs TryGet and then ThrowErrorExceptions on its result; the result itself is not
            // returned.
            this.TryGet().ThrowErrorExceptions();
        }

        public GetTelbezoOnuSerialNumberRequest.SendResult TryGet()
        {
            GetTelbezoOnuSerialNumberRequest req = new GetTelbezoOnuSerialNumberRequest();

            // Only the MAC is sent, and the TLV comes back in the reply.
            req.TargetMac = this.TargetMac;

            GetTelbezoOnuSerialNumberRequest.SendResult sendResult = req.TrySend(this.olt);

            if (sendResult.IsSuccess)
            {
                // SendResult has already thrown if the reply's MAC differed from the one sent.
                this.TargetMac = sendResult.Response.TargetMac;
                // The reply's TLV object is stored as it is, without cloning.
                this.Param = sendResult.Response.Param;
            }

            return sendResult;
        }

        public GetTelbezoOnuSerialNumberUtil Clone()
        {
            // The copy shares the connection, while the MAC and TLV are cloned.
            GetTelbezoOnuSerialNumberUtil ret = new GetTelbezoOnuSerialNumberUtil(this.olt);
            ret.TargetMac = this.TargetMac.Clone();
            ret.Param = this.Param.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetTelbezoOnuSerialNumberUtil other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }

            // The connection is not part of equality.
            return this.TargetMac.Equals(other.TargetMac) && this.Param.Equals(other.Param);
        }

        /// <summary>
        /// Same wire layout as GetTelbezoOnuSerialNumberResponse: MAC then TLV.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetMac.Pack(writer);
            this.Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetMac");
            }

            try
            {
                // Only MessageUnpackException is rewrapped under Param with its FailurePath, and
                // other exceptions pass through unchanged.
                this.Param.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Param", ex.FailurePath);
            }
        }
    }
}
