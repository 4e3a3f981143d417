/*
 * Models the reply to the IGMP group query and describes it to the message framework. The response
 * extends the add-groups response base and appends a 16-bit count followed by that many group
 * structures, each of which packs and sizes itself. Pack, Unpack and GetByteLength all handle the
 * base part first and then the list, so the three stay in step. The descriptor registers the
 * request and response types and offers converters that turn a get request or response into the
 * matching add message. It also reports the add request's field descriptors as this message's
 * request fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;




namespace Ixnedex.Host.Messages.Version1
{
    public partial class GetIgmpGroupsResponse :
        AddIgmpGroupsResponseBase,
        IMessageResponse,
        IEquatable<GetIgmpGroupsResponse>
    {
        /// <summary>
        /// Never null: it is created in the constructor, and the setter rejects null.
        /// </summary>
        private BoundedList<IgmpOneGroupAddGet> groups;
        
        public GetIgmpGroupsResponse()
        {
            groups = new BoundedList<IgmpOneGroupAddGet>();
        }
        
        public ushort GroupsCount
        {
            get
            {
                return unchecked((ushort)Groups.Count);
            }
        }

        public BoundedList<IgmpOneGroupAddGet> Groups
        {
            get
            {
                return groups;
            }
            set
            {
                // Reassigning the current instance is a no-op and raises no PropertyChanged. A new
                // list must keep the same minimum and maximum entry bounds, or the setter throws
                // ArgumentException.
                if (value == Groups)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if ( (value.MinimumEntries != groups.MinimumEntries) ||
                     (value.MaximumEntries != groups.MaximumEntries) )
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x00DA;
            }
        }

        public bool Equals(GetIgmpGroupsResponse other)
        {
            if (other == null)
            {
                return false;
            }


            // Base fields are compared first, then the groups entry by entry through EntriesEqual.
            return base.Equals(other) &&
                   Groups.EntriesEqual(other.Groups);
        }


        public override void Pack(BinaryWriter writer)
        {
            // The base fields precede the count on the wire, so Unpack must read them in the same
            // order.
            base.Pack(writer);


            writer.Write(GroupsCount);
            for (int i = 0; i < Groups.Count; i++)
            {
                Groups[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);


            ushort tempGroupsCount = 0;
            try
            {
                tempGroupsCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GroupsCount");
            }


            try
            {
                // The list is emptied before reading, so Count tracks how many groups have been
                // read; each group unpacks its own bytes from the same reader.
                Groups.Clear();
                while (Groups.Count < tempGroupsCount)
                {
                    IgmpOneGroupAddGet temp = new IgmpOneGroupAddGet();
                    temp.Unpack(reader);
                    Groups.Add(temp);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only a MessageUnpackException from a group is rewrapped here, with "Groups" put
                // before its failure path; other exceptions pass through unchanged.
                throw new MessageUnpackException("Groups", e.FailurePath);
            }
        }

        public override int GetByteLength()
        {
            int returnValue = base.GetByteLength();

            returnValue += sizeof(ushort);
            // Group sizes are summed one by one because each group reports its own length. For
            // example, a base length B plus two groups of 10 and 12 bytes gives B + 2 + 22.
            for (int i = 0; i < Groups.Count; i++)
            {
                returnValue += Groups[i].GetByteLength();
            }
            return returnValue;
        }

        public new GetIgmpGroupsResponse Clone()
        {
            GetIgmpGroupsResponse theClone = new GetIgmpGroupsResponse();
            theClone.Groups = Groups.Clone();
            return theClone;
        }


        object ICloneable.Clone()
        {
            return Clone();
        }

        public AddIgmpGroupsResponse ToAddResponse()
        {
            AddIgmpGroupsResponse returnValue = new AddIgmpGroupsResponse();
            return returnValue;
        }
    }






    partial class GetIgmpGroupsDescriptor : MessageDescriptor
    {
        public GetIgmpGroupsDescriptor() : base(
            typeof(GetIgmpGroupsRequest), 
            typeof(GetIgmpGroupsResponse), 
            0x00da, 
            "GetIgmpGroups", 
            "Get IGMP Groups", 
            "OLT IGMP groups by group IP add/get", 
            Categories.Igmp)
        {
        }


        /// <summary>
        /// Converts a get request into an add request through the request's own ToAddRequest. The
        /// id passed is 0x00db, not the 0x00da this descriptor registers.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetIgmpGroupsRequest, AddIgmpGroupsRequest>(
                        "Add IGMP Groups Request", 
                        0x00db, 
                        ToAddRequest)
                };
            }
        }

        /// <summary>
        /// Mirrors the request converter for responses and delegates to
        /// GetIgmpGroupsResponse.ToAddResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetIgmpGroupsResponse, AddIgmpGroupsResponse>(
                        "Add IGMP Groups Response", 
                        0x00db, 
                        ToAddResponse)
                };
            }
        }


        /// <summary>
        /// These static adapters give MessageConverter a delegate that forwards to the instance
        /// method on its source.
        /// </summary>
        private static AddIgmpGroupsRequest ToAddRequest(GetIgmpGroupsRequest source)
        {
            return source.ToAddRequest();
        }

        private static AddIgmpGroupsResponse ToAddResponse(GetIgmpGroupsResponse source)
        {
            return source.ToAddResponse();
        }
        
        
        /// <summary>
        /// Lists the response fields and the add request's fields together, so the full set is the
        /// union of GetRequestFields and GetResponseFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetIgmpGroups_Response_GroupsCountFieldDescriptor(), 
                new GetIgmpGroups_Response_GroupsFieldDescriptor(), 
                new AddIgmpGroups_Request_GroupsCountFieldDescriptor(), 
                new AddIgmpGroups_Request_GroupsFieldDescriptor()
            };
        }
        
        /// <summary>
        /// Request fields come from the add-groups descriptors, so the request is presented with
        /// the add message's group fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new AddIgmpGroups_Request_GroupsCountFieldDescriptor(), 
                new AddIgmpGroups_Request_GroupsFieldDescriptor()
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetIgmpGroups_Response_GroupsCountFieldDescriptor(), 
                new GetIgmpGroups_Response_GroupsFieldDescriptor()
            };
        }
    }


    class GetIgmpGroups_Response_GroupsCountFieldDescriptor : FieldDescriptor<ushort, GetIgmpGroupsResponse>
    {
        public GetIgmpGroups_Response_GroupsCountFieldDescriptor() : base(
            "GroupsCount", 
            "Groups Count", 
            "Number of elements in Groups")
        {
        }
        
        /// <summary>
        /// Read-only; the count follows Groups and changes only when that list changes.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        
        public override ushort GetValue(GetIgmpGroupsResponse parent)
        {
            return parent.GroupsCount;
        }
    }

    class GetIgmpGroups_Response_GroupsFieldDescriptor : FieldDescriptor<BoundedList<IgmpOneGroupAddGet>, GetIgmpGroupsResponse>
    {
        public GetIgmpGroups_Response_GroupsFieldDescriptor() : base(
            "Groups", 
            "Groups", 
            "The IGMP groups in question")
        {
        }
        
        /// <summary>
        /// The count descriptor supplied here ties the list to the field that reports its length.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<IgmpOneGroupAddGet>(
                null, 
                null, 
                new GetIgmpGroups_Response_GroupsCountFieldDescriptor(), 
                null);
        }
        
        public override BoundedList<IgmpOneGroupAddGet> GetValue(GetIgmpGroupsResponse parent)
        {
            return parent.Groups;
        }
        
        public override void SetValue(GetIgmpGroupsResponse parent, BoundedList<IgmpOneGroupAddGet> value)
        {
            parent.Groups = value;
        }
    }
}
