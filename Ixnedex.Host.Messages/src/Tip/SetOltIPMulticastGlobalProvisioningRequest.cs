/*
 * Defines the payload for setting OLT IP multicast global provisioning: a maximum group count, a
 * global bandwidth pool and a set of IGMP global options, packed as an 8-byte little-endian
 * record. A shared base class holds the three values, raises PropertyChanged when one changes, and
 * does the packing, unpacking and length. The request class adds the message ID, send helpers,
 * cloning and conversion to the matching get response. Sending passes the request and a new empty
 * SetOltIPMulticastGlobalProvisioningResponse to OltCommunication.Send and wraps the outcome in a
 * typed SendResult. The Send overloads also raise any error exceptions that result carries.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds the three provisioning values and their wire format. Pack, Unpack and GetByteLength
    /// must stay in step: a field added to one needs the same position and size in the other two.
    /// </summary>
    public class GetOltIPMulticastGlobalProvisioningResponseBase : PackableNotifyBase, IEquatable<GetOltIPMulticastGlobalProvisioningResponseBase>
    {

        private UInt16 maxGroups;

        private UInt32 globalBwPool;

        /// <summary>
        /// Pack casts this to ushort and Unpack reads a ushort back, so it always travels as 16
        /// bits. It defaults to None.
        /// </summary>
        private OltIgmpGlobalOption options;

        public GetOltIPMulticastGlobalProvisioningResponseBase()
        {
            this.maxGroups = 0;
            this.globalBwPool = 0;
            this.options = Ixnedex.Host.Messages.Tip.Structures.OltIgmpGlobalOption.None;
        }

        /// <summary>
        /// Chains to the default constructor first, so the fields start at 0, 0 and None. The
        /// property setters then call OnPropertyChanged only for arguments that differ; for
        /// example, (0, 500, None) produces a single GlobalBwPool notification.
        /// </summary>
        public GetOltIPMulticastGlobalProvisioningResponseBase(UInt16 maxGroups, UInt32 globalBwPool, OltIgmpGlobalOption options)
            : this()
        {
            this.MaxGroups = maxGroups;
            this.GlobalBwPool = globalBwPool;
            this.Options = options;
        }

        public ushort MaxGroups
        {
            get
            {
                return this.maxGroups;
            }
            set
            {
                // Assigning the current value returns early, so a no-op write raises no
                // PropertyChanged. Each setter in this file follows the same pattern.
                if ((value == this.MaxGroups))
                {
                    return;
                }
                this.maxGroups = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxGroups"));
            }
        }

        public uint GlobalBwPool
        {
            get
            {
                return this.globalBwPool;
            }
            set
            {
                if ((value == this.GlobalBwPool))
                {
                    return;
                }
                this.globalBwPool = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("GlobalBwPool"));
            }
        }

        public Ixnedex.Host.Messages.Tip.Structures.OltIgmpGlobalOption Options
        {
            get
            {
                return this.options;
            }
            set
            {
                if ((value == this.Options))
                {
                    return;
                }
                this.options = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Options"));
            }
        }

        public bool Equals(GetOltIPMulticastGlobalProvisioningResponseBase other)
        {
            if ((other == null))
            {
                return false;
            }
            // Compares only the three values and not the runtime type, so any two instances typed
            // as this base with the same numbers are equal. Null yields false.
            if ((this.MaxGroups.Equals(other.MaxGroups) && (this.GlobalBwPool.Equals(other.GlobalBwPool) && this.Options.Equals(other.Options))))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes 2 bytes of MaxGroups, 4 bytes of GlobalBwPool and 2 bytes of Options, 8 bytes in
        /// all, which matches GetByteLength.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(this.MaxGroups);
            writer.Write(this.GlobalBwPool);
            writer.Write((ushort)(this.Options));
        }

        /// <summary>
        /// Reads the three fields in the order Pack wrote them. Any reader failure, such as a
        /// stream that ends early, is rethrown as MessageUnpackException naming the field. Each
        /// value is assigned as soon as it is read, so if a later read fails, the earlier
        /// properties already hold new values and have raised their change events.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.MaxGroups = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("MaxGroups");
            }
            try
            {
                this.GlobalBwPool = reader.ReadUInt32();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("GlobalBwPool");
            }
            try
            {
                // The enum cast does not check the value, so a 16-bit number with no matching
                // member is stored as is.
                this.Options = ((Ixnedex.Host.Messages.Tip.Structures.OltIgmpGlobalOption)(reader.ReadUInt16()));
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Options");
            }
        }

        /// <summary>
        /// Sums the field sizes, 2 + 4 + 2 = 8. It is virtual so the request subclass can override
        /// it.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length = (length + sizeof(UInt16));
            length = (length + sizeof(UInt32));
            length = (length + sizeof(UInt16));
            return length;
        }
    }

    /// <summary>
    /// Adds the messaging surface on top of the shared payload: message ID 0x14F, send helpers, a
    /// typed SendResult, cloning and conversion to the get response. Its wire format is exactly the
    /// base class's 8 bytes.
    /// </summary>
    public class SetOltIPMulticastGlobalProvisioningRequest : GetOltIPMulticastGlobalProvisioningResponseBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, IEquatable<SetOltIPMulticastGlobalProvisioningRequest>
    {

        public SetOltIPMulticastGlobalProvisioningRequest()
        {
        }

        public SetOltIPMulticastGlobalProvisioningRequest(UInt16 maxGroups, UInt32 globalBwPool, OltIgmpGlobalOption options)
            : this()
        {
            this.MaxGroups = maxGroups;
            this.GlobalBwPool = globalBwPool;
            this.Options = options;
        }

        /// <summary>
        /// Explicit interface member, so the ID is reachable only through an IMessagePart
        /// reference. SetOltIPMulticastGlobalProvisioningResponse returns the same 0x14F.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 0x14F;
            }
        }

        /// <summary>
        /// Each send hands a fresh, empty response object to OltCommunication.Send to be filled
        /// from the reply. The Try variants return the wrapped result without raising its errors.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SetOltIPMulticastGlobalProvisioningRequest.SendResult(olt.Send(this, new SetOltIPMulticastGlobalProvisioningResponse()));
        }

        /// <summary>
        /// Calls TrySend and then ThrowErrorExceptions, so a failed exchange surfaces as an
        /// exception instead of a result the caller must inspect.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SetOltIPMulticastGlobalProvisioningRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the parameterless TrySend, but the timeout is forwarded to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SetOltIPMulticastGlobalProvisioningRequest.SendResult(olt.Send(this, new SetOltIPMulticastGlobalProvisioningResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            SetOltIPMulticastGlobalProvisioningRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The timeout is given in milliseconds and forwarded unchanged.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SetOltIPMulticastGlobalProvisioningRequest.SendResult(olt.Send(this, new SetOltIPMulticastGlobalProvisioningResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SetOltIPMulticastGlobalProvisioningRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Null yields false; otherwise the base class's value comparison decides.
        /// </summary>
        public bool Equals(SetOltIPMulticastGlobalProvisioningRequest other)
        {
            if ((other == null))
            {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// Adds nothing to the base layout, so the request on the wire is the 8 bytes the base
        /// writes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Builds a new request through its setters. All three values are value types, so the copy
        /// shares no objects with the original.
        /// </summary>
        public SetOltIPMulticastGlobalProvisioningRequest Clone()
        {
            SetOltIPMulticastGlobalProvisioningRequest other = new SetOltIPMulticastGlobalProvisioningRequest();
            other.MaxGroups = this.MaxGroups;
            other.GlobalBwPool = this.GlobalBwPool;
            other.Options = this.Options;
            return other;
        }
        object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Copies the three values into a new GetOltIPMulticastGlobalProvisioningResponse.
        /// </summary>
        public GetOltIPMulticastGlobalProvisioningResponse ToGetResponse()
        {
            GetOltIPMulticastGlobalProvisioningResponse other = new GetOltIPMulticastGlobalProvisioningResponse();
            other.MaxGroups = this.MaxGroups;
            other.GlobalBwPool = this.GlobalBwPool;
            other.Options = this.Options;
            return other;
        }

        /// <summary>
        /// Wraps the SendMessageResponse from OltCommunication.Send and narrows Request and
        /// Response to this message's types. Its constructor adds no checks of its own.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {

            internal SendResult(SendMessageResponse result) : base(result)
            {
            }

            /// <summary>
            /// Casting through object allows the conversion whatever the static type of
            /// base.Request. A stored object of another type throws InvalidCastException.
            /// </summary>
            new public SetOltIPMulticastGlobalProvisioningRequest Request { get { return ((SetOltIPMulticastGlobalProvisioningRequest)(object)base.Request); } }

            new public SetOltIPMulticastGlobalProvisioningResponse Response { get { return ((SetOltIPMulticastGlobalProvisioningResponse)(object)base.Response); } }
        }
    }
}
