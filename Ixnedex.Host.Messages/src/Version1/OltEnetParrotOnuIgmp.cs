using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Access;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;



namespace Ixnedex.Host.Messages.Version1
{

    /// <summary>
    /// The GetIgmpGroupStatusPerVlanExtension2 request.
    /// </summary>
    public class GetIgmpGroupStatusPerVlanExtension2Request : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetIgmpGroupStatusPerVlanExtension2Request>
    {
        /// <summary>
        /// The target port.
        /// </summary>
        private TaggedLabel port;

        /// <summary>
        /// The target VLAN tag
        /// </summary>
        private VlanTag vlan;

        /// <summary>
        /// Create a new GetIgmpGroupStatusPerVlanExtension2 request object with default values.
        /// </summary>
        public GetIgmpGroupStatusPerVlanExtension2Request()
            : base()
        {
            // The port starts as the empty label and the VLAN as a default tag, so a request sent
            // before they are set goes out with those values.
            this.port = TaggedLabel.Empty;
            this.vlan = new VlanTag();
        }

        /// <summary>
        /// Create a new GetIgmpGroupStatusPerVlanExtension2 request object with the provided values.
        /// </summary>
        /// <param name="port">The target port.</param>
        /// <param name="vlan">The target VLAN tag</param>
        public GetIgmpGroupStatusPerVlanExtension2Request(TaggedLabel port, VlanTag vlan)
            : this()
        {
            Port = port;
            Vlan = vlan;
        }

        /// <summary>
        /// The target port.
        /// </summary>
        public TaggedLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                // Unlike Vlan, Port has no null check, so its type is expected to be a value that
                // casts to a byte.
                if (value == this.Port) return;

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// The target VLAN tag
        /// </summary>
        public VlanTag Vlan
        {
            get
            {
                return vlan;
            }
            set
            {
                if (value == this.Vlan) return;
                if (value == null) throw new ArgumentNullException();
                vlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlan"));
            }
        }

        #region IMessagePart interface

        /// <summary>
        /// The request and response share message ID 217; the descriptor registers the pair under
        /// the same number.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 217; } }

        #endregion IMessagePart interface

        #region MessageRequestBase interface

        /// <summary>
        /// Try to send this request to the olt using the provided communication connection.
        /// </summary>
        /// <param name="olt">The connection to use for sending this request.</param>
        public GetIgmpGroupStatusPerVlanExtension2Request.SendResult TrySend(OltCommunication olt)
        {
            // The response object is created here so the connection can unpack the reply into the
            // right type. A null connection throws here rather than returning a failed result.
            return new GetIgmpGroupStatusPerVlanExtension2Request.SendResult(olt.Send(this, new GetIgmpGroupStatusPerVlanExtension2Response()));
        }

        /// <summary>
        /// Attempt to send this request to the olt using the provided communication connection
        /// and throw an exception if any error occurs.
        /// </summary>
        /// <exception cref="System.IO.TimeoutException">No response was received from the olt.</exception>
        /// <exception cref="System.IO.IOException">There was a communication failure with the olt.</exception>
        public GetIgmpGroupStatusPerVlanExtension2Request.SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only in throwing on a failed result, so both report an ID
            // mismatch through the result's constructor.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Try to send this request to the olt using the provided communication connection.
        /// </summary>
        /// <param name="olt">The connection to use for sending this request.</param>
        /// <param name="timeout">The total amount of time after which the request will timeout.</param>
        public GetIgmpGroupStatusPerVlanExtension2Request.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetIgmpGroupStatusPerVlanExtension2Request.SendResult(olt.Send(this, new GetIgmpGroupStatusPerVlanExtension2Response(), timeout));
        }

