using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class to describe the request and response for the GetAllPaths_Response message.
    /// </summary>
    internal class GetAllPathsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructor for Message Descriptor.
        /// </summary>
         
        public GetAllPathsDescriptor()
            :
            base(typeof(GetAllPathsRequest), typeof(GetAllPathsResponse), MessageId,
            "GetAllPaths", "Get All Paths", "Retrieve all paths from the OLT", Categories.Domain)
        {
        }

        /// <summary>
        /// Message ID
        /// </summary>
        public new const ushort MessageId = 0x0179;




        /// <summary>
        /// Gets the converters for converting the request to/from bytes.
        /// </summary>
        /// <returns>converters</returns>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Empty array: the request needs no converters.
            get 
            {
                return new IMessageConverter[0] ;
            }
        }
        
        /// <summary>
        /// Gets the converters for converting the response to/from bytes.
        /// </summary>
        /// <returns>converters</returns>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0] ;
            }
        }
        
        /// <summary>
        /// Gets the fields which exist in this message.
        /// </summary>
        /// <returns>Fields</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The only field is Paths, which lives on the response; the request has no fields.
            return new IFieldDescriptor[1] {
				new GetAllPaths_Response_PathsFieldDescriptor()
			};
        }
        
        /// <summary>
        /// Gets the fields which exist in this response message.
        /// </summary>
        /// <returns>Fields</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
             return new IFieldDescriptor[1]{
				new GetAllPaths_Response_PathsFieldDescriptor()
			};
        }
    }

	
	/// <summary>
	/// Class which describes the field Paths.
	/// </summary>
	internal class GetAllPaths_Response_PathsFieldDescriptor : FieldDescriptor<BoundedList<PathUsage>, GetAllPathsResponse>
	{
		/// <summary>
		/// Binds the Paths field on GetAllPathsResponse for generic get and set access.
		/// </summary>
		public GetAllPaths_Response_PathsFieldDescriptor() : 
		base("Paths", "Paths", @"Path IDs with their usage counts")
		{
			
		}
		
		/// <summary>
		/// Gets information about this fields list characteristics (or null if it is not a list);
		/// </summary>
		/// <returns>Field information</returns>
		public override IListFieldInfo GetListInfo()
		{
			// All list info arguments are null, so no extra list limits are declared for this
			// field.
			return new ListFieldInfo<PathUsage>(null, null, null, null);
		}
		
		/// <summary>
		/// Gets the value of this field on the given message.
		/// </summary>
		/// <param name="parent">Parent message to retrieve from</param>
		/// <returns>The value for this field on the message</returns>
		public override BoundedList<PathUsage> GetValue(GetAllPathsResponse parent)
		{
		
		    return parent.Paths;

		}

        /// <summary>
        /// Sets the value of this field on the given message.
        /// </summary>
        /// <param name="parent">Parent message to set to</param>
        /// <param name="value">Value to set on this field</param>
		public override void SetValue(GetAllPathsResponse parent, BoundedList<PathUsage> value)
		{
		    // Goes through the property setter, so the null and bounds checks apply.
		    parent.Paths = value;
		}
    }
}
