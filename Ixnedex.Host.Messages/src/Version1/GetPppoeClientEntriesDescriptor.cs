using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;
namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Registers the request and response pair under message number 256, with OltLink as the field
    /// both share.
    /// </summary>
    internal class GetPppoeClientEntriesDescriptor : MessageDescriptor
    {
        public GetPppoeClientEntriesDescriptor()
            : base(typeof(GetPppoeClientEntriesRequest),
                  typeof(GetPppoeClientEntriesResponse),
                  256,
                  "GetPppoeClientEntries",
                  "Get PPPoE Client Entries",
                  "Get OLT PPPoE entries",
                  Categories.Pppoe)
        {
        }
        
        /// <summary>
        /// Gets all request converters
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        /// <summary>
        /// Gets all response converters
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }
        
        /// <summary>
        /// Returns all fields in the request and response
        /// </summary>
        /// <returns>An enumerable list of all request and response fields</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists every field once; OltLink belongs to both request and response, while Entries
            // belongs to the response only.
            return new IFieldDescriptor[]
            {
                new GetPppoeClientEntries_IDField_OltLinkFieldDescriptor(),
                new GetPppoeClientEntries_Response_EntriesFieldDescriptor()
            };
        }
        
        /// <summary>
        /// Returns the ID fields (different versions of the message thereof will have the same values in these fields)
        /// </summary>
        /// <returns>An enumerable list of all ID fields</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Only OltLink identifies the message, matching the echo check in SendResult.
            return new IFieldDescriptor[]
            {
                new GetPppoeClientEntries_IDField_OltLinkFieldDescriptor()
            };
        }
        
        /// <summary>
        /// Returns fields in the request
        /// </summary>
        /// <returns>An enumerable list of all request fields</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPppoeClientEntries_IDField_OltLinkFieldDescriptor()
            };
        }
        
        /// <summary>
        /// Returns fields in the response
        /// </summary>
        /// <returns>An enumerable list of all response fields</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPppoeClientEntries_IDField_OltLinkFieldDescriptor(),
                new GetPppoeClientEntries_Response_EntriesFieldDescriptor()
            };
        }
    }
    
    /// <summary>
    /// One descriptor reads and writes OltLink on both the request and the response, since they
    /// share the field.
    /// </summary>
    internal class GetPppoeClientEntries_IDField_OltLinkFieldDescriptor : FieldDescriptor<LogLink, GetPppoeClientEntriesRequest, GetPppoeClientEntriesResponse>
    {
        public GetPppoeClientEntries_IDField_OltLinkFieldDescriptor()
            : base("OltLink", "OLT Link", "Target OLT link (null/0 for all entries)")
        {
        }
        
        public override LogLink GetValue(GetPppoeClientEntriesRequest parent)
        {
            return parent.OltLink;
        }
        
        public override void SetValue(GetPppoeClientEntriesRequest parent, LogLink value)
        {
            parent.OltLink = value;
        }
        
        public override LogLink GetValue(GetPppoeClientEntriesResponse parent)
        {
            return parent.OltLink;
        }
        
        public override void SetValue(GetPppoeClientEntriesResponse parent, LogLink value)
        {
            parent.OltLink = value;
        }
    }
    
    internal class GetPppoeClientEntries_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<OltPppoeEntry>, GetPppoeClientEntriesResponse>
    {
        public GetPppoeClientEntries_Response_EntriesFieldDescriptor()
            : base("Entries", "Entries", "PPPoE entries")
        {
        }
        
        public override IListFieldInfo GetListInfo()
        {
            // All list bounds are passed as null.
            return new ListFieldInfo<OltPppoeEntry>(null, null, null, null);
        }
        
        public override BoundedList<OltPppoeEntry> GetValue(GetPppoeClientEntriesResponse parent)
        {
            return parent.Entries;
        }
        
        /// <summary>
        /// Goes through the Entries setter, so a list with different bounds or a null value throws
        /// there.
        /// </summary>
        public override void SetValue(GetPppoeClientEntriesResponse parent, BoundedList<OltPppoeEntry> value)
        {
            parent.Entries = value;
        }
    }
}
