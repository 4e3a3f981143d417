using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Contains the specification for the DeletePppoeEntriesLegacy message pair.
    /// </summary>
    internal sealed class DeletePppoeEntriesLegacyDescriptor : MessageDescriptor
    {

        #region MessageDescriptor Abstract Implementations

        /// <summary>
        /// Gets the Type to use for request instances.
        /// </summary>
        public override Type RequestType { get { return typeof(DeletePppoeEntriesLegacyRequest); } }

        /// <summary>
        /// Gets the Type to use for response instances.
        /// </summary>
        public override Type ResponseType { get { return typeof(DeletePppoeEntriesLegacyResponse); } }

        /// <summary>
        /// Gets the MessageId that identifies this message instance.
        /// </summary>
        public override ushort MessageID { get { return 257; } }

        /// <summary>
        /// Gets a short name for the command.
        /// </summary>
        public override string ShortName { get { return "DeletePppoeEntriesLegacy"; } }

        /// <summary>
        /// Gets a longer descriptive name for the command.
        /// </summary>
        public override string LongName { get { return "Delete PPPoE Entries (Legacy)"; } }

        /// <summary>
        /// Gets a long description for the command.
        /// </summary>
        public override string Description { get { return "Clear OLT PPPoE entries"; } }

        /// <summary>
        /// Gets the Category instance that classifies this message.
        /// </summary>
        public override ICategory Category { get { return Categories.Pppoe; } }

        /// <summary>
        /// Gets the request converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {}; } }

        /// <summary>
        /// Gets the response converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {}; } }

        /// <summary>
        /// Gets all fields.
        /// </summary>
        /// <returns>A sequence of all fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields() 
        {
            // The link is the only field in this message, for the request, the response and the ID
            // alike.
            return new IFieldDescriptor[]
            {
                new OltLinkIDFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Gets all ID fields.
        /// </summary>
        /// <returns>A sequence of all ID fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields() 
        {
            return new IFieldDescriptor[]
            {
                new OltLinkIDFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Gets all request fields.
        /// </summary>
        /// <returns>A sequence of all request fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() 
        {
            return new IFieldDescriptor[]
            {
                new OltLinkIDFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Gets all response fields.
        /// </summary>
        /// <returns>A sequence of all response fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() 
        {
            return new IFieldDescriptor[]
            {
                new OltLinkIDFieldDescriptor(),
            };
        }
        #endregion

        #region OltLinkIDFieldDescriptor
        
        /// <summary>
        /// An ID field descriptor for the OltLink field.
        /// </summary>
        private class OltLinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            #region FieldDescriptor Implementations

            /// <summary>
            /// Gets a short name for the field.
            /// </summary>
            public override string ShortName { get { return "OltLink"; } }

            /// <summary>
            /// Gets a long name for the field.
            /// </summary>
            public override string LongName { get { return "OLT Link"; } }

            /// <summary>
            /// Gets a long description for the field.
            /// </summary>
            public override string Description { get { return "Target OLT link (null/0 for all entries)"; } }

            /// <summary>
            /// Gets the value for this field from the specified type.
            /// </summary>
            /// <param name="parent">The parent class instance.</param>
            /// <returns>A MacAddress with the specified value.</returns>
            /// <exception cref="ArgumentNullException">When an invalid
            /// parameter is passed.</exception>
            /// <exception cref="ArgumentException">When an invalid
            /// parameter is passed.</exception>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // The request is checked before the response. Neither type derives from the other,
                // so the order does not change which branch matches.
                if (parent != null && typeof(DeletePppoeEntriesLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeletePppoeEntriesLegacyRequest) parent).OltLink;
                }
                if (parent != null && typeof(DeletePppoeEntriesLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeletePppoeEntriesLegacyResponse) parent).OltLink;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value for this field in the specified type.
            /// </summary>
            /// <param name="parent">The parent class instance.</param>
            /// <param name="value">The MacAddress value to set.</param>
            /// <exception cref="ArgumentNullException">When an invalid
            /// parameter is passed.</exception>
            /// <exception cref="ArgumentException">When an invalid
            /// parameter is passed.</exception>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // A null value reaches the OltLink setter, which throws ArgumentNullException.
                if (parent != null && typeof(DeletePppoeEntriesLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeletePppoeEntriesLegacyRequest) parent).OltLink = value;
                    return;
                }
                if (parent != null && typeof(DeletePppoeEntriesLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeletePppoeEntriesLegacyResponse) parent).OltLink = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
        #endregion
    }
}
