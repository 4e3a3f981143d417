/*
 * Holds the response to message 345, which carries a domain ID and the IGMP groups in that domain,
 * plus descriptor classes that register the message and expose its fields by name. The response
 * writes the 2-byte domain ID, then each group back to back with no count, so Unpack reads groups
 * until the stream ends. The descriptor names the request and response types, marks DomainId as
 * the ID and request field and Groups as a response-only field. The field descriptors read and
 * write those properties on the message objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get OLT IP Multicast Domain All Groups Response Message
    /// </summary>
    public class GetOltIPMulticastDomainAllGroupsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOltIPMulticastDomainAllGroupsResponse>
    {
		private ushort domainId;

		private BoundedList<IgmpOneGroupAddGet> groups;

        /// <summary>
        /// Contructor
        /// </summary>
        public GetOltIPMulticastDomainAllGroupsResponse()
        {
			// The groups list starts empty, and its entry bounds become the ones every later
			// Groups assignment must match.
			domainId = (ushort)0;
			groups = new BoundedList<IgmpOneGroupAddGet>();
		}

        /// <summary>
        /// The domain ID to check
        /// </summary>
        public ushort DomainId
		{
			get
			{
				return domainId;
			}
			set
			{
				// Skips the notification when the value does not change.
				if (value == DomainId)
				{
					return;
				}
				domainId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
			}

		}
        /// <summary>
        /// The IGMP groups in question
        /// </summary>
        public BoundedList<IgmpOneGroupAddGet> Groups
		{
			get
			{
				return groups;
			}
			set
			{
				if (value == Groups)
				{
					return;
				}
				if (value == null)
				{

					throw new ArgumentNullException();

				}
				// A replacement list must keep the same minimum and maximum entries as the current
				// one.
				if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
				{

					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				}
				groups = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
			}

		}


		/// <summary>
		/// Explicit, so 345 is visible only through the interface; it matches the ID given to the
		/// descriptor.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 345; } }

		public bool Equals(GetOltIPMulticastDomainAllGroupsResponse other)
        {
            if ((object) other == null)
            {
                return false;
            }

            // Equal when the domain IDs match and the groups are equal entry by entry through
            // EntriesEqual.
            return DomainId.Equals(other.DomainId) && Groups.EntriesEqual(other.Groups);
        }

        public override void Pack(BinaryWriter writer)
        {
			writer.Write(DomainId);

			// No count precedes the groups; their number follows only from the length of what
			// comes after the domain ID.
			for (int i = 0; i < Groups.Count; i++)
			{
				Groups[i].Pack(writer);
			}
		}

        public override void Unpack(BinaryReader reader)
        {
			try
			{
				DomainId = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DomainId");
			}


			try
			{

				Groups.Clear();
				// Reads whole groups while bytes remain, so the stream must end exactly where this
				// message ends; any trailing bytes would be parsed as more groups. With nothing
				// after the domain ID, the list stays empty.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					IgmpOneGroupAddGet newMessage = new IgmpOneGroupAddGet();
					newMessage.Unpack(reader);
					Groups.Add(newMessage);
				}
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Groups", e.FailurePath);
			}
		}

		public virtual int GetByteLength()
        {
            int byteLength = 0;
			byteLength += 2; // DomainId
			for (int i = 0; i < Groups.Count; i++)
			{
				// Each group reports its own size, so the total is 2 plus the sum of the group
				// lengths.
				byteLength += Groups[i].GetByteLength();
			}

			return byteLength;
        }

		public GetOltIPMulticastDomainAllGroupsResponse Clone()
        {
            var other = new GetOltIPMulticastDomainAllGroupsResponse();

            other.DomainId = DomainId;
			// The cloned list goes through the setter, which checks its entry bounds.
			other.Groups = Groups.Clone();

			return other;
		}

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

	/// <summary>
	/// Ties the request and response types to ID 345, along with the names, description and the
	/// Igmp category.
	/// </summary>
	class GetOltIPMulticastDomainAllGroupsDescriptor : MessageDescriptor
    {
        public GetOltIPMulticastDomainAllGroupsDescriptor()
            : base(typeof(GetOltIPMulticastDomainAllGroupsRequest), typeof(GetOltIPMulticastDomainAllGroupsResponse), 345, "GetOltIPMulticastDomainAllGroups", "Get OLT IP Multicast Domain All Groups", "Retrieve all OLT IGMP groups", Categories.Igmp)
        { }

        /// <summary>
        /// No request or response converters are supplied; both lists are empty.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] {  }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {  }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists DomainId and Groups; GetIDFields and GetRequestFields list only DomainId,
            // while GetResponseFields lists both.
            return new IFieldDescriptor[] { new GetOltIPMulticastDomainAllGroups_IDField_DomainIdFieldDescriptor(), new GetOltIPMulticastDomainAllGroups_Response_GroupsFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetOltIPMulticastDomainAllGroups_IDField_DomainIdFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetOltIPMulticastDomainAllGroups_IDField_DomainIdFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetOltIPMulticastDomainAllGroups_IDField_DomainIdFieldDescriptor(), new GetOltIPMulticastDomainAllGroups_Response_GroupsFieldDescriptor() };
        }
    }

    /// <summary>
    /// DomainId exists on both the request and the response, so this descriptor has a getter and a
    /// setter for each type.
    /// </summary>
    class GetOltIPMulticastDomainAllGroups_IDField_DomainIdFieldDescriptor : FieldDescriptor<ushort, GetOltIPMulticastDomainAllGroupsRequest, GetOltIPMulticastDomainAllGroupsResponse>
    {        
        public GetOltIPMulticastDomainAllGroups_IDField_DomainIdFieldDescriptor()
            : base("DomainId", "Domain ID", "The domain ID to check")
        { }

		public override ushort GetValue(GetOltIPMulticastDomainAllGroupsRequest parent)
        {
            return parent.DomainId;
        }

		public override void SetValue(GetOltIPMulticastDomainAllGroupsRequest parent, ushort value)
        {
            parent.DomainId = value;
        }


		public override ushort GetValue(GetOltIPMulticastDomainAllGroupsResponse parent)
        {
            return parent.DomainId;
        }

		public override void SetValue(GetOltIPMulticastDomainAllGroupsResponse parent, ushort value)
        {
            parent.DomainId = value;
        }
    }

	class GetOltIPMulticastDomainAllGroups_Response_GroupsFieldDescriptor : FieldDescriptor<BoundedList<IgmpOneGroupAddGet>, GetOltIPMulticastDomainAllGroupsResponse>
    {
		public GetOltIPMulticastDomainAllGroups_Response_GroupsFieldDescriptor()
            : base("Groups", "Groups", "The IGMP groups in question")
        { }

		public override IListFieldInfo GetListInfo()
        {
            // All four list settings are passed as null.
            return new ListFieldInfo<IgmpOneGroupAddGet>(null,null,null,null);
        }

		public override BoundedList<IgmpOneGroupAddGet> GetValue(GetOltIPMulticastDomainAllGroupsResponse parent)
        {
            return parent.Groups;
        }

		public override void SetValue(GetOltIPMulticastDomainAllGroupsResponse parent, BoundedList<IgmpOneGroupAddGet> value)
        {
            // Assigns through the property, so a list with different entry bounds throws
            // ArgumentException.
            parent.Groups = value;
        }
    }

}
