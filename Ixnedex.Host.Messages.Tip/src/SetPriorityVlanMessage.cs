/*
 * Defines the request and response for setting a link's priority VLAN configuration, plus a
 * descriptor that registers both with the message framework. The request carries the link address,
 * network VLAN ID, upstream COS, priority select, min and max priority and a transmit flag,
 * written in one fixed order that Unpack reads back and GetByteLength counts as 13 bytes; the
 * response carries only the link. Each Send overload passes the request and a new response to the
 * OLT connection and wraps the outcome in SendResult, which checks that a successful reply names
 * the same link. The descriptor supplies converters to the matching get messages and field
 * descriptors that read and write values by checking the message's runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set the priority VLAN configuration, overriding all other VLAN classification settings
    /// </summary>
    public sealed class SetPriorityVlanRequest : PackableBase, IMessageRequest, IEquatable<SetPriorityVlanRequest>
    {
        /// <summary>
        /// Identifies the link the configuration applies to; it is the only field the response
        /// echoes back and the only ID field the descriptor declares.
        /// </summary>
        private MacAddress link;
        private UInt16 netVid;
        private Byte upCos;
        /// <summary>
        /// Held as the PriSelect enum but sent on the wire as a single byte, so its underlying
        /// value must fit in a Byte.
        /// </summary>
        private PriSelect priSelect;
        private Byte minPri;
        private Byte maxPri;
        /// <summary>
        /// Sent as one byte by BinaryWriter, 1 for true and 0 for false.
        /// </summary>
        private Boolean transmitNonTos;


        /// <summary>
        /// Default ctor
        /// </summary>
        public SetPriorityVlanRequest()
        {
            // Starting with a real MacAddress object means Link is never null, even on a default
            // instance that Unpack will fill in later.
            this.link = new MacAddress();
            this.netVid = 0;
            this.upCos = 0;
            // The default priority select is PriSelect.COS rather than whatever enum member has
            // the value zero.
            this.priSelect = PriSelect.COS;
            this.minPri = 0;
            this.maxPri = 0;
            this.transmitNonTos = false;
        }

        #region PROPERTIES

        /// <summary>
        /// Link ID
        /// </summary>
        public MacAddress Link
        {
            get { return this.link; }
            set
            {
                // Rejecting null keeps Link non-null, which Pack, Unpack, Equals, Clone,
                // ToGetResponse and SendResult rely on because they call Link members without
                // checking.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.link = value;
            }
        }

        /// <summary>
        /// Network VLAN ID
        /// </summary>
        public UInt16 NetVid
        {
            get { return this.netVid; }
            set { this.netVid = value; }
        }

        /// <summary>
        /// Upstream COS
        /// </summary>
        public Byte UpCos
        {
            get { return this.upCos; }
            set { this.upCos = value; }
        }

        /// <summary>
        /// Priority select
        /// </summary>
        public PriSelect PriSelect
        {
            get { return this.priSelect; }
            set { this.priSelect = value; }
        }

        /// <summary>
        /// Min priority value
        /// </summary>
        public Byte MinPri
        {
            get { return this.minPri; }
            set { this.minPri = value; }
        }

        /// <summary>
        /// Max priority value
        /// </summary>
        public Byte MaxPri
        {
            get { return this.maxPri; }
            set { this.maxPri = value; }
        }

        /// <summary>
        /// Transmit non TOS frames
        /// </summary>
        public Boolean TransmitNonTos
        {
            get { return this.transmitNonTos; }
            set { this.transmitNonTos = value; }
        }

        /// <summary>
        /// Explicit interface member, so the ID is only reachable through IMessagePart; it uses the
        /// same CommandID value as the response and the descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)CommandID.SetPriorityVlan; } }

        #endregion

        #region SEND

        /// <summary>
        /// Sends this message tot he specified OLT with the default timeout
        /// </summary>
        /// <param name="olt">OLT to send message to</param>
        /// <returns>Send result.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Each call builds a new response object, so separate sends never share one response
            // instance.
            return new SendResult(olt.Send(this, new SetPriorityVlanResponse()));
        }

        /// <summary>
        /// Sends this message tot he specified OLT with the specified timeout
        /// </summary>
        /// <param name="olt">OLT to send message to</param>
        /// <param name="timeout">Duration before send times out.</param>
        /// <returns>Send result.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the default overload, but the OLT send is bounded by the given TimeSpan.
            return new SendResult(olt.Send(this, new SetPriorityVlanResponse(), timeout));
        }

        /// <summary>
        /// Sends this message tot he specified OLT with the specified timeout
        /// </summary>
        /// <param name="olt">OLT to send message to</param>
        /// <param name="timeoutMs">Duration in milliseconds before send times out.</param>
        /// <returns>Send result.</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            // Same as the TimeSpan overload, with the timeout given as a count of milliseconds.
            return new SendResult(olt.Send(this, new SetPriorityVlanResponse(), timeoutMs));
        }

        /// <summary>
        /// Send Result for <see cref="SetPriorityVlanRequest"/>
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs inside each Send, so a link mismatch makes Send throw instead of returning a
            /// result.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The link comparison runs only when IsSuccess is true; after a failed send no
                // comparison is made, so callers should check IsSuccess before using Response.
                if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
                {
                    // Both link values go into the message so the mismatch can be seen in logs;
                    // for example a request for link A answered for link B reports A then B.
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                }
            }

            /// <summary>
            /// Request
            /// </summary>
            public new SetPriorityVlanRequest Request { get { return (SetPriorityVlanRequest)base.Request; } }

            /// <summary>
            /// Response
            /// </summary>
            public new SetPriorityVlanResponse Response { get { return (SetPriorityVlanResponse)base.Response; } }
        }

        #endregion

        #region IEQUATABLE

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
        public bool Equals(SetPriorityVlanRequest other)
        {
            // A null argument compares unequal instead of throwing.
            if (other == null)
            {
                return false;
            }

            // Fields are compared in declaration order and the first difference returns false; all
            // seven must match for true.
            if (this.Link.Equals(other.Link))
            {
                if (this.NetVid.Equals(other.NetVid))
                {
                    if (this.UpCos.Equals(other.UpCos))
                    {
                        if (this.PriSelect.Equals(other.PriSelect))
                        {
                            if (this.MinPri.Equals(other.MinPri))
                            {
                                if (this.MaxPri.Equals(other.MaxPri))
                                {
                                    // Reached only when the six earlier fields are equal, so this
                                    // last comparison decides the result.
                                    return this.TransmitNonTos.Equals(other.TransmitNonTos);
                                }
                            }
                        }
                    }
                }
            }
            // Shared exit for any field that differed.
            return false;
        }

        #endregion

        #region BYTE PACKING

        /// <summary>
        /// Writes this message part to the supplied writer
        /// </summary>
        /// <param name="writer">==IN== Writer to use</param>
        public override void Pack(BinaryWriter writer)
        {
            // The write order here is the wire layout and must stay identical to Unpack and to the
            // sum in GetByteLength.
            this.Link.Pack(writer);
            // BinaryWriter writes a UInt16 little-endian, so a NetVid of 100 (0x0064) goes out as
            // 0x64 then 0x00.
            writer.Write(this.NetVid);
            writer.Write(this.UpCos);
            // The enum is narrowed to one byte before writing.
            writer.Write((Byte)this.PriSelect);
            writer.Write(this.MinPri);
            writer.Write(this.MaxPri);
            // Writes a single byte, 1 for true or 0 for false.
            writer.Write(this.TransmitNonTos);
        }

        /// <summary>
        /// Reads this message part from the supplied reader
        /// </summary>
        /// <param name="reader">==IN== Reader to use</param>
        public override void Unpack(BinaryReader reader)
        {
            // The existing MacAddress is filled in place through its own Unpack rather than
            // replaced, so the Link null invariant still holds.
            this.Link.Unpack(reader);
            this.NetVid = reader.ReadUInt16();
            this.UpCos = reader.ReadByte();
            // Any byte read is cast straight to PriSelect with no range check, so a value with no
            // named member is kept as a plain numeric enum value.
            this.PriSelect = (PriSelect)reader.ReadByte();
            this.MinPri = reader.ReadByte();
            this.MaxPri = reader.ReadByte();
            // BinaryReader.ReadBoolean treats any nonzero byte as true, so a received 2 also
            // unpacks as true.
            this.TransmitNonTos = reader.ReadBoolean();
        }

        /// <summary>
        /// Returns the number of bytes this message part takes up
        /// </summary>
        /// <returns>Number of bytes</returns>
        public int GetByteLength()
        {
            // A fixed size, not measured from the packed stream, so it must be kept in step with
            // Pack by hand whenever a field is added or resized.
            Int32 ret = 0;
            // Six bytes for the link address, the size of a MAC address.
            ret += 6; // this.Link
            ret += 2; // this.NetVid
            ret += 1; // this.UpCos
            ret += 1; // this.PriSelect
            ret += 1; // this.MinPri
            ret += 1; // this.MaxPri
            ret += 1; // this.TransmitNonTos
            // Totals 6 + 2 + 1 + 1 + 1 + 1 + 1 = 13 bytes.
            return ret;
        }

        #endregion


        #region CLONE

        /// <summary>
        /// Creates a new <see cref="SetPriorityVlanRequest"/> object that is a copy of the current instance.
        /// </summary>
        public SetPriorityVlanRequest Clone()
        {
            // The default constructor sets every field first, and each one is then overwritten
            // with this instance's value.
            SetPriorityVlanRequest msg = new SetPriorityVlanRequest();

            // The link goes through MacAddress.Clone and is assigned through the property, so the
            // null check still applies; the other fields are value types copied by assignment.
            msg.Link = this.Link.Clone();
            msg.NetVid = this.NetVid;
            msg.UpCos = this.UpCos;
            msg.PriSelect = this.PriSelect;
            msg.MinPri = this.MinPri;
            msg.MaxPri = this.MaxPri;
            msg.TransmitNonTos = this.TransmitNonTos;


            return msg;
        }

        /// <summary>
        /// Explicit ICloneable member that forwards to the typed Clone, so both paths return the
        /// same kind of copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Returns a <b>get</b> response message, setup for this message type, containing all of the same values as
        /// this message.
        /// </summary>
        /// <returns>A <b>get</b> response message.</returns>
        public GetPriorityVlanResponse ToGetResponse()
        {
            // Builds the reply a get query would return for a link configured with these settings;
            // the descriptor's request converter calls this.
            GetPriorityVlanResponse cmd = new GetPriorityVlanResponse();

            // Every request field has a matching property on the get response, so all seven carry
            // across, with the link copied through MacAddress.Clone.
            cmd.Link = this.Link.Clone();
            cmd.NetVid = this.NetVid;
            cmd.UpCos = this.UpCos;
            cmd.PriSelect = this.PriSelect;
            cmd.MinPri = this.MinPri;
            cmd.MaxPri = this.MaxPri;
            cmd.TransmitNonTos = this.TransmitNonTos;


            return cmd;
        }


        #endregion
    }

    /// <summary>
    /// Set the priority VLAN configuration, overriding all other VLAN classification settings
    /// </summary>
    public sealed class SetPriorityVlanResponse : PackableBase, IMessageResponse, IEquatable<SetPriorityVlanResponse>
    {
        /// <summary>
        /// The response holds only the link, which lets SendResult match the reply to its request.
        /// </summary>
        private MacAddress link;


        /// <summary>
        /// Default ctor
        /// </summary>
        public SetPriorityVlanResponse()
        {
            // Starts with a MacAddress object so Link is never null before Unpack fills it.
            this.link = new MacAddress();
        }

        #region PROPERTIES


        /// <summary>
        /// Link ID
        /// </summary>
        public MacAddress Link
        {
            get { return this.link; }
            set
            {
                // Keeps Link non-null for Pack, Equals, Clone, ToGetRequest and the SendResult
                // comparison.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.link = value;
            }
        }

        /// <summary>
        /// Same message ID as the request, so both directions of this exchange share one CommandID.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)CommandID.SetPriorityVlan; } }

        #endregion

        #region IEQUATABLE

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
        public bool Equals(SetPriorityVlanResponse other)
        {
            // A null argument compares unequal instead of throwing.
            if (other == null)
            {
                return false;
            }

            // The link is the only state, so two responses are equal exactly when their links are
            // equal.
            return this.Link.Equals(other.Link);
        }

        #endregion

        #region BYTE PACKING

        /// <summary>
        /// Writes this message part to the supplied writer
        /// </summary>
        /// <param name="writer">==IN== Writer to use</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form of the response is just the link.
            this.Link.Pack(writer);
        }

        /// <summary>
        /// Reads this message part from the supplied reader
        /// </summary>
        /// <param name="reader">==IN== Reader to use</param>
        public override void Unpack(BinaryReader reader)
        {
            // Fills the existing MacAddress in place, matching Pack.
            this.Link.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes this message part takes up
        /// </summary>
        /// <returns>Number of bytes</returns>
        public int GetByteLength()
        {
            // Six bytes, the link alone, and must match what Pack writes.
            Int32 ret = 0;
            ret += 6; // this.Link
            return ret;
        }

        #endregion

        #region CLONE

        /// <summary>
        /// Creates a new <see cref="SetPriorityVlanResponse"/> object that is a copy of the current instance.
        /// </summary>
        public SetPriorityVlanResponse Clone()
        {
            // Copies the link through MacAddress.Clone; there is no other state to copy.
            SetPriorityVlanResponse msg = new SetPriorityVlanResponse();
            msg.Link = this.Link.Clone();
            return msg;
        }

        /// <summary>
        /// Explicit ICloneable member forwarding to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Returns a <b>get</b> request message, setup for this message type, containing all of the same values as
        /// this message.
        /// </summary>
        /// <returns>A <b>get</b> request message.</returns>
        public GetPriorityVlanRequest ToGetRequest()
        {
            // Builds the get request that would read back the configuration of this response's
            // link; the descriptor's response converter calls this.
            GetPriorityVlanRequest cmd = new GetPriorityVlanRequest();

            // Only the link is copied, because it is the only value this response carries.
            cmd.Link = this.Link.Clone();


            return cmd;
        }


        #endregion
    }

    /// <summary>
    /// Metadata the framework uses to find, label, convert and edit this message pair without
    /// referring to the concrete classes.
    /// </summary>
    internal sealed class SetPriorityVlanDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Request and response types are tied to one message ID so the framework can pair them.
        /// </summary>
        public override Type RequestType { get { return typeof(SetPriorityVlanRequest); } }

        public override Type ResponseType { get { return typeof(SetPriorityVlanResponse); } }

        /// <summary>
        /// Must equal the MessageID both message classes report.
        /// </summary>
        public override UInt16 MessageID { get { return (UInt16)CommandID.SetPriorityVlan; } }

        /// <summary>
        /// ShortName is compact and LongName is spaced for display; Description and Category supply
        /// the rest of the labelling.
        /// </summary>
        public override string ShortName { get { return "SetPriorityVlan"; } }

        public override string LongName { get { return "Set Priority VLAN"; } }

        public override string Description { get { return "Link Priority VLAN"; } }

        /// <summary>
        /// Places this message under the classification category.
        /// </summary>
        public override ICategory Category { get { return Categories.Classification; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // One converter turns a set request into a get response with the same values,
                // labelled for display and tagged with the GetPriorityVlan message ID.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetPriorityVlanRequest, GetPriorityVlanResponse>("To Get Priority VLAN Response", 
                        (UInt16)CommandID.GetPriorityVlan,  ToGetResponse), 
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // One converter turns a set response into a get request for the same link, also
                // tagged with the GetPriorityVlan ID.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetPriorityVlanResponse, GetPriorityVlanRequest>("To Get Priority VLAN Request", 
                        (UInt16)CommandID.GetPriorityVlan,  ToGetRequest), 
                };
            }
        }

        /// <summary>
        /// Static adapter so the converter receives a plain delegate; the work is done by the
        /// message's ToGetResponse.
        /// </summary>
        private static GetPriorityVlanResponse ToGetResponse(SetPriorityVlanRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Static adapter that forwards to the response's ToGetRequest.
        /// </summary>
        private static GetPriorityVlanRequest ToGetRequest(SetPriorityVlanResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Lists all seven fields in the same order as Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] 
                {
                    new LinkIDFieldDescriptor(), 
                    new NetVidResponseFieldDescriptor(), 
                    new UpCosResponseFieldDescriptor(), 
                    new PriSelectResponseFieldDescriptor(), 
                    new MinPriResponseFieldDescriptor(), 
                    new MaxPriResponseFieldDescriptor(), 
                    new TransmitNonTosResponseFieldDescriptor(), 
                };
        }

        /// <summary>
        /// The link is the only ID field, the same field SendResult compares between request and
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
                {
                    new LinkIDFieldDescriptor(), 
                };
        }

        /// <summary>
        /// The request carries every field, so this list matches GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
                {
                    new LinkIDFieldDescriptor(), 
                    new NetVidResponseFieldDescriptor(), 
                    new UpCosResponseFieldDescriptor(), 
                    new PriSelectResponseFieldDescriptor(), 
                    new MinPriResponseFieldDescriptor(), 
                    new MaxPriResponseFieldDescriptor(), 
                    new TransmitNonTosResponseFieldDescriptor(), 
                };
        }

        /// <summary>
        /// The response carries only the link.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
                {
                    new LinkIDFieldDescriptor(), 
                };
        }

        /// <summary>
        /// Serves all four priority VLAN message types, since get and set requests and responses
        /// each have a Link.
        /// </summary>
        private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Link"; } }

            public override string LongName { get { return "Link"; } }

            public override string Description { get { return "Link"; } }

            /// <summary>
            /// A null parent throws ArgumentNullException before any type test is made.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The type tests run in order and the first match wins; the four classes are
                // separate sealed types, so at most one test can match.
                if (parent is GetPriorityVlanRequest)
                {
                    return ((GetPriorityVlanRequest)parent).Link;
                }
                else if (parent is GetPriorityVlanResponse)
                {
                    return ((GetPriorityVlanResponse)parent).Link;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    return ((SetPriorityVlanRequest)parent).Link;
                }
                else if (parent is SetPriorityVlanResponse)
                {
                    return ((SetPriorityVlanResponse)parent).Link;
                }
                else
                {
                    // Any other object type throws, so passing the wrong message kind shows up at
                    // once instead of returning a default.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Sets the link on whichever of the four message types is passed in.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The value goes through each type's Link setter, so a null value throws
                // ArgumentNullException from there.
                if (parent is GetPriorityVlanRequest)
                {
                    ((GetPriorityVlanRequest)parent).Link = value;
                }
                else if (parent is GetPriorityVlanResponse)
                {
                    ((GetPriorityVlanResponse)parent).Link = value;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    ((SetPriorityVlanRequest)parent).Link = value;
                }
                else if (parent is SetPriorityVlanResponse)
                {
                    ((SetPriorityVlanResponse)parent).Link = value;
                }
                else
                {
                    // Same wrong-type rule as GetValue.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Only the get response and set request carry NetVid; a set response or get request
        /// reaches the else branch and throws.
        /// </summary>
        private class NetVidResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "NetVid"; } }

            public override string LongName { get { return "Net Vid"; } }

            public override string Description { get { return "Network VLAN ID"; } }

            /// <summary>
            /// Null parent throws ArgumentNullException; otherwise reads NetVid from one of the two
            /// types that carry it.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetPriorityVlanResponse)
                {
                    return ((GetPriorityVlanResponse)parent).NetVid;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    return ((SetPriorityVlanRequest)parent).NetVid;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes any UInt16 with no range check on the VLAN ID.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Same two-type dispatch as GetValue, so the readable and writable types always
                // agree.
                if (parent is GetPriorityVlanResponse)
                {
                    ((GetPriorityVlanResponse)parent).NetVid = value;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    ((SetPriorityVlanRequest)parent).NetVid = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Accessor for the upstream COS on the two message types that carry it.
        /// </summary>
        private class UpCosResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName { get { return "UpCos"; } }

            public override string LongName { get { return "Up Cos"; } }

            public override string Description { get { return "Upstream COS"; } }

            /// <summary>
            /// Null parent throws ArgumentNullException; any type other than the two listed throws
            /// ArgumentException.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetPriorityVlanResponse)
                {
                    return ((GetPriorityVlanResponse)parent).UpCos;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    return ((SetPriorityVlanRequest)parent).UpCos;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Accepts any byte value; nothing here limits the COS range.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetPriorityVlanResponse)
                {
                    ((GetPriorityVlanResponse)parent).UpCos = value;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    ((SetPriorityVlanRequest)parent).UpCos = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Accessor for PriSelect on the get response and set request.
        /// </summary>
        private class PriSelectResponseFieldDescriptor : FieldDescriptor<PriSelect>
        {
            public override string ShortName { get { return "PriSelect"; } }

            public override string LongName { get { return "Pri Select"; } }

            public override string Description { get { return "Priority select"; } }

            /// <summary>
            /// Null parent throws ArgumentNullException; the enum value is returned as stored,
            /// including a numeric value with no named member.
            /// </summary>
            public override PriSelect GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetPriorityVlanResponse)
                {
                    return ((GetPriorityVlanResponse)parent).PriSelect;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    return ((SetPriorityVlanRequest)parent).PriSelect;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Accepts any PriSelect value with no check that it is a defined member.
            /// </summary>
            public override void SetValue(object parent, PriSelect value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetPriorityVlanResponse)
                {
                    ((GetPriorityVlanResponse)parent).PriSelect = value;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    ((SetPriorityVlanRequest)parent).PriSelect = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Accessor for MinPri on the get response and set request.
        /// </summary>
        private class MinPriResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName { get { return "MinPri"; } }

            public override string LongName { get { return "Min Pri"; } }

            public override string Description { get { return "Min prin"; } }

            /// <summary>
            /// Null parent throws ArgumentNullException; other types throw ArgumentException.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetPriorityVlanResponse)
                {
                    return ((GetPriorityVlanResponse)parent).MinPri;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    return ((SetPriorityVlanRequest)parent).MinPri;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes MinPri alone; nothing here or in the property requires MinPri to be at most
            /// MaxPri, so any byte pair is accepted.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetPriorityVlanResponse)
                {
                    ((GetPriorityVlanResponse)parent).MinPri = value;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    ((SetPriorityVlanRequest)parent).MinPri = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Accessor for MaxPri on the get response and set request.
        /// </summary>
        private class MaxPriResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName { get { return "MaxPri"; } }

            public override string LongName { get { return "Max Pri"; } }

            public override string Description { get { return "Max pri"; } }

            /// <summary>
            /// Null parent throws ArgumentNullException; other types throw ArgumentException.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetPriorityVlanResponse)
                {
                    return ((GetPriorityVlanResponse)parent).MaxPri;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    return ((SetPriorityVlanRequest)parent).MaxPri;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes MaxPri with no check against MinPri.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetPriorityVlanResponse)
                {
                    ((GetPriorityVlanResponse)parent).MaxPri = value;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    ((SetPriorityVlanRequest)parent).MaxPri = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Accessor for the transmit flag on the get response and set request.
        /// </summary>
        private class TransmitNonTosResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override string ShortName { get { return "TransmitNonTos"; } }

            public override string LongName { get { return "Transmit Non Tos"; } }

            public override string Description { get { return "Transmit non TOS frames"; } }

            /// <summary>
            /// Null parent throws ArgumentNullException; other message types throw
            /// ArgumentException.
            /// </summary>
            public override Boolean GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetPriorityVlanResponse)
                {
                    return ((GetPriorityVlanResponse)parent).TransmitNonTos;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    return ((SetPriorityVlanRequest)parent).TransmitNonTos;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Sets the flag that Pack sends as a single byte, 1 or 0.
            /// </summary>
            public override void SetValue(object parent, Boolean value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Same two-type dispatch as GetValue, so a value set here is always readable back
                // through the same descriptor.
                if (parent is GetPriorityVlanResponse)
                {
                    ((GetPriorityVlanResponse)parent).TransmitNonTos = value;
                }
                else if (parent is SetPriorityVlanRequest)
                {
                    ((SetPriorityVlanRequest)parent).TransmitNonTos = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