        /// <summary>
        /// Attempt to send this request to the olt using the provided communication connection
        /// and throw an exception if any error occurs.
        /// </summary>
        /// <param name="timeout">The total amount of time after which the request will timeout.</param>
        /// <exception cref="System.IO.TimeoutException">No response was received from the olt.</exception>
        /// <exception cref="System.IO.IOException">There was a communication failure with the olt.</exception>
        public GetIgmpGroupStatusPerVlanExtension2Request.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Try to send this request to the olt using the provided communication connection.
        /// </summary>
        /// <param name="olt">The connection to use for sending this request.</param>
        /// <param name="timeoutMs">The total amount of time (in milliseconds) after which the request will timeout.</param>
        public GetIgmpGroupStatusPerVlanExtension2Request.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetIgmpGroupStatusPerVlanExtension2Request.SendResult(olt.Send(this, new GetIgmpGroupStatusPerVlanExtension2Response(), timeoutMs));
        }

        /// <summary>
        /// Attempt to send this request to the olt using the provided communication connection
        /// and throw an exception if any error occurs.
        /// </summary>
        /// <param name="timeoutMs">The total amount of time (in milliseconds) after which the request will timeout.</param>
        /// <exception cref="System.IO.TimeoutException">No response was received from the olt.</exception>
        /// <exception cref="System.IO.IOException">There was a communication failure with the olt.</exception>
        public GetIgmpGroupStatusPerVlanExtension2Request.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Describes the send result of this request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Create a new GetIgmpGroupStatusPerVlanExtension2 request result object.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs in the constructor, so a reply for a different port or VLAN
                // throws IDFieldMismatchException even from TrySend, and no result object comes
                // back.
                if (IsSuccess)
                {
                    if (!Request.Port.Equals(Response.Port))
                        throw new IDFieldMismatchException("ID field mismatch! Port value was " + Request.Port + ", is now " + Response.Port);
                    if (!Request.Vlan.Equals(Response.Vlan))
                        throw new IDFieldMismatchException("ID field mismatch! Vlan value was " + Request.Vlan + ", is now " + Response.Vlan);
                }
            }

            /// <summary>
            /// The request content of this message sending.
            /// </summary>
            public new GetIgmpGroupStatusPerVlanExtension2Request Request { get { return (GetIgmpGroupStatusPerVlanExtension2Request)base.Request; } }

            /// <summary>
            /// The response content of this message sending.
            /// </summary>
            public new GetIgmpGroupStatusPerVlanExtension2Response Response { get { return (GetIgmpGroupStatusPerVlanExtension2Response)base.Response; } }
        }
        #endregion MessageRequestBase interface

        #region PackableBase interface

        /// <summary>
        /// Writes the contents of this object to a binary encoded stream.
        /// </summary>
        /// <param name="writer">The stream to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The port goes on the wire as a single byte, followed by the VLAN tag. This order
            // must match Unpack and the response layout.
            writer.Write((byte)this.Port);
            Vlan.Pack(writer);
        }

        /// <summary>
        /// Reads data from a binary stream and places the data in 
        /// the properties of this class.
        /// </summary>
        /// <param name="reader">The stream to read from.</param>
        /// <exception cref="MessageUnpackException">The data in the stream was malformed in some way.</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Any byte is cast to the label without range checking, so unknown port values are
            // kept as they are.
            try { this.Port = (TaggedLabel)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Port"); }

            try { Vlan.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Vlan"); }

        }
        #endregion PackableBase interface

        #region ByteLengthBase interface
        /// <summary>
        /// 1 byte for the port plus 2 for the VLAN tag, 3 in all; this assumes the tag packs to
        /// exactly 2 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 1;
            length += 2;
            return length;
        }
        #endregion ByteLengthBase interface

        #region CloneableObject interface
        /// <summary>
        /// Create a new object that has the same values as this object.
        /// </summary>
        public GetIgmpGroupStatusPerVlanExtension2Request Clone()
        {
            var other = new GetIgmpGroupStatusPerVlanExtension2Request();
            other.Port = this.Port;
            other.Vlan = Vlan.Clone();
            return other;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion CloneableObject interface


        /// <summary>
        /// Test this object's values for equality to the values of another object.
        /// </summary>
        public bool Equals(GetIgmpGroupStatusPerVlanExtension2Request other)
        {
            if (other == null) return false;
            return Port.Equals(other.Port)
                && Vlan.Equals(other.Vlan);
        }
    }

    /// <summary>
    /// The response to the GetIgmpGroupStatusPerVlanExtension2 request.
    /// </summary>
    public class GetIgmpGroupStatusPerVlanExtension2Response : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetIgmpGroupStatusPerVlanExtension2Response>
    {
        /// <summary>
        /// The target port.
        /// </summary>
        private TaggedLabel port;

        /// <summary>
        /// The target VLAN tag
        /// </summary>
        private VlanTag vlan;

        /// <summary>
        /// The IGMP groups for that VLAN (status managment for this VLAN is distributed on ports) 
        /// An ONU group is inactive when OltFifo is INVALID_FIFO.  
        /// An OLT group is inactive when OltFifo is INVALID_FIFO and OltDownFifo is INVALID_FIFO.  
        /// A group can be inactive when creation failed because of lack of resources.
        /// </summary>
        private BoundedList<OltIgmpGroupFifoState> groups;

        /// <summary>
        /// Create a new GetIgmpGroupStatusPerVlanExtension2 response object with default values.
        /// </summary>
        public GetIgmpGroupStatusPerVlanExtension2Response()
            : base()
        {
            this.port = TaggedLabel.Empty;
            this.vlan = new VlanTag();
            // Groups are created with the list's default bounds; a list assigned later must have
            // the same bounds or the setter throws.
            this.groups = new BoundedList<OltIgmpGroupFifoState>();
        }
        /// <summary>
        /// The target port.
        /// </summary>
        public TaggedLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                if (value == this.Port) return;

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// The target VLAN tag
        /// </summary>
        public VlanTag Vlan
        {
            get
            {
                return vlan;
            }
            set
            {
                if (value == this.Vlan) return;
                if (value == null) throw new ArgumentNullException();
                vlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlan"));
            }
        }

        /// <summary>
        /// The IGMP groups for that VLAN (status managment for this VLAN is distributed on ports) 
        /// An ONU group is inactive when OltFifo is INVALID_FIFO.  
        /// An OLT group is inactive when OltFifo is INVALID_FIFO and OltDownFifo is INVALID_FIFO.  
        /// A group can be inactive when creation failed because of lack of resources.
        /// </summary>
        public BoundedList<OltIgmpGroupFifoState> Groups
        {
            get
            {
                return groups;
            }
            set
            {
                if (value == Groups) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }

        #region IMessagePart interface

        ushort IMessagePart.MessageID { get { return 217; } }

        #endregion IMessagePart interface

        #region PackableBase interface

        /// <summary>
        /// Test this object's values for equality to the values of another object.
        /// </summary>
        public bool Equals(GetIgmpGroupStatusPerVlanExtension2Response other)
        {
            if (other == null) return false;
            return Port.Equals(other.Port)
                && Vlan.Equals(other.Vlan)
                && Groups.EntriesEqual(other.Groups);
        }

        /// <summary>
        /// Writes the contents of this object to a binary encoded stream.
        /// </summary>
        /// <param name="writer">The stream to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Port);
            Vlan.Pack(writer);
            // No group count is written; the reader takes every byte left in the stream as groups,
            // so nothing may follow this list in a message.
            for (int i = 0; i < this.Groups.Count; i++)
            {
                this.Groups[i].Pack(writer);
            }

        }

        /// <summary>
        /// Reads data from a binary stream and places the data in 
        /// the properties of this class.
        /// </summary>
        /// <param name="reader">The stream to read from.</param>
        /// <exception cref="MessageUnpackException">The data in the stream was malformed in some way.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try { this.Port = (TaggedLabel)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Port"); }

            try { Vlan.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Vlan"); }

            try
            {
                Groups.Clear();
                // Reading stops at the end of the stream, so this needs a seekable stream that
                // holds only this message. Trailing bytes too short for a full group raise an
                // unpack error, and an empty remainder gives an empty list.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    OltIgmpGroupFifoState element = new OltIgmpGroupFifoState();
                    element.Unpack(reader);
                    Groups.Add(element);
                }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Groups", e.FailurePath); }

        }
        #endregion PackableBase interface

        #region ByteLengthBase interface
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 1;
            length += 2;
            // The total is 3 bytes of header plus each group's own length; with no groups it is 3.
            for (int i = 0; i < Groups.Count; i++) length += Groups[i].GetByteLength();
            return length;
        }
        #endregion ByteLengthBase interface

        #region CloneableObject interface
        /// <summary>
        /// Create a new object that has the same values as this object.
        /// </summary>
        public GetIgmpGroupStatusPerVlanExtension2Response Clone()
        {
            var other = new GetIgmpGroupStatusPerVlanExtension2Response();
            other.Port = this.Port;
            other.Vlan = Vlan.Clone();
            // The groups list is cloned so the copy does not share entries' storage with this
            // object.
            other.Groups = Groups.Clone();
            return other;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion CloneableObject interface
    }


    /// <summary>
    /// Registers ID 217 with its request and response types, name, description and category. Port
    /// and Vlan are listed as ID fields present in both messages, and Groups only in the response.
    /// </summary>
    internal class GetIgmpGroupStatusPerVlanExtension2Descriptor : MessageDescriptor
    {
        /// <summary>
        /// Create a new GetIgmpGroupStatusPerVlanExtension2 message description object.
        /// </summary>
        public GetIgmpGroupStatusPerVlanExtension2Descriptor()
            : base(typeof(GetIgmpGroupStatusPerVlanExtension2Request), typeof(GetIgmpGroupStatusPerVlanExtension2Response), (ushort)217, "GetIgmpGroupStatusPerVlanExtension2", "Get IGMP Group Status Per VLAN Extension 2", "OLT/ONU port IGMP groups by VLAN", Categories.Igmp)
        {
        }

        /// <summary>
        /// Both converter lists are empty, so this message needs no conversion.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            { var returned = new IMessageConverter[] {};return returned; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            { var returned = new IMessageConverter[] {};return returned; }
        }

        /// <summary>
        /// Get a list of descriptors of the fields of this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var returned = new IFieldDescriptor[3];
            returned[0] = new GetIgmpGroupStatusPerVlanExtension2_IDField_PortFieldDescriptor();
            returned[1] = new GetIgmpGroupStatusPerVlanExtension2_IDField_VlanFieldDescriptor();
            returned[2] = new GetIgmpGroupStatusPerVlanExtension2_Response_GroupsFieldDescriptor();
            return returned;
        }

        /// <summary>
        /// Get a list of descriptors of the fields of this message considered to be identification fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            var returned = new IFieldDescriptor[2];
            returned[0] = new GetIgmpGroupStatusPerVlanExtension2_IDField_PortFieldDescriptor();
            returned[1] = new GetIgmpGroupStatusPerVlanExtension2_IDField_VlanFieldDescriptor();
            return returned;
        }

        /// <summary>
        /// Get a list of descriptors of the fields in the request message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            var returned = new IFieldDescriptor[2];
            returned[0] = new GetIgmpGroupStatusPerVlanExtension2_IDField_PortFieldDescriptor();
            returned[1] = new GetIgmpGroupStatusPerVlanExtension2_IDField_VlanFieldDescriptor();
            return returned;
        }

        /// <summary>
        /// Get a list of descriptors of the fields in the response message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var returned = new IFieldDescriptor[3];
            returned[0] = new GetIgmpGroupStatusPerVlanExtension2_IDField_PortFieldDescriptor();
            returned[1] = new GetIgmpGroupStatusPerVlanExtension2_IDField_VlanFieldDescriptor();
            returned[2] = new GetIgmpGroupStatusPerVlanExtension2_Response_GroupsFieldDescriptor();
            return returned;
        }
    }

    #region Field descriptors
    /// <summary>
    /// Describes the Port field of the GetIgmpGroupStatusPerVlanExtension2 request message.
    /// </summary>
    internal class GetIgmpGroupStatusPerVlanExtension2_IDField_PortFieldDescriptor : FieldDescriptor<TaggedLabel, GetIgmpGroupStatusPerVlanExtension2Request, GetIgmpGroupStatusPerVlanExtension2Response>
    {
        public GetIgmpGroupStatusPerVlanExtension2_IDField_PortFieldDescriptor()
            : base("Port", "Port", "Target OLT or ONU port")
        {}

        public override TaggedLabel GetValue(GetIgmpGroupStatusPerVlanExtension2Request parent)
        {
            return parent.Port;
        }
        public override void SetValue(GetIgmpGroupStatusPerVlanExtension2Request parent, TaggedLabel value)
        {
            parent.Port = value;
        }
        public override TaggedLabel GetValue(GetIgmpGroupStatusPerVlanExtension2Response parent)
        {
            return parent.Port;
        }
        public override void SetValue(GetIgmpGroupStatusPerVlanExtension2Response parent, TaggedLabel value)
        {
            parent.Port = value;
        }

    }

    /// <summary>
    /// Describes the Vlan field of the GetIgmpGroupStatusPerVlanExtension2 request message.
    /// </summary>
    internal class GetIgmpGroupStatusPerVlanExtension2_IDField_VlanFieldDescriptor : FieldDescriptor<VlanTag, GetIgmpGroupStatusPerVlanExtension2Request, GetIgmpGroupStatusPerVlanExtension2Response>
    {
        public GetIgmpGroupStatusPerVlanExtension2_IDField_VlanFieldDescriptor()
            : base("Vlan", "Vlan", "Target VLAN tag")
        {}

        public override VlanTag GetValue(GetIgmpGroupStatusPerVlanExtension2Request parent)
        {
            return parent.Vlan;
        }
        public override void SetValue(GetIgmpGroupStatusPerVlanExtension2Request parent, VlanTag value)
        {
            parent.Vlan = value;
        }
        public override VlanTag GetValue(GetIgmpGroupStatusPerVlanExtension2Response parent)
        {
            return parent.Vlan;
        }
        public override void SetValue(GetIgmpGroupStatusPerVlanExtension2Response parent, VlanTag value)
        {
            parent.Vlan = value;
        }

    }

    /// <summary>
    /// Describes the Groups field of the GetIgmpGroupStatusPerVlanExtension2 response message.
    /// </summary>
    internal class GetIgmpGroupStatusPerVlanExtension2_Response_GroupsFieldDescriptor : FieldDescriptor<BoundedList<OltIgmpGroupFifoState>, GetIgmpGroupStatusPerVlanExtension2Response>
    {
        public GetIgmpGroupStatusPerVlanExtension2_Response_GroupsFieldDescriptor()
            : base("Groups", "Groups", "IGMP groups for that VLAN")
        {}

        /// <summary>
        /// Tells consumers the Groups field is a list of group states, so editors can handle it as
        /// a list rather than a single value.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<OltIgmpGroupFifoState>();
        }

        public override BoundedList<OltIgmpGroupFifoState> GetValue(GetIgmpGroupStatusPerVlanExtension2Response parent)
        {
            return parent.Groups;
        }
        public override void SetValue(GetIgmpGroupStatusPerVlanExtension2Response parent, BoundedList<OltIgmpGroupFifoState> value)
        {
            parent.Groups = value;
        }

    }
    #endregion Field descriptors
}
