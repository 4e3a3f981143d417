using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip 
{
    /// <summary>
    /// This is the GetTelbezoMulticastVlan command.
    /// </summary>
    public sealed class GetTelbezoMulticastVlanRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoMulticastVlanRequest>
    {
        /// <summary>
        /// Never null: the constructor creates a default label and the setter rejects null.
        /// </summary>
        TelbezoOnuPortLabel targetPort;

        /// <summary>
        /// Construct a new request.
        /// </summary>
        public GetTelbezoMulticastVlanRequest()
        {
            targetPort = new TelbezoOnuPortLabel();
        }

        /// <summary>
        /// Construct a new request with the specified values.
        /// </summary>
        public GetTelbezoMulticastVlanRequest(TelbezoOnuPortLabel targetPort)
            : this()
        {
            TargetPort = targetPort;
        }

        /// <summary>
        /// Get/set value of the TargetPort field.
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                targetPort = value;
            }
        }

        /// <summary>
        /// Must stay 276, the same ID as the response and the descriptor, so the two halves of the
        /// exchange pair up.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 276; }
        }

        /// <summary>
        /// Send this message and receive the result.
        /// </summary>
        /// <param name="olt">OLT to send in.</param>
        /// <returns>The response, if any.</returns>
        public GetTelbezoMulticastVlanRequest.SendResult Send(OltCommunication olt)
        {
            // A new empty response is handed in to be filled; SendResult then checks that the
            // echoed TargetPort matches the request.
            return new SendResult(olt.Send(this, new GetTelbezoMulticastVlanResponse()));
        }

        /// <summary>
        /// Send this message and receive the result.
        /// </summary>
        /// <param name="olt">OLT to send in.</param>
        /// <param name="timeout">Timeout to wait.</param>
        /// <returns>The response, if any.</returns>
        public GetTelbezoMulticastVlanRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoMulticastVlanResponse(), timeout));
        }

        /// <summary>
        /// Send this message and receive the result.
        /// </summary>
        /// <param name="timeoutMs">Timeout in milliseconds.</param>
        /// <param name="olt">OLT to send in.</param>
        /// <returns>The response, if any.</returns>
        public GetTelbezoMulticastVlanRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoMulticastVlanResponse(), timeoutMs));
        }

        /// <summary>
        /// Returns true if this message is equal to the given one.
        /// </summary>
        /// <param name="other">An message to check equality on.</param>
        /// <returns>True if the messages are equal, or false if not.</returns>
        public bool Equals(GetTelbezoMulticastVlanRequest other)
        {
            // Equality compares only TargetPort, the single field of this request.
            if (other == null) return false;
            return
                TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// Write this message.
        /// </summary>
        /// <param name="writer">The writer to use.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request body on the wire is just the packed TargetPort, so GetByteLength equals
            // the label's own length.
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Read this message.
        /// </summary>
        /// <param name="reader">The reader to use.</param>
        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes this message requires to be represented.
        /// </summary>
        /// <returns>The size of the byte representation.</returns>
        public int GetByteLength()
        {
            int ret = 0;
            ret += TargetPort.GetByteLength();
            return ret;
        }

        /// <summary>
        /// Create a copy of this message.
        /// </summary>
        /// <returns>A deep copy of this item.</returns>
        public GetTelbezoMulticastVlanRequest Clone()
        {
            var ret = new GetTelbezoMulticastVlanRequest();
            // The label is cloned so that the copy and the original never share a mutable
            // TargetPort.
            ret.TargetPort = TargetPort.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Returns the response type that is linked to this request.
        /// </summary>
        public AddTelbezoMulticastVlanResponse ToAddResponse()
        {
            // Only TargetPort carries over, since the Add response has no VLAN list to fill.
            var ret = new AddTelbezoMulticastVlanResponse();
            ret.TargetPort = TargetPort.Clone();
            return ret;
        }

        /// <summary>
        /// Returns the response type that is linked to this request.
        /// </summary>
        public DeleteTelbezoMulticastVlanResponse ToDeleteResponse()
        {
            var ret = new DeleteTelbezoMulticastVlanResponse();
            ret.TargetPort = TargetPort.Clone();
            return ret;
        }

        #region public class SendResult
        /// <summary>
        /// Provides typesafe accessors for the SendMessageResponse.
        /// </summary>       
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // TargetPort is the ID field; when the exchange succeeds but the reply names a
                // different port, construction throws rather than return a reply for another port.
                // A failed send skips this check.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                        Request.TargetPort,
                        Response.TargetPort));
                }
            }

            /// <summary>
            /// Get the request that was sent.
            /// </summary>
            public new GetTelbezoMulticastVlanRequest Request
            {
                // The cast goes through object because the base property is not typed as this
                // request.
                get { return (GetTelbezoMulticastVlanRequest)(object)base.Request; }
            }

            /// <summary>
            /// Get the response that was received, if any.
            /// </summary>
            public new GetTelbezoMulticastVlanResponse Response
            {
                get { return (GetTelbezoMulticastVlanResponse)(object)base.Response; }
            }
        }
        #endregion
    }

    /// <summary>
    /// This is the GetTelbezoMulticastVlan command.
    /// </summary>
    public sealed class GetTelbezoMulticastVlanResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoMulticastVlanResponse>
    {
        TelbezoOnuPortLabel targetPort;
		/// <summary>
		/// Never null, and its MinimumEntries and MaximumEntries are fixed by the constructor,
		/// because the setter only accepts lists with the same bounds.
		/// </summary>
		BoundedList<VlanTag> vlanTags;
 
        /// <summary>
        /// Construct a new response.
        /// </summary>
        public GetTelbezoMulticastVlanResponse()
        {
            targetPort = new TelbezoOnuPortLabel();
			vlanTags = new BoundedList<VlanTag>();
        }

        /// <summary>
        /// Get/set value of the TargetPort field.
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                targetPort = value;
            }
        }
		
        /// <summary>
        /// Get/set value of the VlanTags field.
        /// </summary>
        public BoundedList<VlanTag> VlanTags
        {
            get
            {
                return vlanTags;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                // Replacement lists must keep the bounds of the current one, so a Clone of another
                // message's list is accepted but a list with other limits is not.
                if (value.MinimumEntries != vlanTags.MinimumEntries || value.MaximumEntries != vlanTags.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                vlanTags = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 276; }
        }

        /// <summary>
        /// Returns true if this message is equal to the given one.
        /// </summary>
        /// <param name="other">An message to check equality on.</param>
        /// <returns>True if the messages are equal, or false if not.</returns>
        public bool Equals(GetTelbezoMulticastVlanResponse other)
        {
            if (other == null) return false;
            return
                TargetPort.Equals(other.TargetPort) && 
                VlanTags.EntriesEqual (other.VlanTags);
        }

        /// <summary>
        /// Write this message.
        /// </summary>
        /// <param name="writer">The writer to use.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            // No count is written before the tags; Unpack finds where the list ends by reaching
            // the end of the stream.
            for (int i = 0; i < VlanTags.Count; i++)
            {
                VlanTags[i].Pack(writer);
            }
        }

        /// <summary>
        /// Read this message.
        /// </summary>
        /// <param name="reader">The reader to use.</param>
        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
            // Clear first so that unpacking into a reused object does not append to old entries.
            VlanTags.Clear();
            // Every byte after the port label is read as tags, so the stream must hold exactly
            // this message. Trailing bytes would be taken as extra tags, and a partial tag leaves
            // the outcome to VlanTag.Unpack.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                VlanTag item = new VlanTag();
                item.Unpack(reader);
                VlanTags.Add(item);
            }
        }

        /// <summary>
        /// Gets the number of bytes this message requires to be represented.
        /// </summary>
        /// <returns>The size of the byte representation.</returns>
        public int GetByteLength()
        {
            int ret = 0;
            ret += TargetPort.GetByteLength();
            // Each VlanTag is counted as 2 bytes, so a port label plus 3 tags comes to the label's
            // length plus 6. This must agree with the size VlanTag.Pack writes.
            ret += 2 * VlanTags.Count;
            return ret;
        }

        /// <summary>
        /// Create a copy of this message.
        /// </summary>
        /// <returns>A deep copy of this item.</returns>
        public GetTelbezoMulticastVlanResponse Clone()
        {
            var ret = new GetTelbezoMulticastVlanResponse();
            ret.TargetPort = TargetPort.Clone();
            ret.VlanTags = VlanTags.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Returns the request type that is linked to this response.
        /// </summary>
        public AddTelbezoMulticastVlanRequest ToAddRequest()
        {
            // The list read from the ONU can be sent straight back as an Add or Delete request.
            // The list is cloned so the two messages do not share entries.
            var ret = new AddTelbezoMulticastVlanRequest();
            ret.TargetPort = TargetPort.Clone();
            ret.VlanTags = VlanTags.Clone();
            return ret;
        }

        /// <summary>
        /// Returns the request type that is linked to this response.
        /// </summary>
        public DeleteTelbezoMulticastVlanRequest ToDeleteRequest()
        {
            var ret = new DeleteTelbezoMulticastVlanRequest();
            ret.TargetPort = TargetPort.Clone();
            ret.VlanTags = VlanTags.Clone();
            return ret;
        }

    }

    /// <summary>
    /// Describes the GetTelbezoMulticastVlan message.
    /// </summary>
    internal sealed class GetTelbezoMulticastVlanDescriptor : MessageDescriptor
    {
        public GetTelbezoMulticastVlanDescriptor()
        {
        }

        public override Type RequestType
        {
            get { return typeof(GetTelbezoMulticastVlanRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetTelbezoMulticastVlanResponse); }
        }

        public override ushort MessageID
        {
            get { return 276; }
        }

        public override string ShortName
        {
            get { return "GetTelbezoMulticastVlan"; }
        }

        public override string LongName
        {
            get { return "TELBEZO Get Multicast VLAN"; }
        }

        public override string Description
        {
            get { return "Manage multicast VLANs on an ONU port";  }
        }

        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        /// <summary>
        /// Converter IDs 277 and 278 are the message IDs of the Add and Delete messages being
        /// produced.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetTelbezoMulticastVlanRequest, AddTelbezoMulticastVlanResponse>(
                        "To TELBEZO Add Multicast VLAN Response", 277,
                        ToAddResponse),
                    new MessageConverter<GetTelbezoMulticastVlanRequest, DeleteTelbezoMulticastVlanResponse>(
                        "To TELBEZO Delete Multicast VLAN Response", 278,
                        ToDeleteResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetTelbezoMulticastVlanResponse, AddTelbezoMulticastVlanRequest>(
                        "To TELBEZO Add Multicast VLAN Request", 277,
                        ToAddRequest),
                    new MessageConverter<GetTelbezoMulticastVlanResponse, DeleteTelbezoMulticastVlanRequest>(
                        "To TELBEZO Delete Multicast VLAN Request", 278,
                        ToDeleteRequest),
                };
            }
        }

        private static AddTelbezoMulticastVlanResponse ToAddResponse(GetTelbezoMulticastVlanRequest source)
        {
            return source.ToAddResponse();
        }

        private static DeleteTelbezoMulticastVlanResponse ToDeleteResponse(GetTelbezoMulticastVlanRequest source)
        {
            return source.ToDeleteResponse();
        }

        private static AddTelbezoMulticastVlanRequest ToAddRequest(GetTelbezoMulticastVlanResponse source)
        {
            return source.ToAddRequest();
        }

        private static DeleteTelbezoMulticastVlanRequest ToDeleteRequest(GetTelbezoMulticastVlanResponse source)
        {
            return source.ToDeleteRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
                new VlanTagsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetPort is the only ID field, which matches the check SendResult makes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries only the port; the VLAN list appears in the response and in the Add
        /// and Delete requests.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
                new VlanTagsResponseFieldDescriptor(),
            };
        }

        private class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
        {
            public override string ShortName
            {
                get { return "TargetPort"; }
            }

            public override string LongName
            {
                get { return "Target Port"; }
            }

            public override string Description
            {
                get { return "Target ONU port"; }
            }

            /// <summary>
            /// TargetPort is shared by the Get, Add and Delete requests and responses, so any of
            /// the six message types is accepted here; a null parent or any other type throws.
            /// </summary>
            public override TelbezoOnuPortLabel GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetTelbezoMulticastVlanRequest)
                    return ((GetTelbezoMulticastVlanRequest)parent).TargetPort;
                if (parent is GetTelbezoMulticastVlanResponse)
                    return ((GetTelbezoMulticastVlanResponse)parent).TargetPort;
                if (parent is AddTelbezoMulticastVlanRequest)
                    return ((AddTelbezoMulticastVlanRequest)parent).TargetPort;
                if (parent is AddTelbezoMulticastVlanResponse)
                    return ((AddTelbezoMulticastVlanResponse)parent).TargetPort;
                if (parent is DeleteTelbezoMulticastVlanRequest)
                    return ((DeleteTelbezoMulticastVlanRequest)parent).TargetPort;
                if (parent is DeleteTelbezoMulticastVlanResponse)
                    return ((DeleteTelbezoMulticastVlanResponse)parent).TargetPort;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, TelbezoOnuPortLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetTelbezoMulticastVlanRequest)
                    ((GetTelbezoMulticastVlanRequest)parent).TargetPort = value;
                else if (parent is GetTelbezoMulticastVlanResponse)
                    ((GetTelbezoMulticastVlanResponse)parent).TargetPort = value;
                else if (parent is AddTelbezoMulticastVlanRequest)
                    ((AddTelbezoMulticastVlanRequest)parent).TargetPort = value;
                else if (parent is AddTelbezoMulticastVlanResponse)
                    ((AddTelbezoMulticastVlanResponse)parent).TargetPort = value;
                else if (parent is DeleteTelbezoMulticastVlanRequest)
                    ((DeleteTelbezoMulticastVlanRequest)parent).TargetPort = value;
                else if (parent is DeleteTelbezoMulticastVlanResponse)
                    ((DeleteTelbezoMulticastVlanResponse)parent).TargetPort = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class VlanTagsResponseFieldDescriptor : FieldDescriptor<BoundedList<VlanTag>>
        {
            public override string ShortName
            {
                get { return "VlanTags"; }
            }

            public override string LongName
            {
                get { return "Vlan Tags"; }
            }

            public override string Description
            {
                get { return @"Multicast VLAN tags";  }
            }

            /// <summary>
            /// All four arguments are null, so this field passes on no list details.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<VlanTag>(
                    null, null, null, null);
            }

            /// <summary>
            /// VlanTags exists only on the Get response and on the Add and Delete requests;
            /// requests and responses without a list throw ArgumentException.
            /// </summary>
            public override BoundedList<VlanTag> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetTelbezoMulticastVlanResponse)
                    return ((GetTelbezoMulticastVlanResponse)parent).VlanTags;
                if (parent is AddTelbezoMulticastVlanRequest)
                    return ((AddTelbezoMulticastVlanRequest)parent).VlanTags;
                if (parent is DeleteTelbezoMulticastVlanRequest)
                    return ((DeleteTelbezoMulticastVlanRequest)parent).VlanTags;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigning through the property keeps the null check and the bounds check on each
            /// message.
            /// </summary>
            public override void SetValue(object parent, BoundedList<VlanTag> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetTelbezoMulticastVlanResponse)
                    ((GetTelbezoMulticastVlanResponse)parent).VlanTags = value;
                else if (parent is AddTelbezoMulticastVlanRequest)
                    ((AddTelbezoMulticastVlanRequest)parent).VlanTags = value;
                else if (parent is DeleteTelbezoMulticastVlanRequest)
                    ((DeleteTelbezoMulticastVlanRequest)parent).VlanTags = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
