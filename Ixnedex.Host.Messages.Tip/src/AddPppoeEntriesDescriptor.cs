using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This describes the AddPppoeEntries opcode for generic tools: its request and response types,
    /// names, category, converters and per-field accessors.
    /// </summary>
    internal sealed class AddPppoeEntriesDescriptor : MessageDescriptor
    {
        #region MessageDescriptor base implementation
        
        #region Fundamental Properties
        
        /// <summary>
        /// Type of request supplied to the messaging API for this message
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(AddPppoeEntriesRequest); }
        }

        /// <summary>
        /// Type of response supplied by the messaging API for this message
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(AddPppoeEntriesResponse); }
        }

        /// <summary>
        /// Message ID for this message
        /// </summary>
        public override ushort MessageID
        {
            // This must match the MessageID reported by both AddPppoeEntriesRequest and
            // AddPppoeEntriesResponse, or the descriptor will not line up with the messages it
            // describes.
            get { return (ushort)MessageOpCode.AddPppoeEntries; }
        }

        #endregion

        #region Friendly Names

        /// <summary>
        /// Message short name for this message
        /// </summary>
        public override string ShortName
        {
            get { return "AddPppoeEntries"; }
        }

        /// <summary>
        /// Message long name for this message
        /// </summary>
        public override string LongName
        {
            get { return "Add PPPoE Entries"; }
        }

        /// <summary>
        /// Description message name for this message
        /// </summary>
        public override string Description
        {
            get { return "Get destination-based PPPoE entries"; }
        }

        #endregion

        #region Category

        /// <summary>
        /// <see cref="Category"/> for this message
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Pppoe; }
        }

        #endregion

        #region Message Converters
                
        /// <summary>
        /// Message converters attached to the Request for this message
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // The array is rebuilt on every read, so callers each get their own converter
                // instances.
                IMessageConverter[] ret = new IMessageConverter[1];

                // This turns an Add request into a Get response for the GetPppoeEntries opcode by
                // delegating to AddPppoeEntriesRequest.ToGetResponse.
                ret[0] = new MessageConverter<AddPppoeEntriesRequest, GetPppoeEntriesResponse>("To Get PPPoE Entries Response", (ushort)MessageOpCode.GetPppoeEntries, new MessagePartConverter<AddPppoeEntriesRequest, GetPppoeEntriesResponse>(
                         ToGetResponse ));

                return ret;
            }
        }

        /// <summary>
        /// Message converters attached to the Response for this message
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                // As with the request converters, a fresh array is returned on each access.
                IMessageConverter[] ret = new IMessageConverter[1];

                // This maps an Add response to a Get request for the same DestID through
                // AddPppoeEntriesResponse.ToGetRequest.
                ret[0] = new MessageConverter<AddPppoeEntriesResponse, GetPppoeEntriesRequest>("To Get PPPoE Entries Request", (ushort)MessageOpCode.GetPppoeEntries, new MessagePartConverter<AddPppoeEntriesResponse, GetPppoeEntriesRequest>(
                         ToGetRequest ));

                return ret;
            }
        }

        /// <summary>
        /// This static wrapper fits the MessagePartConverter delegate shape. It does no null check,
        /// so a null source throws when the instance method is called.
        /// </summary>
        private static GetPppoeEntriesResponse ToGetResponse( AddPppoeEntriesRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// This is the same delegate adapter for the response direction, also without a null check.
        /// </summary>
        private static GetPppoeEntriesRequest ToGetRequest( AddPppoeEntriesResponse source)
        {
            return source.ToGetRequest();
        }            
        
        #endregion

        #region All Known Fields

        /// <summary>
        /// Gets all known fields for this message
        /// </summary>
        /// <returns>An enumerable list of all <see cref="IFieldDescriptor"/> objects associated with this message</returns>
        /// <remarks>This returns all fields associated with this message. This includes associated ID, Request and Response fields. If a field appears in multiple groups,
        /// it will appear as multiple instances in this list.</remarks>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // A field listed under more than one group shows up once for each group. Order here is
            // DestID, then EntriesCount, then Entries, which matches their byte offsets 0, 2 and
            // 4.
            IFieldDescriptor[] ret = new IFieldDescriptor[3];

            ret[0] = new DestIDIDFieldDescriptor();
            ret[1] = new EntriesCountResponseFieldDescriptor();
            ret[2] = new EntriesResponseFieldDescriptor();

            return ret;
        }

        /// <summary>
        /// Gets all known ID fields for this message
        /// </summary>
        /// <returns>An enumerable list of ID <see cref="IFieldDescriptor"/> objects associated with this message</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // DestID is the only ID field. It is the value that identifies which destination the
            // exchange concerns.
            IFieldDescriptor[] ret = new IFieldDescriptor[1];

            ret[0] = new DestIDIDFieldDescriptor();

            return ret;
        }

        /// <summary>
        /// Gets all known Request fields for this message
        /// </summary>
        /// <returns>An enumerable list of <see cref="IFieldDescriptor"/> objects that are specific to a Request, associated with this message</returns>
        /// <remarks>This is a list of all fields that are specific to a Request in this message.</remarks>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // This list contains the same three descriptors as GetAllFields, in the same offset
            // order.
            IFieldDescriptor[] ret = new IFieldDescriptor[3];

            ret[0] = new DestIDIDFieldDescriptor();
            ret[1] = new EntriesCountResponseFieldDescriptor();
            ret[2] = new EntriesResponseFieldDescriptor();

            return ret;
        }
        
        /// <summary>
        /// Gets all known Response fields for this message
        /// </summary>
        /// <returns>An enumerable list of <see cref="IFieldDescriptor"/> objects that are specific to a Response, associated with this message</returns>
        /// <remarks>This is a list of all fields that are specific to a Response in this message.</remarks>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Only DestID is listed for responses, which matches AddPppoeEntriesResponse holding
            // nothing but DestID.
            IFieldDescriptor[] ret = new IFieldDescriptor[1];

            ret[0] = new DestIDIDFieldDescriptor();

            return ret;
        }
                                        
        #endregion
                                
        #endregion

        #region Field Helpers

        #region DestIDIDFieldDescriptor class

        /// <summary>
        /// Value of the DestID field in this message.
        /// </summary>
        /// <remarks>Target destination ID<br />Depending on what opcode this message has, this is located at:<br />GetPppoeEntriesRequest: Bytes 0-1, length 2<br />GetPppoeEntriesResponse: Bytes 0-1, length 2<br />AddPppoeEntriesRequest: Bytes 0-1, length 2<br />AddPppoeEntriesResponse: Bytes 0-1, length 2</remarks>
        private class DestIDIDFieldDescriptor : FieldDescriptor<ushort>
        {
            /// <summary>
            /// Gets the strong name of this field, without spaces.
            /// </summary>
            public override string ShortName
            {
                get { return "DestID"; }
            }

            /// <summary>
            /// Gets the friendly name of this field. This name can contain spaces, and be in multiple words.
            /// </summary>
            public override string LongName
            {
                // This long name is spelled out letter by letter from the short name "DestID".
                get { return "Dest I D"; }
            }

            /// <summary>
            /// Gets a description of this field. 
            /// </summary>
            public override string Description
            {
                get { return "Target destination ID"; }
            }
                        
            /// <summary>
            /// Gets the value of this field from the specified message.
            /// </summary>
            /// <param name="parent">Message to get this field from</param>
            /// <returns>The value of the field contained in that message.</returns>
            /// <exception cref="System.ArgumentNullException">Thrown if parent is <c>null</c></exception>
            /// <exception cref="System.ArgumentException">Thrown if parent is not the correct type of message for this field</exception>
            public override ushort GetValue(object parent)
            {
                // A null parent is rejected before any type test. This separates the
                // ArgumentNullException case from the wrong-type ArgumentException.
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The type is tested against each of the four PPPoE message types that carry
                // DestID at bytes 0-1. Any other type falls through to the ArgumentException.
                if (parent is GetPppoeEntriesRequest)
                    return ((GetPppoeEntriesRequest)(parent)).DestID;
                                
                if (parent is GetPppoeEntriesResponse)
                    return ((GetPppoeEntriesResponse)(parent)).DestID;

                if (parent is AddPppoeEntriesRequest)
                    return ((AddPppoeEntriesRequest)(parent)).DestID;

                if (parent is AddPppoeEntriesResponse)
                    return ((AddPppoeEntriesResponse)(parent)).DestID;
                                
                // This is reached only for non-null objects of none of the four types above.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of this field in the specified message.
            /// </summary>
            /// <param name="parent">Message to set this field from</param>
            /// <param name="value">Value to set this field to</param>
            /// <exception cref="System.ArgumentNullException">Thrown if parent is <c>null</c></exception>
            /// <exception cref="System.ArgumentException">Thrown if parent is not the correct type of message for this field</exception>
            public override void SetValue(object parent, ushort value)
            {
                // Null is checked first, for the same reason as in GetValue.
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Each branch returns right after assigning, so only one message type is ever
                // written to.
                if (parent is GetPppoeEntriesRequest)
                {
                    ((GetPppoeEntriesRequest)(parent)).DestID = value;
                    return;
                }
                    
                if (parent is GetPppoeEntriesResponse)
                {
                    ((GetPppoeEntriesResponse)(parent)).DestID = value;
                    return;
                }

                if (parent is AddPppoeEntriesRequest)
                {
                    ((AddPppoeEntriesRequest)(parent)).DestID = value;
                    return;
                }

                if (parent is AddPppoeEntriesResponse)
                {
                    ((AddPppoeEntriesResponse)(parent)).DestID = value;
                    return;
                }
                
                // An unknown parent type is rejected here, and nothing is modified.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
        }
            
        #endregion

        #region EntriesCountResponseFieldDescriptor class

        /// <summary>
        /// Value of the EntriesCount field in this message.
        /// </summary>
        /// <remarks>Number of elements in Entries<br />Depending on what opcode this message has, this is located at:<br />GetPppoeEntriesResponse: Bytes 2-3, length 2<br />AddPppoeEntriesRequest: Bytes 2-3, length 2</remarks>
        private class EntriesCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            /// <summary>
            /// Gets the strong name of this field, without spaces.
            /// </summary>
            public override string ShortName
            {
                get { return "EntriesCount"; }
            }

            /// <summary>
            /// Gets the friendly name of this field. This name can contain spaces, and be in multiple words.
            /// </summary>
            public override string LongName
            {
                get { return "Entries Count"; }
            }

            /// <summary>
            /// Gets a description of this field. 
            /// </summary>
            public override string Description
            {
                get { return "Number of elements in Entries"; }
            }

            /// <summary>
            /// Gets whether this field can be set. The count follows the Entries list and is read only.
            /// </summary>
            public override bool CanSetValue
            {
                // The count is derived from the Entries list, so generic tools are told not to set
                // it. Change the list instead.
                get { return false; }
            }
            
            /// <summary>
            /// Gets the value of this field from the specified message.
            /// </summary>
            /// <param name="parent">Message to get this field from</param>
            /// <returns>The value of the field contained in that message.</returns>
            /// <exception cref="System.ArgumentNullException">Thrown if parent is <c>null</c></exception>
            /// <exception cref="System.ArgumentException">Thrown if parent is not the correct type of message for this field</exception>
            public override ushort GetValue(object parent)
            {
                // Only the two messages that carry an Entries list expose a count. These are
                // GetPppoeEntriesResponse and AddPppoeEntriesRequest.
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetPppoeEntriesResponse)
                    return ((GetPppoeEntriesResponse)(parent)).EntriesCount;

                if (parent is AddPppoeEntriesRequest)
                    return ((AddPppoeEntriesRequest)(parent)).EntriesCount;
                
                // A DestID-only message such as AddPppoeEntriesResponse ends up here, because it
                // has no count.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region EntriesResponseFieldDescriptor class

        /// <summary>
        /// Value of the Entries field in this message.
        /// </summary>
        /// <remarks>PPPoE entries<br />Depending on what opcode this message has, this is located at:<br />GetPppoeEntriesResponse: Bytes 4-1499, length 105t<br />AddPppoeEntriesRequest: Bytes 4-1499, length 105t</remarks>
        private class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.DestPppoeEntry>>
        {
            /// <summary>
            /// Gets the strong name of this field, without spaces.
            /// </summary>
            public override string ShortName
            {
                get { return "Entries"; }
            }

            /// <summary>
            /// Gets the friendly name of this field. This name can contain spaces, and be in multiple words.
            /// </summary>
            public override string LongName
            {
                get { return "Entries"; }
            }

            /// <summary>
            /// Gets a description of this field. 
            /// </summary>
            public override string Description
            {
                get { return "PPPoE entries"; }
            }

            /// <summary>
            /// This describes the element type, DestPppoeEntry, to generic list editors.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // The three null arguments are passed through unchanged. A new instance of this
                // descriptor is supplied as the field descriptor for the list.
                return new ListFieldInfo<Structures.DestPppoeEntry>(null, null, new EntriesResponseFieldDescriptor(), null);
            }            
                        
            /// <summary>
            /// Gets the value of this field from the specified message.
            /// </summary>
            /// <param name="parent">Message to get this field from</param>
            /// <returns>The value of the field contained in that message.</returns>
            /// <exception cref="System.ArgumentNullException">Thrown if parent is <c>null</c></exception>
            /// <exception cref="System.ArgumentException">Thrown if parent is not the correct type of message for this field</exception>
            public override BoundedList<Structures.DestPppoeEntry> GetValue(object parent)
            {
                // Null is rejected first, so the wrong-type error below only ever covers non-null
                // objects.
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The list is returned by reference, so edits made through it change the message
                // itself.
                if (parent is GetPppoeEntriesResponse)
                    return ((GetPppoeEntriesResponse)(parent)).Entries;

                if (parent is AddPppoeEntriesRequest)
                    return ((AddPppoeEntriesRequest)(parent)).Entries;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of this field in the specified message.
            /// </summary>
            /// <param name="parent">Message to set this field from</param>
            /// <param name="value">Value to set this field to</param>
            /// <exception cref="System.ArgumentNullException">Thrown if parent is <c>null</c></exception>
            /// <exception cref="System.ArgumentException">Thrown if parent is not the correct type of message for this field</exception>
            public override void SetValue(object parent, BoundedList<Structures.DestPppoeEntry> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The supplied list is stored as given, by reference. No copy is made here.
                if (parent is GetPppoeEntriesResponse)
                {
                    ((GetPppoeEntriesResponse)(parent)).Entries = value;
                    return;
                }
                    
                if (parent is AddPppoeEntriesRequest)
                {
                    ((AddPppoeEntriesRequest)(parent)).Entries = value;
                    return;
                }
                
                // Messages without an Entries list, such as the DestID-only ones, are rejected.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #endregion
    }
}
