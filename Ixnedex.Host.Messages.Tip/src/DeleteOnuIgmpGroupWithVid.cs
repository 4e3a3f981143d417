/*
 * Describes message 445 (delete ONU IGMP groups with VID) and defines the request and response
 * classes for message 446 (get ONU IGMP groups with VID). The descriptor supplies the message's
 * types, converters and field accessors. The converters link the delete messages with the add
 * messages (444) and the get messages (446), and the field descriptors read and write Onu,
 * GroupsCount and Groups on several message classes by testing the runtime type. The get request
 * serializes only its ONU address. The get response serializes the ONU, a count byte and then the
 * groups. Sending a get request wraps the reply in a SendResult, which rejects a successful reply
 * whose ONU differs from the request's ONU.
 */
#pragma warning disable 436 // Disable warnings about generated code using types from the existing code that should really be defined in a different .dll: Ixnedex.Host.Messages.Tip (DeleteOnuIgmpGroupWithVid.cs contains all generated code).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Metadata for message 445: it names the request and response classes, the IGMP category, the
    /// conversions to related messages and the fields a caller can inspect or edit on each side.
    /// </summary>
    internal sealed class DeleteOnuIgmpGroupWithVidDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(DeleteOnuIgmpGroupWithVidRequest); } }
        public override Type ResponseType { get { return typeof(DeleteOnuIgmpGroupWithVidResponse); } }
        public override ushort MessageID { get { return 445; } }
        public override String ShortName { get { return "DeleteOnuIgmpGroupWithVid"; } }
        public override String LongName { get { return "Delete ONU IGMP Group with VID"; } }
        public override String Description { get { return "Manage ONU IGMP groups"; } }
        public override ICategory Category { get { return Categories.Igmp; } }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter pairs a target type and its message ID with a delegate below. A
                // delete request becomes either an add request or a get response, since all three
                // hold an ONU and a group list according to the field descriptors in this class.
                return new IMessageConverter[] {
                            new MessageConverter<DeleteOnuIgmpGroupWithVidRequest, AddOnuIgmpGroupsWithVidRequest>("To Add ONU IGMP Groups with VID Request", 444, ToAddRequest),
                            new MessageConverter<DeleteOnuIgmpGroupWithVidRequest, GetOnuIgmpGroupWithVidResponse>("To Get ONU IGMP Group with VID Response", 446, ToGetResponse),
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A delete response holds only an ONU, so it maps to the add response and to the
                // get request, which also carry just the ONU.
                return new IMessageConverter[] {
                            new MessageConverter<DeleteOnuIgmpGroupWithVidResponse, AddOnuIgmpGroupsWithVidResponse>("To Add ONU IGMP Groups with VID Response", 444, ToAddResponse),
                            new MessageConverter<DeleteOnuIgmpGroupWithVidResponse, GetOnuIgmpGroupWithVidRequest>("To Get ONU IGMP Group with VID Request", 446, ToGetRequest),
                };
            }
        }
        /// <summary>
        /// Thin static wrappers give the converters delegates with the exact source and target
        /// types; the copying itself happens in the To... methods on the message classes.
        /// </summary>
        private static AddOnuIgmpGroupsWithVidRequest ToAddRequest(DeleteOnuIgmpGroupWithVidRequest source)
        {
            return source.ToAddRequest();
        }
        private static GetOnuIgmpGroupWithVidResponse ToGetResponse(DeleteOnuIgmpGroupWithVidRequest source)
        {
            return source.ToGetResponse();
        }
        private static AddOnuIgmpGroupsWithVidResponse ToAddResponse(DeleteOnuIgmpGroupWithVidResponse source)
        {
            return source.ToAddResponse();
        }
        private static GetOnuIgmpGroupWithVidRequest ToGetRequest(DeleteOnuIgmpGroupWithVidResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Every call builds fresh descriptor instances. The full field set is the ONU, the derived
        /// group count and the group list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
					new OnuIDFieldDescriptor(),
					new GroupsCountRequestFieldDescriptor(),
					new GroupsRequestFieldDescriptor(),
			};
        }
        /// <summary>
        /// Onu is the only identifying field, which matches the single check that SendResult
        /// performs on replies.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
					new OnuIDFieldDescriptor(),
			};
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
					new OnuIDFieldDescriptor(),
					new GroupsCountRequestFieldDescriptor(),
					new GroupsRequestFieldDescriptor(),
			};
        }
        /// <summary>
        /// The response side exposes only the ONU, so a delete response has no group data to show
        /// or edit.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
					new OnuIDFieldDescriptor(),
			};
        }
        /// <summary>
        /// One descriptor serves six message classes. GetValue and SetValue test the parent's
        /// runtime type in a fixed order and cast it to the first match. A null parent throws
        /// ArgumentNullException, and any unlisted type throws ArgumentException.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override String ShortName { get { return "Onu"; } }
            public override String LongName { get { return "ONU"; } }
            public override String Description { get { return "Target ONU"; } }

            public override MacAddress GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                else if ((parent != null) && (typeof(AddOnuIgmpGroupsWithVidRequest).IsAssignableFrom(parent.GetType()))) return ((AddOnuIgmpGroupsWithVidRequest)parent).Onu;
                else if ((parent != null) && (typeof(AddOnuIgmpGroupsWithVidResponse).IsAssignableFrom(parent.GetType()))) return ((AddOnuIgmpGroupsWithVidResponse)parent).Onu;
                else if ((parent != null) && (typeof(DeleteOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))) return ((DeleteOnuIgmpGroupWithVidRequest)parent).Onu;
                else if ((parent != null) && (typeof(DeleteOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))) return ((DeleteOnuIgmpGroupWithVidResponse)parent).Onu;
                else if ((parent != null) && (typeof(GetOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))) return ((GetOnuIgmpGroupWithVidRequest)parent).Onu;
                else if ((parent != null) && (typeof(GetOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))) return ((GetOnuIgmpGroupWithVidResponse)parent).Onu;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// The assignment goes through each class's Onu setter. For the get request and get
            /// response shown here, that setter throws ArgumentNullException when value is null.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                else if ((parent != null) && (typeof(AddOnuIgmpGroupsWithVidRequest).IsAssignableFrom(parent.GetType()))) ((AddOnuIgmpGroupsWithVidRequest)parent).Onu = value;
                else if ((parent != null) && (typeof(AddOnuIgmpGroupsWithVidResponse).IsAssignableFrom(parent.GetType()))) ((AddOnuIgmpGroupsWithVidResponse)parent).Onu = value;
                else if ((parent != null) && (typeof(DeleteOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))) ((DeleteOnuIgmpGroupWithVidRequest)parent).Onu = value;
                else if ((parent != null) && (typeof(DeleteOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))) ((DeleteOnuIgmpGroupWithVidResponse)parent).Onu = value;
                else if ((parent != null) && (typeof(GetOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))) ((GetOnuIgmpGroupWithVidRequest)parent).Onu = value;
                else if ((parent != null) && (typeof(GetOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))) ((GetOnuIgmpGroupWithVidResponse)parent).Onu = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// The count is read-only because it comes from the list's length (on the get response it
        /// is Groups.Count cast to Byte). Editing the list is the only way to change it, and only
        /// the three classes that carry groups are accepted.
        /// </summary>
        private class GroupsCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override String ShortName { get { return "GroupsCount"; } }
            public override String LongName { get { return "Groups Count"; } }
            public override String Description { get { return "Number of elements in Groups"; } }
            public override bool CanSetValue { get { return false; } }

            public override byte GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                else if ((parent != null) && (typeof(AddOnuIgmpGroupsWithVidRequest).IsAssignableFrom(parent.GetType()))) return ((AddOnuIgmpGroupsWithVidRequest)parent).GroupsCount;
                else if ((parent != null) && (typeof(DeleteOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))) return ((DeleteOnuIgmpGroupWithVidRequest)parent).GroupsCount;
                else if ((parent != null) && (typeof(GetOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))) return ((GetOnuIgmpGroupWithVidResponse)parent).GroupsCount;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class GroupsRequestFieldDescriptor : FieldDescriptor<BoundedList<OnuIgmpGroup>>
        {
            public override String ShortName { get { return "Groups"; } }
            public override String LongName { get { return "Groups"; } }
            public override String Description { get { return "IGMP group information"; } }

            /// <summary>
            /// Builds list metadata around a fresh instance of this same descriptor, so list-aware
            /// callers get a new object on each call.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OnuIgmpGroup>(null, null, new GroupsRequestFieldDescriptor(),(Object)null);
            }
            public override BoundedList<OnuIgmpGroup> GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                else if ((parent != null) && (typeof(AddOnuIgmpGroupsWithVidRequest).IsAssignableFrom(parent.GetType()))) return ((AddOnuIgmpGroupsWithVidRequest)parent).Groups;
                else if ((parent != null) && (typeof(DeleteOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))) return ((DeleteOnuIgmpGroupWithVidRequest)parent).Groups;
                else if ((parent != null) && (typeof(GetOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))) return ((GetOnuIgmpGroupWithVidResponse)parent).Groups;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// For the get response, assignment passes through the Groups setter. That setter
            /// rejects null and any list whose MinimumEntries or MaximumEntries differ from the
            /// current list's.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<OnuIgmpGroup> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                else if ((parent != null) && (typeof(AddOnuIgmpGroupsWithVidRequest).IsAssignableFrom(parent.GetType()))) ((AddOnuIgmpGroupsWithVidRequest)parent).Groups = value;
                else if ((parent != null) && (typeof(DeleteOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))) ((DeleteOnuIgmpGroupWithVidRequest)parent).Groups = value;
                else if ((parent != null) && (typeof(GetOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))) ((GetOnuIgmpGroupWithVidResponse)parent).Groups = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
