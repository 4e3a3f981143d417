using System;
using UTELib;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages;
using Ixnedex.Host.MessageFramework;
using Utilities;
using ExceptionReport;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Body shared by the DHCP static IP request and its delete counterpart: logical link, IP
    /// address and stacked VLAN ID, 16 bytes in all.
    /// </summary>
    public class SetL3DhcpStaticIPRequestBase : PackableNotifyBase, IEquatable<SetL3DhcpStaticIPRequestBase>
    {
        private Ixnedex.Host.Messages.Version1.Structures.LogLink target;
        private IpAddress ip;
        private ushort vid;

        public SetL3DhcpStaticIPRequestBase()
            : base()
        {
            // Target and Ip start as fresh objects, so Pack and Unpack never meet a null, and the
            // setters refuse null later.
            this.target = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
            this.ip = new IpAddress();
            this.vid = (ushort)0;
        }

        public SetL3DhcpStaticIPRequestBase(Ixnedex.Host.Messages.Version1.Structures.LogLink target, IpAddress ip, ushort vid)
            : this()
        {
            this.Target = target;
            this.Ip = ip;
            this.Vid = vid;
        }

        /// <summary>
        /// Gets and sets the Target property, the logical link to add a DHCP static IP mapping to
        /// </summary>
        public Ixnedex.Host.Messages.Version1.Structures.LogLink Target
        {
            get { return this.target; }
            set
            {
                // The same-instance check comes before the null check, so assigning the current
                // value is a no-op.
                if (value == this.Target) return;
                // Null is rejected because Pack, Unpack and Equals call members on Target.
                if (value == null) throw new ArgumentNullException();
                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Gets and sets the Ip property, the device IP address to map to the OLT subscr based on MAC address match.
        /// </summary>
        public IpAddress Ip
        {
            get { return this.ip; }
            set
            {
                if (value == this.Ip) return;
                if (value == null) throw new ArgumentNullException();
                this.ip = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Ip"));
            }
        }

        /// <summary>
        /// Gets and sets the Vid property, the VID for the stacked VLAN. This is optional and should normally be set to zero.
        /// </summary>
        public ushort Vid
        {
            get { return this.vid; }
            set
            {
                if (value == this.Vid) return;
                this.vid = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
            }
        }

        #region IEquatable<SetL3DhcpStaticIPRequestBase> Members

        public bool Equals(SetL3DhcpStaticIPRequestBase other)
        {
            if ((object)other == null) return false;
            // Target and Ip are compared with their own Equals, so equality depends on those
            // types; Vid is compared by value.
            if (!this.Target.Equals(other.Target)) return false;
            if (!this.Ip.Equals(other.Ip)) return false;
            if (!this.Vid.Equals(other.Vid)) return false;
            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Wire order is Target, Ip, Vid and must stay in step with Unpack and GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            this.Ip.Pack(writer);
            // Vid is written as a two-byte ushort in BinaryWriter's little-endian order.
            writer.Write(this.Vid);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Only MessageUnpackException is caught here, which keeps the failing path inside
            // Target; other exceptions pass through unchanged.
            try { this.Target.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Target", e.FailurePath); }

            // Any failure while reading Ip is reported as an Ip unpack error.
            try { this.Ip.Unpack(reader); }
            catch (System.Exception) { throw new MessageUnpackException("Ip"); }

            try { this.Vid = reader.ReadUInt16(); }
            catch (System.Exception) { throw new MessageUnpackException("Vid"); }
        }

        /// <summary>
        /// Fixed length: 10 for Target plus 4 for Ip plus 2 for Vid gives 16 bytes; these sizes
        /// must match what the nested Pack calls write.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            /* Byte length of Target is 10 */
            length += 10;
            /* Byte length of Ip is 4 */
            length += 4;
            /* Byte length of Vid is 2 */
            length += 2;
            return length;
        }
        #endregion

    }

    /// <summary>
    /// Set request for message 0xac, which adds a static IP mapping to a logical link;
    /// ToDeleteRequest builds the matching delete request.
    /// </summary>
    public class SetL3DhcpStaticIPRequest : SetL3DhcpStaticIPRequestBase, IMessageRequest, ICloneable, IEquatable<SetL3DhcpStaticIPRequest>
    {
        #region Constructors

        public SetL3DhcpStaticIPRequest()
            : base()
        {
        }

        public SetL3DhcpStaticIPRequest(Ixnedex.Host.Messages.Version1.Structures.LogLink target, IpAddress ip, ushort vid)
            : this()
        {
            this.Target = target;
            this.Ip = ip;
            this.Vid = vid;
        }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// The reply to this request also uses message 0xac.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0xac; } }

        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// Attempts to send an instance of the SetL3DhcpStaticIP message request to the device. The response to the request will be returned. This method will not throw an exception. Instead errors are returned by the SendResult.Flag property.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetL3DhcpStaticIPResponse()));
        }

        /// <summary>
        /// Sends an instance of the SetL3DhcpStaticIP message request to the device. The response to the request will be returned. This method will throw an exception if an error is encountered.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult responds = this.TrySend(olt);
            responds.ThrowErrorExceptions();
            return responds;
        }

        /// <summary>
        /// Attempts to send an instance of the SetL3DhcpStaticIP message request to the device with a specific timeout. The response to the request will be returned. This method will not throw an exception. Instead errors are returned by the SendResult.Flag property.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetL3DhcpStaticIPResponse(), timeout));
        }

        /// <summary>
        /// Sends an instance of the SetL3DhcpStaticIP message request to the device with a specific timeout. The response to the request will be returned. This method will throw an exception if an error is encountered.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult responds = this.TrySend(olt, timeout);
            responds.ThrowErrorExceptions();
            return responds;
        }

        /// <summary>
        /// Attempts to send an instance of the SetL3DhcpStaticIP message request to the device with a specific timeout in milliseconds. The response to the request will be returned. This method will not throw an exception. Instead errors are returned by the SendResult.Flag property.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetL3DhcpStaticIPResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends an instance of the SetL3DhcpStaticIP message request to the device with a specific timeout in milliseconds. The response to the request will be returned. This method will throw an exception if an error is encountered.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult responds = this.TrySend(olt, timeoutMs);
            responds.ThrowErrorExceptions();
            return responds;
        }

        #endregion

        #region IEquatable<SetL3DhcpStaticIPRequest> Members

        public bool Equals(SetL3DhcpStaticIPRequest other)
        {
            if ((object)other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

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
            int length = 0;
            length += base.GetByteLength();
            return length;
        }
        #endregion

        public SetL3DhcpStaticIPRequest Clone()
        {
            SetL3DhcpStaticIPRequest clone = new SetL3DhcpStaticIPRequest();
            // Target and Ip are cloned, so the copy shares no mutable objects with this request.
            clone.Target = this.Target.Clone();
            clone.Ip = this.Ip.Clone();
            clone.Vid = this.Vid;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a delete request with the same fields, so the mapping this request adds can be
        /// removed again.
        /// </summary>
        public DeleteL3DhcpStaticIPRequest ToDeleteRequest()
        {
            DeleteL3DhcpStaticIPRequest clone = new DeleteL3DhcpStaticIPRequest();
            clone.Target = this.Target.Clone();
            clone.Ip = this.Ip.Clone();
            clone.Vid = this.Vid;
            return clone;
        }

        /// <summary>
        /// Provides appropriate results from the send method of the OltCommunication object. If this message receives a successful response, 
        /// it will inspect the id tuple in both the request and response messages to ensure that they match.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    // Target is the only ID field checked; a reply for another logical link throws
                    // even from TrySend.
                    if (!this.Request.Target.Equals(this.Response.Target))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                };
            }

            /// <summary>
            /// Gets the strongly typed request part of the send attempt
            /// </summary>
            public new SetL3DhcpStaticIPRequest Request { get { return (SetL3DhcpStaticIPRequest)base.Request; } }
            /// <summary>
            /// Gets the strongly typed response part of the send attempt
            /// </summary>
            public new SetL3DhcpStaticIPResponse Response { get { return (SetL3DhcpStaticIPResponse)base.Response; } }
        }
    }
}
