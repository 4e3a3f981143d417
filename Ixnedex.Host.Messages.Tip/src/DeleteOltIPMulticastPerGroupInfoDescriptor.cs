/*
 * Tells the message framework about the message with ID 341: its request and response types,
 * display names, category, converters and field descriptors. The converters pass a delete request
 * or response to conversion methods on the message objects, which produce the matching Get or Add
 * message. Each field descriptor reads and writes one property. It tests the parent object's
 * runtime type against a fixed list of Get, Add and Delete message classes, so one descriptor
 * serves all of them. The four field lists decide which descriptors apply to the ID, the request
 * and the response.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Message Descriptor

    /// <summary>
    /// Holds no state: every property returns a constant or a newly built object, so any two
    /// instances behave the same.
    /// </summary>
    internal sealed class DeleteOltIPMulticastPerGroupInfoDescriptor : MessageDescriptor
    {
        #region MessageDescriptor implementation

        public override Type RequestType
        {
            get { return typeof(DeleteOltIPMulticastPerGroupInfoRequest); }
        }
        
        public override Type ResponseType
        {
            get { return typeof(DeleteOltIPMulticastPerGroupInfoResponse); }
        }
        
        public override ushort MessageID
        {
            // The framework identifies this message by this value. In both converter lists below,
            // 339 is paired with the Get types and 340 with the Add types.
            get { return 341; }
        }
        
        public override string ShortName
        {
            get { return "DeleteOltIPMulticastPerGroupInfo"; }
        }
        
        public override string LongName
        {
            get { return "Delete OLT IP Multicast Per Group Info"; }
        }
        
        public override string Description
        {
            get { return "Manage OLT IGMP info per-group"; }
        }
        
        public override ICategory Category
        {
            get { return Ixnedex.Host.Messages.Tip.Categories.Igmp; }
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters 
        {
            get
            { 
                // A new array is built on each read. Both converters start from a delete request:
                // the first yields a Get response and the second an Add request, each through the
                // matching private method below.
                return new IMessageConverter[]{
                    new MessageConverter<DeleteOltIPMulticastPerGroupInfoRequest, GetOltIPMulticastPerGroupInfoResponse>("To Get OLT IP Multicast Per Group Info Response", 339, ToGetResponse),
                    new MessageConverter<DeleteOltIPMulticastPerGroupInfoRequest, AddOltIPMulticastPerGroupInfoRequest>("To Add OLT IP Multicast Per Group Info Request", 340, ToAddRequest)
                };
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters 
        {
            get
            { 
                // Mirrors the request list from the response side: a delete response becomes a Get
                // request or an Add response. The numbers 339 and 340 keep the same Get and Add
                // pairing as in the request list.
                return new IMessageConverter[]{
                    new MessageConverter<DeleteOltIPMulticastPerGroupInfoResponse, GetOltIPMulticastPerGroupInfoRequest>("To Get OLT IP Multicast Per Group Info Request", 339, ToGetRequest),
                    new MessageConverter<DeleteOltIPMulticastPerGroupInfoResponse, AddOltIPMulticastPerGroupInfoResponse>("To Add OLT IP Multicast Per Group Info Response", 340, ToAddResponse)
                };
            }
        }

        #endregion
        /// <summary>
        /// Each of these four methods only forwards to the method of the same name on the source
        /// message, so the field mapping is done by the message classes and not here. They give
        /// each MessageConverter a static delegate of the exact source and target types.
        /// </summary>
        private static GetOltIPMulticastPerGroupInfoResponse ToGetResponse(DeleteOltIPMulticastPerGroupInfoRequest source)
        {
            return source.ToGetResponse();
        }

        private static AddOltIPMulticastPerGroupInfoRequest ToAddRequest(DeleteOltIPMulticastPerGroupInfoRequest source)
        {
            return source.ToAddRequest();
        }

        private static GetOltIPMulticastPerGroupInfoRequest ToGetRequest(DeleteOltIPMulticastPerGroupInfoResponse source)
        {
            return source.ToGetRequest();
        }

        private static AddOltIPMulticastPerGroupInfoResponse ToAddResponse(DeleteOltIPMulticastPerGroupInfoResponse source)
        {
            return source.ToAddResponse();
        }

        #region Field Descriptors

        /// <summary>
        /// Describes the DomainId property, which all six Get, Add and Delete request and response
        /// classes carry. It is the only descriptor used both as an ID field and as a response
        /// field.
        /// </summary>
        private class DomainIdIDFieldDescriptor : FieldDescriptor<ushort>
        {
            #region FieldDescriptor implementation

            public override string ShortName
            {
                get { return "DomainId"; }
            }
            
            public override string LongName
            {
                get { return "Domain ID"; }
            }
            
            public override string Description
            {
                get { return "User-specified domain ID"; }
            }
            
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Types are tested in a fixed order and the first assignable one wins. Because
                // IsAssignableFrom is used, a subclass of any listed type also matches. A parent
                // of any other type falls through to the ArgumentException below.
                if (parent != null && (typeof(GetOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    return ((GetOltIPMulticastPerGroupInfoRequest)parent).DomainId;
                if (parent != null && (typeof(GetOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType())))
                    return ((GetOltIPMulticastPerGroupInfoResponse)parent).DomainId;
                if (parent != null && (typeof(AddOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    return ((AddOltIPMulticastPerGroupInfoRequest)parent).DomainId;
                if (parent != null && (typeof(AddOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType())))
                    return ((AddOltIPMulticastPerGroupInfoResponse)parent).DomainId;
                if (parent != null && (typeof(DeleteOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    return ((DeleteOltIPMulticastPerGroupInfoRequest)parent).DomainId;
                if (parent != null && (typeof(DeleteOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType())))
                    return ((DeleteOltIPMulticastPerGroupInfoResponse)parent).DomainId;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Uses the same six types in the same order as GetValue, so reading and writing
                // pick the same property for a given parent.
                if (parent != null && (typeof(GetOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    ((GetOltIPMulticastPerGroupInfoRequest)parent).DomainId = value;
                else if (parent != null && (typeof(GetOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType())))
                    ((GetOltIPMulticastPerGroupInfoResponse)parent).DomainId = value;
                else if (parent != null && (typeof(AddOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    ((AddOltIPMulticastPerGroupInfoRequest)parent).DomainId = value;
                else if (parent != null && (typeof(AddOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType())))
                    ((AddOltIPMulticastPerGroupInfoResponse)parent).DomainId = value;
                else if (parent != null && (typeof(DeleteOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    ((DeleteOltIPMulticastPerGroupInfoRequest)parent).DomainId = value;
                else if (parent != null && (typeof(DeleteOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType())))
                    ((DeleteOltIPMulticastPerGroupInfoResponse)parent).DomainId = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            
            #endregion
        }
        
        /// <summary>
        /// Read-only view of EntriesCount, which GetListInfo uses as the count field of the Entries
        /// list. It covers only the Get response and the Add and Delete requests. Any other parent,
        /// including a Delete response, ends in ArgumentException.
        /// </summary>
        private class EntriesCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            #region FieldDescriptor implementation

            public override string ShortName
            {
                get { return "EntriesCount"; }
            }
            
            public override string LongName
            {
                get { return "Entries Count"; }
            }
            
            public override string Description
            {
                get { return "Number of elements in Entries"; }
            }
            
            /// <summary>
            /// Reports the count as not writable. This class overrides only GetValue, so the count
            /// is read from the parent and never assigned through it.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }
            
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && (typeof(GetOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType())))
                    return ((GetOltIPMulticastPerGroupInfoResponse)parent).EntriesCount;
                if (parent != null && (typeof(AddOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    return ((AddOltIPMulticastPerGroupInfoRequest)parent).EntriesCount;
                if (parent != null && (typeof(DeleteOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    return ((DeleteOltIPMulticastPerGroupInfoRequest)parent).EntriesCount;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            #endregion
        }
        
        /// <summary>
        /// Describes the Entries list on the same three message types as
        /// EntriesCountResponseFieldDescriptor, so the two descriptors accept and reject the same
        /// parents.
        /// </summary>
        private class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltIgmpPerGroupEntry>>
        {
            #region FieldDescriptor implementation

            public override string ShortName
            {
                get { return "Entries"; }
            }
            
            public override string LongName
            {
                get { return "Entries"; }
            }
            
            public override string Description
            {
                get { return "Per-group entries"; }
            }
            
            /// <summary>
            /// The list info is built with EntriesCount as its count field and every other
            /// argument null. It is created anew on each call.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltIgmpPerGroupEntry>(null, null, new EntriesCountResponseFieldDescriptor(), null);
            }
            
            public override BoundedList<OltIgmpPerGroupEntry> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && (typeof(GetOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType())))
                    return ((GetOltIPMulticastPerGroupInfoResponse)parent).Entries;
                if (parent != null && (typeof(AddOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    return ((AddOltIPMulticastPerGroupInfoRequest)parent).Entries;
                if (parent != null && (typeof(DeleteOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    return ((DeleteOltIPMulticastPerGroupInfoRequest)parent).Entries;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            public override void SetValue(object parent, BoundedList<OltIgmpPerGroupEntry> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Assigns the given list object itself, and a null value is passed straight on to
                // the parent's Entries property.
                if (parent != null && (typeof(GetOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType())))
                    ((GetOltIPMulticastPerGroupInfoResponse)parent).Entries = value;
                else if (parent != null && (typeof(AddOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    ((AddOltIPMulticastPerGroupInfoRequest)parent).Entries = value;
                else if (parent != null && (typeof(DeleteOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType())))
                    ((DeleteOltIPMulticastPerGroupInfoRequest)parent).Entries = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            
            #endregion
        }

        #endregion

        #region MessageDescriptor implementation

        /// <summary>
        /// Each call builds fresh descriptor instances, so two calls never return the same objects.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new DomainIdIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// DomainId is the only ID field. It is also the only response field listed further down.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new DomainIdIDFieldDescriptor()
            };
        }
        
        /// <summary>
        /// The request lists DomainId, EntriesCount and Entries, which are the three properties the
        /// descriptors can read from a DeleteOltIPMulticastPerGroupInfoRequest.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new DomainIdIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor()
            };
        }
        
        /// <summary>
        /// Only DomainId is listed for the response. This matches the descriptors: the EntriesCount
        /// and Entries descriptors throw ArgumentException for a
        /// DeleteOltIPMulticastPerGroupInfoResponse parent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new DomainIdIDFieldDescriptor()
            };
        }

        #endregion
    }
    #endregion
}