namespace Ixnedex.Host.Messages.Tip
{
    using Ixnedex.Host.MessageFramework;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Utilities;

    /// <summary>
    /// The GetOnuIgmpGroup message takes an ONU and return IGMP groups and Groups counts programmed in the OLT for that ONU. <br></br><b>Source</b>: <br></br>• Host
    /// </summary>
    public sealed class GetOnuIgmpGroupWithVidRequest : PackableBase, IMessageRequest, IEquatable<GetOnuIgmpGroupWithVidRequest>
    {
        /// <summary>
        /// Starts as a new MacAddress in the constructor, and the setter refuses null, so Onu can
        /// be dereferenced without a null check.
        /// </summary>
        private MacAddress onu;
        public GetOnuIgmpGroupWithVidRequest()
        {
            onu = new MacAddress();
        }
        /// <summary>
        /// Chaining to this() creates the default address first; the setter then validates and
        /// replaces it with the caller's instance, which is stored, not copied.
        /// </summary>
        public GetOnuIgmpGroupWithVidRequest(MacAddress onu) : this()
        {
            Onu = onu;
        }
        /// <summary>
        /// ONU address to be provisioned
        /// </summary>
        public MacAddress Onu
        {
            get { return onu; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                onu = value;
            }
        }
        /// <summary>
        /// Explicit interface member, so the ID 446 is reachable only through IMessagePart; it
        /// matches the ID the descriptor uses for converters to this message.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 446; } }
        /// <summary>
        /// Send a request to the OLT.<br></br>Expects a sucessful GetOnuIgmpGroupWithVidResponse.
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        /// <exception cref="OltCommunicationLib.ConnectionException">The connection has been closed or lost</exception>
        /// <exception cref="ArgumentNullException">olt is null</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh GetOnuIgmpGroupWithVidResponse is passed as the object the reply is read
            // into. The raw result is then wrapped so its constructor can compare ONUs.
            return new SendResult(olt.Send((IMessageRequest)this, new GetOnuIgmpGroupWithVidResponse()));
        }
        /// <summary>
        /// Send a request to the OLT.<br></br>Expects a sucessful GetOnuIgmpGroupWithVidResponse.
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        /// <param name="timeout">How long to wait for the response.</param>
        /// <exception cref="TimeoutException"><paramref name="olt"/> has a different timeout set, or infinite timeout and the Send timed out</exception>
        /// <exception cref="TimeoutException">The Send timed out.</exception>
        /// <exception cref="OltCommunicationLib.ConnectionException">The connection has been closed or lost</exception>
        /// <exception cref="ArgumentNullException">olt is null</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send((IMessageRequest)this, new GetOnuIgmpGroupWithVidResponse(), timeout));
        }
        /// <summary>
        /// Send a request to the OLT.<br></br>Expects a sucessful GetOnuIgmpGroupWithVidResponse.
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        /// <param name="timeoutMs">How long to wait for the response, in milliseconds.</param>
        /// <exception cref="TimeoutException"><paramref name="olt"/> has a different timeout set, or infinite timeout and the Send timed out</exception>
        /// <exception cref="TimeoutException">The Send timed out.</exception>
        /// <exception cref="OltCommunicationLib.ConnectionException">The connection has been closed or lost</exception>
        /// <exception cref="ArgumentNullException">olt is null</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send((IMessageRequest)this, new GetOnuIgmpGroupWithVidResponse(), timeoutMs));
        }

        /// <summary>
        /// The request here is equal to the request attached to <paramref name="other"/>
        /// </summary>
        /// <param name="other">Other result to compare</param>
        /// <returns><b>true</b> if the request is equal, <b>false</b> if it is not or <paramref name="other"/> is null</returns>
        public bool Equals(GetOnuIgmpGroupWithVidRequest other)
        {
            // Only Onu is compared because it is the sole field; two requests for the same ONU are
            // equal even when they are different instances.
            if (other == null) return false;
            return Onu.Equals(other.Onu);
        }

        /// <summary>
        /// The wire form is just the ONU bytes, and Unpack must read them back in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing MacAddress instance in place rather than replacing it, so
            // any holder of the old Onu reference sees the new value.
            Onu.Unpack(reader);
        }

        /// <summary>
        /// A MAC address takes 6 bytes and there is no other field, so the length is always 6.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 size = 0;
            size += 6;
            return size;
        }

        /// <summary>
        /// Make a deep copy of this instance.
        /// </summary>
        /// <returns>A newly constructed object that is a deep copy of this instance.</returns>
        public GetOnuIgmpGroupWithVidRequest Clone()
        {
            // Assigning through the setter with a cloned address gives the copy its own
            // MacAddress, so editing one request's ONU does not affect the other.
            var ret = new GetOnuIgmpGroupWithVidRequest();
            ret.Onu = Onu.Clone();
            return ret;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Both conversions carry over only the cloned ONU, because the add and delete responses
        /// have no group list according to this descriptor's field set.
        /// </summary>
        public AddOnuIgmpGroupsWithVidResponse ToAddResponse()
        {
            var ret = new AddOnuIgmpGroupsWithVidResponse();
            ret.Onu = Onu.Clone();
            return ret;
        }
        public DeleteOnuIgmpGroupWithVidResponse ToDeleteResponse()
        {
            var ret = new DeleteOnuIgmpGroupWithVidResponse();
            ret.Onu = Onu.Clone();
            return ret;
        }
        /// <summary>
        /// One of the results of calling Send() on GetOnuIgmpGroupWithVidRequest, that adds ID checking to the basic response
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The check runs only when IsSuccess is true, so failed sends pass through unchanged.
            /// For example, a successful reply whose ONU differs from the request's throws
            /// IDFieldMismatchException, and the message names both addresses.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && (!Request.Onu.Equals(Response.Onu))) throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}",
                    Request.Onu, Response.Onu));
            }
            /// <summary>
            /// These hide the base properties with typed casts; they rely on the base result
            /// holding the request and response objects that Send supplied.
            /// </summary>
            public new GetOnuIgmpGroupWithVidRequest Request { get { return (GetOnuIgmpGroupWithVidRequest)base.Request; } }
            public new GetOnuIgmpGroupWithVidResponse Response { get { return (GetOnuIgmpGroupWithVidResponse)base.Response; } }
        }
    }
    /// <summary>
    /// The GetOnuIgmpGroup message takes an ONU and return IGMP groups and Groups counts programmed in the OLT for that ONU. <br></br><b>Source</b>: <br></br>• Host
    /// </summary>
    public sealed class GetOnuIgmpGroupWithVidResponse : PackableBase, IMessageResponse, IEquatable<GetOnuIgmpGroupWithVidResponse>
    {
        private MacAddress onu;
        /// <summary>
        /// Created with BoundedList's default constructor. Its MinimumEntries and MaximumEntries
        /// become the bounds that the Groups setter requires any replacement list to match.
        /// </summary>
        private BoundedList<OnuIgmpGroup> groups;
        public GetOnuIgmpGroupWithVidResponse()
        {
            onu = new MacAddress();
            groups = new BoundedList<OnuIgmpGroup>();
        }
        /// <summary>
        /// ONU address to be provisioned
        /// </summary>
        public MacAddress Onu
        {
            get { return onu; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                onu = value;
            }
        }
        /// <summary>
        /// Number of elements in Groups
        /// </summary>
        public Byte GroupsCount { get { return (Byte)Groups.Count; } }
        /// <summary>
        /// IGMP group information.<br></br>Must contain exactly <b>0</b> to <b>255</b> elements.
        /// </summary>
        public BoundedList<OnuIgmpGroup> Groups
        {
            get { return groups; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                // Replacing the list must keep the same bounds. A list built with a different
                // maximum, such as 10, is rejected with ArgumentException even if its contents
                // would fit.
                if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                groups = value;
            }
        }
        UInt16 IMessagePart.MessageID { get { return 446; } }

        /// <summary>
        /// The result here is equal to the result attached to <paramref name="other"/>
        /// </summary>
        /// <param name="other">Other result to compare</param>
        /// <returns><b>true</b> if the response is equal, <b>false</b> if it is not or <paramref name="other"/> is null</returns>
        public bool Equals(GetOnuIgmpGroupWithVidResponse other)
        {
            if (other == null) return false;
            // EntriesEqual compares the groups entry by entry, so two responses with equal ONUs
            // and equal group sequences match even when their lists are separate objects.
            return Onu.Equals(other.Onu) &&
                 Groups.EntriesEqual(other.Groups);
        }

        /// <summary>
        /// The layout is the 6-byte ONU, one count byte, and then each group's own encoding in list
        /// order. The count is written before the groups, so a reader knows how many to expect.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            writer.Write(GroupsCount);
            for (Int32 i = 0; i < Groups.Count; ++i)
            {
                Groups[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            Onu.Unpack(reader);
            Byte numGroups;
            numGroups = reader.ReadByte();
            // Clearing first keeps a reused response from appending to its old groups. The
            // existing list object is refilled rather than replaced, so its bounds survive.
            Groups.Clear();
            // Reads groups until the list holds the count read from the stream. A count of 0
            // leaves the list empty and reads nothing more, and a short stream fails inside the
            // group's Unpack.
            while (Groups.Count < numGroups)
            {
                var t = new OnuIgmpGroup();
                t.Unpack(reader);
                Groups.Add(t);
            }
        }

        /// <summary>
        /// Mirrors Pack: 6 bytes for the ONU, 1 for the count, plus each group's own length. With
        /// no groups the total is 7.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 size = 0;
            size += 6;
            size += 1;
            for (Int32 i = 0; i < Groups.Count; ++i)
            {
                size += Groups[i].GetByteLength();
            }
            return size;
        }

        /// <summary>
        /// Make a deep copy of this instance.
        /// </summary>
        /// <returns>A newly constructed object that is a deep copy of this instance.</returns>
        public GetOnuIgmpGroupWithVidResponse Clone()
        {
            var ret = new GetOnuIgmpGroupWithVidResponse();
            ret.Onu = Onu.Clone();
            // The cloned list goes through the Groups setter, so its bounds must still equal the
            // default list's or the setter throws.
            ret.Groups = Groups.Clone();
            return ret;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Both conversions copy the cloned ONU and groups into a new request, so later edits to
        /// the returned request do not change this response.
        /// </summary>
        public AddOnuIgmpGroupsWithVidRequest ToAddRequest()
        {
            var ret = new AddOnuIgmpGroupsWithVidRequest();
            ret.Onu = Onu.Clone();
            ret.Groups = Groups.Clone();
            return ret;
        }
        public DeleteOnuIgmpGroupWithVidRequest ToDeleteRequest()
        {
            var ret = new DeleteOnuIgmpGroupWithVidRequest();
            ret.Onu = Onu.Clone();
            ret.Groups = Groups.Clone();
            return ret;
        }
    }
}
#pragma warning restore 436
