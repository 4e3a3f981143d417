/*
 * Describes the TIP add-multicast-groups exchange to the message framework. It ties
 * AddTelbezoMulticastGroupsRequest and AddTelbezoMulticastGroupsResponse to the request's message
 * ID, its names and the Telbezo category, and lists how their fields are read and written. Two
 * converters turn an add request or response into the matching delete message by calling the
 * message's own ToDeleteRequest or ToDeleteResponse, which clone the fields into a new object.
 * Nested field descriptors reach into message objects through runtime type checks: TargetPort is
 * the single ID field, while Groups exists only on requests. Each property and field-list call
 * builds new arrays and descriptor instances, so nothing is cached.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// No access modifier is given, so the class is internal to its assembly.
    /// </summary>
    sealed class AddTelbezoMulticastGroupsDescriptor
        : MessageDescriptor
    {
        #region MessageDescriptor Implementation

        /// <summary>
        /// .NET request type converted by this descriptor instance
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(AddTelbezoMulticastGroupsRequest); }
        }

        /// <summary>
        /// .NET response type converted by this descriptor instance
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(AddTelbezoMulticastGroupsResponse); }
        }

        /// <summary>
        /// Numeric ID of the TIP message handled by this descriptor
        /// </summary>
        public override ushort MessageID
        {
            // The descriptor is keyed by the request's ID only, while the response reports its own
            // AddTelbezoMulticastGroupsResponse ID through IMessagePart.MessageID.
            get { return (ushort)TipMessageType.AddTelbezoMulticastGroupsRequest; }
        }

        /// <summary>
        /// Short human-readable name for the message
        /// </summary>
        public override string ShortName
        {
            get { return "AddTelbezoMulticastGroups"; }
        }

        /// <summary>
        /// Long human-readable name for the message
        /// </summary>
        public override string LongName
        {
            get { return "TELBEZO Add Multicast Groups"; }
        }

        /// <summary>
        /// Human-readable description of the message
        /// </summary>
        public override string Description
        {
            get { return "Manage the list of multicast groups for an ONU port"; }
        }

        /// <summary>
        /// Category of the message handled by this descriptor
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // The single converter pairs a display label and the target message's ID with
            // ToDeleteRequest. The resulting DeleteTelbezoMulticastGroupsRequest holds clones of
            // TargetPort and Groups, so edits to the converted message leave the source unchanged.
            get { return new IMessageConverter[]
                { 
                    new MessageConverter<AddTelbezoMulticastGroupsRequest, DeleteTelbezoMulticastGroupsRequest>("To TELBEZO Delete Multicast Groups Request", (ushort)TipMessageType.DeleteTelbezoMulticastGroupsRequest, ToDeleteRequest),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // This mirrors the request converter: the delete response gets a clone of TargetPort,
            // which is the only field the add response carries.
            get { return new IMessageConverter[]
                { 
                    new MessageConverter<AddTelbezoMulticastGroupsResponse, DeleteTelbezoMulticastGroupsResponse>("To TELBEZO Delete Multicast Groups Response", (ushort)TipMessageType.DeleteTelbezoMulticastGroupsResponse, ToDeleteResponse),
                };
            }
        }

        #endregion // MessageDescriptor Implementation
        #region Conversion Methods

        /// <summary>
        /// This static adapter matches the converter's delegate shape and forwards to the message
        /// itself, so the copy rules live in AddTelbezoMulticastGroupsRequest.ToDeleteRequest.
        /// </summary>
        private static DeleteTelbezoMulticastGroupsRequest ToDeleteRequest(AddTelbezoMulticastGroupsRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static DeleteTelbezoMulticastGroupsResponse ToDeleteResponse(AddTelbezoMulticastGroupsResponse source)
        {
            return source.ToDeleteResponse();
        }

        #endregion Conversion Methods
        #region FieldDescriptors

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
                new GroupsRequestFieldDescriptor(),

            };
        }

        /// <summary>
        /// TargetPort is the ID field because both directions carry it. After a successful
        /// exchange, each Send overload's SendResult compares the TargetPort of the request and the
        /// response and throws IDFieldMismatchException when they differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
                new GroupsRequestFieldDescriptor(),

            };
        }

        /// <summary>
        /// The response carries only TargetPort, so listing Groups here would make
        /// GroupsRequestFieldDescriptor throw ArgumentException for every response object.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
            };
        }

        #region TargetPortIDField

        private class TargetPortIDFieldDescriptor
            : FieldDescriptor<TelbezoOnuPortLabel>
        {
            public override string ShortName
            {
                get { return "TargetPort"; }
            }

            public override string LongName
            {
                get { return "Target Port"; }
            }

            public override string Description
            {
                get { return "Target ONU port"; }
            }

            /// <summary>
            /// The parent's runtime type is tested in order, and the matching message's TargetPort
            /// is returned. Delete types are accepted too, so one descriptor serves messages
            /// produced by the converters. For example, a DeleteTelbezoMulticastGroupsResponse
            /// fails the first three tests and matches the fourth, while a
            /// GetTelbezoMulticastGroupsRequest matches none and throws ArgumentException.
            /// </summary>
            public override TelbezoOnuPortLabel GetValue(object parent)
            {
                if (parent == null)
                	throw new ArgumentNullException("parent");

                if (parent is AddTelbezoMulticastGroupsRequest)
                    return ((AddTelbezoMulticastGroupsRequest)parent).TargetPort;

                if (parent is AddTelbezoMulticastGroupsResponse)
                    return ((AddTelbezoMulticastGroupsResponse)parent).TargetPort;

                if (parent is DeleteTelbezoMulticastGroupsRequest)
                    return ((DeleteTelbezoMulticastGroupsRequest)parent).TargetPort;

                if (parent is DeleteTelbezoMulticastGroupsResponse)
                    return ((DeleteTelbezoMulticastGroupsResponse)parent).TargetPort;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// This uses the same type dispatch as GetValue. For the add request and response, the
            /// TargetPort property setter rejects a null value with ArgumentNullException, and the
            /// value is stored by reference, not cloned.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuPortLabel value)
            {
                if (parent == null)
                	throw new ArgumentNullException("parent");

                if (parent is AddTelbezoMulticastGroupsRequest)
                {
                    ((AddTelbezoMulticastGroupsRequest)parent).TargetPort = value;
                    return;
                }

                if (parent is AddTelbezoMulticastGroupsResponse)
                {
                    ((AddTelbezoMulticastGroupsResponse)parent).TargetPort = value;
                    return;
                }

                if (parent is DeleteTelbezoMulticastGroupsRequest)
                {
                    ((DeleteTelbezoMulticastGroupsRequest)parent).TargetPort = value;
                    return;
                }

                if (parent is DeleteTelbezoMulticastGroupsResponse)
                {
                    ((DeleteTelbezoMulticastGroupsResponse)parent).TargetPort = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion // TargetPortIDField

        #region GroupsRequestField

        /// <summary>
        /// Groups is described as one TelbezoMulticastGroupListBase value, not as a list field, so
        /// no GetListInfo is overridden. The concrete list type comes from the message, and a new
        /// add request starts with TelbezoMulticastGroupListUnknown.
        /// </summary>
        private class GroupsRequestFieldDescriptor
            : FieldDescriptor<TelbezoMulticastGroupListBase>
        {
            public override string ShortName
            {
                get { return "Groups"; }
            }

            public override string LongName
            {
                get { return "Groups"; }
            }

            public override string Description
            {
                get { return "List of multicast groups"; }
            }

            /// <summary>
            /// Only the two request types carry Groups. Either response type, which has no such
            /// property, reaches the ArgumentException.
            /// </summary>
            public override TelbezoMulticastGroupListBase GetValue(object parent)
            {
                if (parent == null)
                	throw new ArgumentNullException("parent");

                if (parent is AddTelbezoMulticastGroupsRequest)
                    return ((AddTelbezoMulticastGroupsRequest)parent).Groups;

                if (parent is DeleteTelbezoMulticastGroupsRequest)
                    return ((DeleteTelbezoMulticastGroupsRequest)parent).Groups;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// On AddTelbezoMulticastGroupsRequest the Groups setter rejects null and accepts any
            /// subtype of TelbezoMulticastGroupListBase. That request's Unpack later replaces the
            /// list with whatever subtype TelbezoMulticastGroupListBase.StaticUnpack returns.
            /// </summary>
            public override void SetValue(object parent, TelbezoMulticastGroupListBase value)
            {
                if (parent == null)
                	throw new ArgumentNullException("parent");

                if (parent is AddTelbezoMulticastGroupsRequest)
                {
                    ((AddTelbezoMulticastGroupsRequest)parent).Groups = value;
                    return;
                }

                if (parent is DeleteTelbezoMulticastGroupsRequest)
                {
                    ((DeleteTelbezoMulticastGroupsRequest)parent).Groups = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion // GroupsRequestField

        #endregion // FieldDescriptors
    }
}
