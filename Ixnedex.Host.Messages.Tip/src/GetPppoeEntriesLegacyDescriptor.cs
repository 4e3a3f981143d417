using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Contains the specification for the GetPppoeEntriesLegacy message pair.
    /// </summary>
    internal sealed class GetPppoeEntriesLegacyDescriptor : MessageDescriptor
    {

        #region MessageDescriptor Abstract Implementations

        /// <summary>
        /// Gets the Type to use for request instances.
        /// </summary>
        public override Type RequestType { get { return typeof(GetPppoeEntriesLegacyRequest); } }

        /// <summary>
        /// Gets the Type to use for response instances.
        /// </summary>
        public override Type ResponseType { get { return typeof(GetPppoeEntriesLegacyResponse); } }

        /// <summary>
        /// Gets the MessageId that identifies this message instance.
        /// </summary>
        public override ushort MessageID { get { return 256; } }

        /// <summary>
        /// Gets a short name for the command.
        /// </summary>
        public override string ShortName { get { return "GetPppoeEntriesLegacy"; } }

        /// <summary>
        /// Gets a longer descriptive name for the command.
        /// </summary>
        public override string LongName { get { return "Get PPPoE Entries (Legacy)"; } }

        /// <summary>
        /// Gets a long description for the command.
        /// </summary>
        public override string Description { get { return "Get OLT PPPoE entries"; } }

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
            // The order is OltLink first, then Entries, matching the order in which the response
            // packs them.
            return new IFieldDescriptor[]
            {
                new OltLinkIDFieldDescriptor(),
                new EntriesResponseFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Gets all ID fields.
        /// </summary>
        /// <returns>A sequence of all ID fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields() 
        {
            // OltLink is the only ID field. It is the same value that SendResult compares between
            // the request and the response.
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
            // The request carries only the link. Entries is a response-only field.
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
            // Must list the same fields as GetAllFields, since every field here is part of the
            // response.
            return new IFieldDescriptor[]
            {
                new OltLinkIDFieldDescriptor(),
                new EntriesResponseFieldDescriptor(),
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
                // The parent may be the request or the response. Any other type falls through to
                // the ArgumentException.
                if (parent != null && typeof(GetPppoeEntriesLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeEntriesLegacyRequest) parent).OltLink;
                }
                if (parent != null && typeof(GetPppoeEntriesLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeEntriesLegacyResponse) parent).OltLink;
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
                // A null value reaches the OltLink setter, which throws ArgumentNullException.
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetPppoeEntriesLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeEntriesLegacyRequest) parent).OltLink = value;
                    return;
                }
                if (parent != null && typeof(GetPppoeEntriesLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeEntriesLegacyResponse) parent).OltLink = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
        #endregion

        #region EntriesResponseFieldDescriptor
        
        /// <summary>
        /// A standard response field descriptor for the Entries field.
        /// </summary>
        private class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.OltLegacyPppoeEntry>>
        {
            #region FieldDescriptor Implementations

            /// <summary>
            /// Gets a short name for the field.
            /// </summary>
            public override string ShortName { get { return "Entries"; } }

            /// <summary>
            /// Gets a long name for the field.
            /// </summary>
            public override string LongName { get { return "Entries"; } }

            /// <summary>
            /// Gets a long description for the field.
            /// </summary>
            public override string Description { get { return "PPPoE entries"; } }

            /// <summary>
            /// Gets a non-null list field instance.
            /// </summary>
            /// <returns>The List field info instance.</returns>
            public override IListFieldInfo GetListInfo()
            {
                // A new list info is returned on each call, never null.
                return new ListFieldInfo<Structures.OltLegacyPppoeEntry>();
            }

            /// <summary>
            /// Gets the value for this field from the specified type.
            /// </summary>
            /// <param name="parent">The parent class instance.</param>
            /// <returns>A BoundedList of Structures.OltLegacyPppoeEntry with the specified value.</returns>
            /// <exception cref="ArgumentNullException">When an invalid
            /// parameter is passed.</exception>
            /// <exception cref="ArgumentException">When an invalid
            /// parameter is passed.</exception>
            public override BoundedList<Structures.OltLegacyPppoeEntry> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetPppoeEntriesLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeEntriesLegacyResponse) parent).Entries;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value for this field in the specified type.
            /// </summary>
            /// <param name="parent">The parent class instance.</param>
            /// <param name="value">The BoundedList of Structures.OltLegacyPppoeEntry value to set.</param>
            /// <exception cref="ArgumentNullException">When an invalid
            /// parameter is passed.</exception>
            /// <exception cref="ArgumentException">When an invalid
            /// parameter is passed.</exception>
            public override void SetValue(object parent, BoundedList<Structures.OltLegacyPppoeEntry> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // Assigning through the Entries setter means a list with different bounds throws
                // ArgumentException.
                if (parent != null && typeof(GetPppoeEntriesLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeEntriesLegacyResponse) parent).Entries = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
        #endregion
    }
}
