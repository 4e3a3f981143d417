/*
 * Models the SetPriorityVlan exchange, message ID 126, in which a request carries a link's MAC
 * address plus its priority VLAN settings and the response echoes only the link address.
 * GetPriorityVlanResponseBase holds the address and six settings, raises a property-changed event
 * on each real change, and packs them into a 13-byte body. GetPriorityVlanRequestBase does the
 * same for the address alone. The Set request and response inherit these two bodies, and the
 * request's Send wrappers pair it with an empty response and reject replies whose link differs.
 * SetPriorityVlanDescriptor registers both types, lists their fields and converts them into the
 * matching Get messages, ID 125.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds the link address and six priority VLAN settings shared by the Set request and the Get
    /// response; the field order here is the wire order that Pack, Unpack and GetByteLength all
    /// follow.
    /// </summary>
    public class GetPriorityVlanResponseBase : PackableNotifyBase, IEquatable<GetPriorityVlanResponseBase>
    {
        private MacAddress link;
        private UInt16 netVid;
        private byte upCos;
        private PriSelect priSelect;
        private byte minPri;
        private byte maxPri;
        private bool transmitNonTos;

        public GetPriorityVlanResponseBase()
        {
            // Starts from a fresh MacAddress so Link is never null, with COS priority selection
            // and every number zero.
            link = new MacAddress();
            netVid = 0;
            upCos = 0;
            priSelect = PriSelect.COS;
            minPri = 0;
            maxPri = 0;
            transmitNonTos = false;
        }

        /// <summary>
        /// Chains to the default constructor first, then assigns through the properties so each
        /// non-default value raises its change event; a null link throws ArgumentNullException from
        /// the Link setter.
        /// </summary>
        public GetPriorityVlanResponseBase(MacAddress link, UInt16 netVid, byte upCos, PriSelect priSelect, byte minPri, byte maxPri, bool transmitNonTos): this()
        {
            Link = link;
            NetVid = netVid;
            UpCos = upCos;
            PriSelect = priSelect;
            MinPri = minPri;
            MaxPri = maxPri;
            TransmitNonTos = transmitNonTos;
        }

        public MacAddress Link
        {
            get { return link; }
            set
            {
                // An unchanged value returns early with no event; only a different value reaches
                // the null check, the store and the notification.
                if (value == Link) return;
                if (value == null) throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        public UInt16 NetVid
        {
            get { return netVid; }
            set
            {
                if (value == NetVid) return;
                
                netVid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NetVid"));
            }
        }

        public byte UpCos
        {
            get { return upCos; }
            set
            {
                if (value == UpCos) return;
                
                upCos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpCos"));
            }
        }

        public PriSelect PriSelect
        {
            get { return priSelect; }
            set
            {
                if (value == PriSelect) return;
                
                priSelect = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PriSelect"));
            }
        }

        public byte MinPri
        {
            get { return minPri; }
            set
            {
                if (value == MinPri) return;
                
                minPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinPri"));
            }
        }

        public byte MaxPri
        {
            get { return maxPri; }
            set
            {
                if (value == MaxPri) return;
                
                maxPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxPri"));
            }
        }

        public bool TransmitNonTos
        {
            get { return transmitNonTos; }
            set
            {
                if (value == TransmitNonTos) return;
                
                transmitNonTos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransmitNonTos"));
            }
        }

        /// <summary>
        /// Compares all seven properties in wire order and stops at the first difference; a null
        /// argument returns false rather than throwing.
        /// </summary>
        public bool Equals(GetPriorityVlanResponseBase other)
        {
            if ((object)other == null) return false;

            return (Link.Equals(other.Link)) &&
                        (NetVid.Equals(other.NetVid)) &&
                        (UpCos.Equals(other.UpCos)) &&
                        (PriSelect.Equals(other.PriSelect)) &&
                        (MinPri.Equals(other.MinPri)) &&
                        (MaxPri.Equals(other.MaxPri)) &&
                        (TransmitNonTos.Equals(other.TransmitNonTos));
        }

        /// <summary>
        /// Writes the address through MacAddress.Pack, NetVid as a two-byte little-endian value
        /// from BinaryWriter, then UpCos, PriSelect cast to byte, MinPri, MaxPri and TransmitNonTos
        /// as one byte each, with the bool written as 0 or 1; Unpack must read in exactly this
        /// order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            writer.Write(NetVid);
            writer.Write(UpCos);
            writer.Write((byte)PriSelect);
            writer.Write(MinPri);
            writer.Write(MaxPri);
            writer.Write(TransmitNonTos);
        }

        /// <summary>
        /// Reads the fields in Pack's order, each in its own try block, so a short or bad stream
        /// surfaces as a MessageUnpackException that names the field where reading stopped; the
        /// inner exception is dropped, and fields read before the failure keep their new values.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
            
            try
            {
                // Values go through the setters, so listeners get a change event for each field
                // that differs from its current value.
                NetVid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NetVid");
            }
            
            try
            {
                UpCos = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpCos");
            }
            
            try
            {
                // The cast keeps any byte, including one that matches no named PriSelect member;
                // it is not rejected here.
                PriSelect = (PriSelect)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PriSelect");
            }
            
            try
            {
                MinPri = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinPri");
            }
            
            try
            {
                MaxPri = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxPri");
            }
            
            try
            {
                // ReadBoolean returns true for any nonzero byte.
                TransmitNonTos = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TransmitNonTos");
            }
        }

        /// <summary>
        /// Counts 6 bytes for the address, 2 for NetVid and one for each of the five byte-sized
        /// fields, 13 in total; it is virtual so subclasses can build on this base count.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6; // Link
            length += 2; // NetVid
            length++; // UpCos,
            length++; // PriSelect,
            length++; // MinPri,
            length++; // MaxPri,
            length++; // TransmitNonTos
            return length;
        }
    }

    /// <summary>
    /// Request half of SetPriorityVlan; its packing, unpacking and length overrides only defer to
    /// the base, so it sends exactly the 13-byte settings body.
    /// </summary>
    public class SetPriorityVlanRequest : GetPriorityVlanResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetPriorityVlanRequest>
    {
        public SetPriorityVlanRequest()
        {
        }

        /// <summary>
        /// Chained through this class's empty constructor, so the base defaults are in place before
        /// the properties are assigned and their events raised.
        /// </summary>
        public SetPriorityVlanRequest(MacAddress link, UInt16 netVid, byte upCos, PriSelect priSelect, byte minPri, byte maxPri, bool transmitNonTos)
            : this()
        {
            Link = link;
            NetVid = netVid;
            UpCos = upCos;
            PriSelect = priSelect;
            MinPri = minPri;
            MaxPri = maxPri;
            TransmitNonTos = transmitNonTos;
        }

        #region Messagepart
        /// <summary>
        /// Explicit implementation, so ID 126 is visible only through IMessagePart; the response
        /// and the descriptor use the same number.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 126; }
        }
        #endregion

        #region Send wrapper functions
        /// <summary>
        /// Sends this request with a fresh SetPriorityVlanResponse to be filled in and wraps the
        /// outcome without raising error exceptions; the SendResult constructor can still throw on
        /// a link mismatch.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetPriorityVlanResponse()));
        }
        /// <summary>
        /// Same as TrySend but calls ThrowErrorExceptions, so failures come back as exceptions; the
        /// TimeSpan and millisecond overloads below repeat this pair with an explicit timeout.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPriorityVlanResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPriorityVlanResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Typed view of a send outcome that exposes Request and Response as the SetPriorityVlan
        /// types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success the reply must carry the same link address as the request; any other
                // address makes construction fail with IDFieldMismatchException, whose message
                // shows both values.
                if (IsSuccess && !this.Request.Link.Equals(this.Response.Link))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                }
            }

            /// <summary>
            /// Hides the base property with a cast, which holds because TrySend always passes this
            /// request type and a SetPriorityVlanResponse.
            /// </summary>
            public new SetPriorityVlanRequest Request
            {
                get { return (SetPriorityVlanRequest)base.Request; }
            }

            public new SetPriorityVlanResponse Response
            {
                get { return (SetPriorityVlanResponse)base.Response; }
            }
        }
        #endregion

        #region IEquatable
        /// <summary>
        /// Adds only the null check; equality is the base comparison of all seven settings, and the
        /// runtime type of other is not checked.
        /// </summary>
        new public bool Equals(SetPriorityVlanRequest other)
        {
            if ((object)other == null) return false;

            return base.Equals(other);
        }
        #endregion

        #region Serialization
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IByteLength
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region Cloning
        public SetPriorityVlanRequest Clone()
        {
            // Builds a new request and copies each setting through its setter; Link goes through
            // MacAddress.Clone while the value fields are assigned directly.
            SetPriorityVlanRequest clone = new SetPriorityVlanRequest();
            clone.Link = Link.Clone();
            clone.NetVid = NetVid; // Attempt to set
            clone.UpCos = UpCos; // Attempt to set
            clone.PriSelect = PriSelect; // Attempt to set
            clone.MinPri = MinPri; // Attempt to set
            clone.MaxPri = MaxPri; // Attempt to set
            clone.TransmitNonTos = TransmitNonTos; // Attempt to set
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Conversion
        /// <summary>
        /// Recasts the settings being written as a Get Priority VLAN response, message 125, copying
        /// the same seven values the way Clone does; SetPriorityVlanDescriptor uses it as its
        /// request converter.
        /// </summary>
        public GetPriorityVlanResponse ToGetResponse()
        {
            GetPriorityVlanResponse other = new GetPriorityVlanResponse();
            other.Link = Link.Clone();
            other.NetVid = NetVid; // Attempt to set
            other.UpCos = UpCos; // Attempt to set
            other.PriSelect = PriSelect; // Attempt to set
            other.MinPri = MinPri; // Attempt to set
            other.MaxPri = MaxPri; // Attempt to set
            other.TransmitNonTos = TransmitNonTos; // Attempt to set
            return other;
        }

        #endregion
    }

    /// <summary>
    /// Body made of only the link address, used by the Set response; it packs to the 6 bytes
    /// counted in GetByteLength.
    /// </summary>
    public class GetPriorityVlanRequestBase : PackableNotifyBase, IEquatable<GetPriorityVlanRequestBase>
    {
        private MacAddress link;

        public GetPriorityVlanRequestBase()
        {
            link = new MacAddress();
        }

        public GetPriorityVlanRequestBase(MacAddress link): this()
        {
            Link = link;
        }

        public MacAddress Link
        {
            get { return link; }
            set
            {
                // Same early return, null check and change event as the Link setter of the
                // settings body.
                if (value == Link) return;
                if (value == null) throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        public bool Equals(GetPriorityVlanRequestBase other)
        {
            if ((object)other == null) return false;

            return (Link.Equals(other.Link));
        }

        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        /// <summary>
        /// Wraps any read failure of the address in a MessageUnpackException named "Link".
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6; // Link
            return length;
        }
    }

    /// <summary>
    /// The reply to SetPriorityVlan carries only the link address, which SendResult compares with
    /// the request's.
    /// </summary>
    public class SetPriorityVlanResponse : GetPriorityVlanRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetPriorityVlanResponse>
    {
        public SetPriorityVlanResponse()
        {
        }

        #region Messagepart
        UInt16 IMessagePart.MessageID
        {
            get { return 126; }
        }
        #endregion

        #region IEquatable
        new public bool Equals(SetPriorityVlanResponse other)
        {
            if ((object)other == null) return false;

            return base.Equals(other);
        }
        #endregion

        #region Serialization
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IByteLength
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region Cloning
        public SetPriorityVlanResponse Clone()
        {
            // Link is the whole body, so it is the only value to copy.
            SetPriorityVlanResponse clone = new SetPriorityVlanResponse();
            clone.Link = Link.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Conversion
        /// <summary>
        /// Maps this reply to a Get Priority VLAN request, message 125, for the same link; the
        /// descriptor uses it as its response converter.
        /// </summary>
        public GetPriorityVlanRequest ToGetRequest()
        {
            GetPriorityVlanRequest other = new GetPriorityVlanRequest();
            other.Link = Link.Clone();
            return other;
        }

        #endregion
    }

    /// <summary>
    /// Registers SetPriorityVlan with the message framework: request and response types, ID 126,
    /// names and the Classification category, plus converters and field lists.
    /// </summary>
    internal class SetPriorityVlanDescriptor : MessageDescriptor
    {
        public SetPriorityVlanDescriptor()
            : base(typeof(SetPriorityVlanRequest), typeof(SetPriorityVlanResponse), 126, "SetPriorityVlan", "Set Priority VLAN", "Link Priority VLAN", Categories.Classification)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each call builds a new array holding one converter that turns a request into a
                // Get Priority VLAN response, ID 125, through the static helper below.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetPriorityVlanRequest, GetPriorityVlanResponse>("Get Priority VLAN Response", 125, ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetPriorityVlanResponse, GetPriorityVlanRequest>("Get Priority VLAN Request", 125, ToGetRequest)
                };
            }
        }

        private static GetPriorityVlanResponse ToGetResponse(SetPriorityVlanRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetPriorityVlanRequest ToGetRequest(SetPriorityVlanResponse source)
        {
            return source.ToGetRequest();
        }

        #region All Fields
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Reuses the GetPriorityVlan field descriptors, because the Set request has the same
            // layout as the Get response; the Set response lists only the link.
            return new IFieldDescriptor[]
            {
                new GetPriorityVlan_IDField_LinkFieldDescriptor(),
                new GetPriorityVlan_Response_NetVidFieldDescriptor(),
                new GetPriorityVlan_Response_UpCosFieldDescriptor(),
                new GetPriorityVlan_Response_PriSelectFieldDescriptor(),
                new GetPriorityVlan_Response_MinPriFieldDescriptor(),
                new GetPriorityVlan_Response_MaxPriFieldDescriptor(),
                new GetPriorityVlan_Response_TransmitNonTosFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Link is the only ID field, matching the value SendResult compares between request
            // and response.
            return new IFieldDescriptor[]
            {
                new GetPriorityVlan_IDField_LinkFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPriorityVlan_IDField_LinkFieldDescriptor(),
                new GetPriorityVlan_Response_NetVidFieldDescriptor(),
                new GetPriorityVlan_Response_UpCosFieldDescriptor(),
                new GetPriorityVlan_Response_PriSelectFieldDescriptor(),
                new GetPriorityVlan_Response_MinPriFieldDescriptor(),
                new GetPriorityVlan_Response_MaxPriFieldDescriptor(),
                new GetPriorityVlan_Response_TransmitNonTosFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPriorityVlan_IDField_LinkFieldDescriptor()
            };
        }
        #endregion
    }
}
