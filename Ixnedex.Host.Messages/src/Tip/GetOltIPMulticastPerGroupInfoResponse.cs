/*
 * Defines the GetOltIPMulticastPerGroupInfo response and its reflection descriptor. The response
 * stores its data (DomainId and the Entries list) in GetOltIPMulticastPerGroupInfoResponseBase,
 * and its Equals, Pack, Unpack and GetByteLength delegate straight to that base. It can also turn
 * itself into an Add or Delete request that carries the same domain and a cloned entry list. The
 * descriptor exposes those conversions, plus request-to-response conversions that call into the
 * request class, as MessageConverter entries. Its field descriptors give DomainId as the ID field
 * on both sides, a read-only EntriesCount, and the Entries list tied to that count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Glue code for invocation of GetOltIPMulticastPerGroupInfo.
    /// </summary>
    public class GetOltIPMulticastPerGroupInfoResponse : GetOltIPMulticastPerGroupInfoResponseBase,
        IMessageResponse,
        IEquatable<GetOltIPMulticastPerGroupInfoResponse>
    {
        /// <summary>
        /// All field initialisation happens in the base-class constructor.
        /// </summary>
        public GetOltIPMulticastPerGroupInfoResponse()
        {
        }

        /// <summary>
        /// Returns 0x153
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // 339 equals the descriptor's 338 + 1, so this response maps back to
            // GetOltIPMulticastPerGroupInfoDescriptor.
            get { return 339; }
        }


        /// <summary>
        /// Checks value equality for one instance to another.
        /// </summary>
        /// <param name="other">The instance to check against.</param>
        /// <returns>True if values are equal, false otherwise.</returns>
        public bool Equals(GetOltIPMulticastPerGroupInfoResponse other)
        {
            // A null argument returns false here, before base.Equals is reached.
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// Network order serialization.
        /// </summary>
        /// <param name="writer">Stream to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The whole wire layout comes from the base class. A new field added in this class
            // would need matching changes in Pack, Unpack and GetByteLength, or packed and
            // unpacked byte counts would disagree.
            base.Pack(writer);
        }

        /// <summary>
        /// Network order deserialization.
        /// </summary>
        /// <param name="reader">Stream to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Computes the runtime length of this packable type.
        /// </summary>
        /// <returns>Total length in bytes</returns>
        public override int GetByteLength()
        {
            // No bytes are added beyond the base length, because this class declares no fields of
            // its own.
            int length = base.GetByteLength();
            
            return length;
        }


        /// <summary>
        /// Makes a copy of this message part.
        /// </summary>
        /// <returns></returns>
        public GetOltIPMulticastPerGroupInfoResponse Clone()
        {
            // DomainId is a ushort and is copied by value. Entries goes through BoundedList.Clone
            // instead of being assigned, so the clone does not hold this instance's list
            // reference.
            var clone = new GetOltIPMulticastPerGroupInfoResponse();
            clone.DomainId = DomainId;
            clone.Entries = Entries.Clone();

            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// This lets entries read by a Get be sent back as an Add request for the same domain. The
        /// descriptor's ResponseConverters reach it through the static ToAddRequest wrapper.
        /// </summary>
        public AddOltIPMulticastPerGroupInfoRequest ToAddRequest()
        {
            var move = new AddOltIPMulticastPerGroupInfoRequest();
            move.DomainId = DomainId;
            move.Entries = Entries.Clone();
            return move;
        }

        /// <summary>
        /// This mirrors ToAddRequest, but the result is a Delete request, which the descriptor
        /// exposes through ToDeleteRequest.
        /// </summary>
        public DeleteOltIPMulticastPerGroupInfoRequest ToDeleteRequest()
        {
            var move = new DeleteOltIPMulticastPerGroupInfoRequest();
            move.DomainId = DomainId;
            move.Entries = Entries.Clone();
            return move;
        }

    }

    /// <summary>
    /// Reflection helper class.  All MessageDescriptor members are valid
    /// unless stated otherwise.
    /// </summary>
    internal class GetOltIPMulticastPerGroupInfoDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 338 + 1 evaluates to 339, matching MessageID on the response. The request and response
        /// types given here are the ones the converters and field descriptors below operate on.
        /// </summary>
        public GetOltIPMulticastPerGroupInfoDescriptor()
            : base(typeof(GetOltIPMulticastPerGroupInfoRequest), 
                   typeof(GetOltIPMulticastPerGroupInfoResponse), 
                   338 + 1, "GetOltIPMulticastPerGroupInfo",
                   "Get OLT IP Multicast Per Group Info", 
                   "Manage OLT IGMP info per-group", Categories.Igmp)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter pairs a source type, a target type, a label, a number and a
                // delegate. The numbers work out to 339 + 1 = 340 for Add and 340 + 1 = 341 for
                // Delete.
                return new IMessageConverter[]{
                    new MessageConverter<GetOltIPMulticastPerGroupInfoRequest, AddOltIPMulticastPerGroupInfoResponse>("Add OLT IP Multicast Per Group Info Response", 339 + 1, ToAddResponse),
                    new MessageConverter<GetOltIPMulticastPerGroupInfoRequest, DeleteOltIPMulticastPerGroupInfoResponse>("Delete OLT IP Multicast Per Group Info Response", 340 + 1, ToDeleteResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // These start from a response, so the DomainId and Entries read back from the OLT
                // become the payload of a new Add or Delete request.
                return new IMessageConverter[]{
                    new MessageConverter<GetOltIPMulticastPerGroupInfoResponse, AddOltIPMulticastPerGroupInfoRequest>("Add OLT IP Multicast Per Group Info Request", 339 + 1, ToAddRequest),
                    new MessageConverter<GetOltIPMulticastPerGroupInfoResponse, DeleteOltIPMulticastPerGroupInfoRequest>("Delete OLT IP Multicast Per Group Info Request", 340 + 1, ToDeleteRequest),
                };
            }
        }


        /// <summary>
        /// The four static wrappers adapt instance methods to the delegate form that
        /// MessageConverter takes; they add no logic of their own.
        /// </summary>
        private static AddOltIPMulticastPerGroupInfoResponse ToAddResponse(GetOltIPMulticastPerGroupInfoRequest source)
        {
            return source.ToAddResponse();
        }

        private static DeleteOltIPMulticastPerGroupInfoResponse ToDeleteResponse(GetOltIPMulticastPerGroupInfoRequest source)
        {
            return source.ToDeleteResponse();
        }

        private static AddOltIPMulticastPerGroupInfoRequest ToAddRequest(GetOltIPMulticastPerGroupInfoResponse source)
        {
            return source.ToAddRequest();
        }

        private static DeleteOltIPMulticastPerGroupInfoRequest ToDeleteRequest(GetOltIPMulticastPerGroupInfoResponse source)
        {
            return source.ToDeleteRequest();
        }


        /// <summary>
        /// The order is DomainId, then EntriesCount, then Entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor(),
                new GetOltIPMulticastPerGroupInfo_Response_EntriesCountFieldDescriptor(),
                new GetOltIPMulticastPerGroupInfo_Response_EntriesFieldDescriptor(),
            };
        }

        /// <summary>
        /// DomainId is the only field common to request and response, so it is the one used to
        /// match them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor(),
                new GetOltIPMulticastPerGroupInfo_Response_EntriesCountFieldDescriptor(),
                new GetOltIPMulticastPerGroupInfo_Response_EntriesFieldDescriptor(),
            };
        }

    }

    /// <summary>
    /// Typing against the Base classes lets this descriptor serve any parent derived from them,
    /// including this response class.
    /// </summary>
    internal class GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor:
        FieldDescriptor<ushort, GetOltIPMulticastPerGroupInfoRequestBase, GetOltIPMulticastPerGroupInfoResponseBase>
    {
        public GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor()
            : base("DomainId", "Domain ID", "User-specified domain ID")
        {
        }

        public override ushort GetValue(GetOltIPMulticastPerGroupInfoRequestBase parent)
        {
            return parent.DomainId;
        }
        public override void SetValue(GetOltIPMulticastPerGroupInfoRequestBase parent, ushort value)
        {
            parent.DomainId = value;
        }

        public override ushort GetValue(GetOltIPMulticastPerGroupInfoResponseBase parent)
        {
            return parent.DomainId;
        }
        public override void SetValue(GetOltIPMulticastPerGroupInfoResponseBase parent, ushort value)
        {
            parent.DomainId = value;
        }

    }

    internal class GetOltIPMulticastPerGroupInfo_Response_EntriesCountFieldDescriptor:
        FieldDescriptor<ushort, GetOltIPMulticastPerGroupInfoResponseBase>
    {
        public GetOltIPMulticastPerGroupInfo_Response_EntriesCountFieldDescriptor()
            : base("EntriesCount", "Entries Count", "Number of elements in Entries")
        {
        }

        /// <summary>
        /// Returning false marks the count as derived from Entries.Count; accordingly, no SetValue
        /// override exists.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override ushort GetValue(GetOltIPMulticastPerGroupInfoResponseBase parent)
        {
            return parent.EntriesCount;
        }
    }

    internal class GetOltIPMulticastPerGroupInfo_Response_EntriesFieldDescriptor:
        FieldDescriptor<BoundedList<Structures.OltIgmpPerGroupEntry>, GetOltIPMulticastPerGroupInfoResponseBase>
    {
        public GetOltIPMulticastPerGroupInfo_Response_EntriesFieldDescriptor()
            : base("Entries", "Entries", "Per-group entries")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Passing the EntriesCount descriptor links the list to the field that reports its
            // length; the other three arguments are left null.
            return new ListFieldInfo<Structures.OltIgmpPerGroupEntry>(null, null, new GetOltIPMulticastPerGroupInfo_Response_EntriesCountFieldDescriptor(), null);
        }

        public override BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltIgmpPerGroupEntry> GetValue(GetOltIPMulticastPerGroupInfoResponseBase parent)
        {
            return parent.Entries;
        }
        public override void SetValue(GetOltIPMulticastPerGroupInfoResponseBase parent, BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltIgmpPerGroupEntry> value)
        {
            parent.Entries = value;
        }

    }
}
