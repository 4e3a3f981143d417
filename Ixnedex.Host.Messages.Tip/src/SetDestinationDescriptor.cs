/*
 * Describes the set-destination message to the framework: its request and response types, names,
 * category, fields and converters to the related get-destination messages. Each nested field
 * descriptor tests the parent object against a fixed list of message types in turn and reads or
 * writes the matching property, so one descriptor serves every set or get message that shares the
 * field. A parent of no listed type throws ArgumentException. DestId is the only ID field and the
 * only response field; DomainId, LinksCount and Links are request fields, and LinksCount can only
 * be read. Both converters hand off to methods on the source message and target message 0x195.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

    internal sealed class SetDestinationDescriptor : MessageDescriptor
    {
        #region Category

        public override ICategory Category { get { return Categories.Domain; } }

        #endregion

        #region FieldDescriptors

        /// <summary>
        /// All four fields, in the same order GetRequestFields uses. Each call builds new
        /// descriptor instances, so callers get fresh objects every time.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DestIdIDFieldDescriptor(),
                           new DomainIdRequestFieldDescriptor(),
                           new LinksCountRequestFieldDescriptor(),
                           new LinksRequestFieldDescriptor()
                       };
        }

        /// <summary>
        /// DestId is the only identifying field, and it is also the only field listed for the
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DestIdIDFieldDescriptor()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DestIdIDFieldDescriptor(),
                           new DomainIdRequestFieldDescriptor(),
                           new LinksCountRequestFieldDescriptor(),
                           new LinksRequestFieldDescriptor()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DestIdIDFieldDescriptor()
                       };
        }

        /// <summary>
        /// Serves four message types. The checks run in order, and the first type the parent
        /// matches decides which DestId property is read or written.
        /// </summary>
        private class DestIdIDFieldDescriptor : FieldDescriptor<ushort>
        {
            #region Names

            public override string ShortName { get { return "DestId"; } }
            public override string LongName { get { return "Dest ID"; } }
            public override string Description { get { return "Destination ID (user-defined)"; } }

            #endregion

            #region Getter/Setters

            public override ushort GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before any type test is made.
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (SetDestinationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetDestinationRequest) parent).DestId;
                if (parent != null && typeof (SetDestinationResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetDestinationResponse) parent).DestId;
                if (parent != null && typeof (GetDestinationRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetDestinationRequest) parent).DestId;
                if (parent != null && typeof (GetDestinationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetDestinationResponse) parent).DestId;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (SetDestinationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetDestinationRequest) parent).DestId = value;
                else if (parent != null && typeof (SetDestinationResponse).IsAssignableFrom(parent.GetType()))
                    ((SetDestinationResponse) parent).DestId = value;
                else if (parent != null && typeof (GetDestinationRequest).IsAssignableFrom(parent.GetType()))
                    ((GetDestinationRequest) parent).DestId = value;
                else if (parent != null && typeof (GetDestinationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetDestinationResponse) parent).DestId = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// DomainId exists only on SetDestinationRequest and GetDestinationResponse. A
        /// SetDestinationResponse or GetDestinationRequest parent is rejected here even though
        /// DestId accepts both.
        /// </summary>
        private class DomainIdRequestFieldDescriptor : FieldDescriptor<ushort>
        {
            #region Names

            public override string ShortName { get { return "DomainId"; } }
            public override string LongName { get { return "Domain ID"; } }
            public override string Description { get { return "Domain ID (must correspond to an existing domain)"; } }

            #endregion

            #region Getter/Setters

            public override ushort GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (SetDestinationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetDestinationRequest) parent).DomainId;
                if (parent != null && typeof (GetDestinationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetDestinationResponse) parent).DomainId;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (SetDestinationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetDestinationRequest) parent).DomainId = value;
                else if (parent != null && typeof (GetDestinationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetDestinationResponse) parent).DomainId = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// Read-only: CanSetValue is false and no SetValue override is given. The value always
        /// comes from the message's own LinksCount property, so the count cannot be set apart from
        /// the list it describes.
        /// </summary>
        private class LinksCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            #region Properties

            public override string ShortName { get { return "LinksCount"; } }
            public override string LongName { get { return "Links Count"; } }
            public override string Description { get { return "Number of elements in Links"; } }
            public override bool CanSetValue { get { return false; } }

            #endregion

            #region Getter/Setter

            public override byte GetValue(object parent)
            {
                // Accepts the same two parent types as DomainId and Links, so the count is always
                // read from the message that owns the Links list.
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (SetDestinationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetDestinationRequest) parent).LinksCount;
                if (parent != null && typeof (GetDestinationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetDestinationResponse) parent).LinksCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// Exposes the Links list of SetDestinationRequest and GetDestinationResponse. Replacing it
        /// goes through each message type's own Links setter.
        /// </summary>
        private class LinksRequestFieldDescriptor : FieldDescriptor<BoundedList<Structures.DestinationLink>>
        {
            #region Names

            public override string ShortName { get { return "Links"; } }
            public override string LongName { get { return "Links"; } }
            public override string Description
            {
                get { return "The set of links (must all terminate at the same ONU port)"; }
            }

            #endregion

            /// <summary>
            /// Passes the value 8 and a new instance of this same descriptor, with the first and
            /// last arguments left null. Each call builds a new ListFieldInfo.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Structures.DestinationLink>(null, 8,
                                                                     new LinksRequestFieldDescriptor(),
                                                                     null);
            }

            #region Getter/Setter

            /// <summary>
            /// The same ordered type test as the other fields: the set request is checked first,
            /// then the get response, and anything else throws ArgumentException.
            /// </summary>
            public override BoundedList<Structures.DestinationLink> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (SetDestinationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetDestinationRequest) parent).Links;
                if (parent != null && typeof (GetDestinationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetDestinationResponse) parent).Links;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through the matching message's Links setter, so any checks there
            /// apply to the value passed in.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Structures.DestinationLink> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (SetDestinationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetDestinationRequest) parent).Links = value;
                else if (parent != null && typeof (GetDestinationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetDestinationResponse) parent).Links = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion

        #region MessageDescriptor

        public override Type RequestType { get { return typeof (SetDestinationRequest); } }
        public override Type ResponseType { get { return typeof (SetDestinationResponse); } }
        /// <summary>
        /// Written in decimal, unlike the hex IDs used elsewhere; 406 is 0x196.
        /// </summary>
        public override ushort MessageID { get { return 406; } }
        public override string ShortName { get { return "SetDestination"; } }
        public override string LongName { get { return "Set Destination"; } }

        public override string Description
        {
            get
            {
                return "Specifies downstream and upstream traffic rules for a set links terminating at the same ONU port";
            }
        }

        /// <summary>
        /// One converter turns a SetDestinationRequest into a GetDestinationResponse tagged with
        /// message ID 0x195. A new array and converter are built on each access.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                           {
                               new MessageConverter<SetDestinationRequest, GetDestinationResponse>
                                   ("To Get Destination Response", 0x195, ToGetResponse),
                           };
            }
        }

        /// <summary>
        /// Static adapter that supplies the converter with a delegate. The conversion itself is
        /// SetDestinationRequest.ToGetResponse.
        /// </summary>
        private static GetDestinationResponse ToGetResponse(SetDestinationRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// One converter in the response direction turns a SetDestinationResponse into a
        /// GetDestinationRequest, also tagged 0x195, so a confirmed set can be followed by a get
        /// for the same destination.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                           {
                               new MessageConverter<SetDestinationResponse, GetDestinationRequest>
                                   ("To Get Destination Request", 0x195, ToGetRequest),
                           };
            }
        }

        /// <summary>
        /// Static adapter for the converter delegate. The conversion itself is
        /// SetDestinationResponse.ToGetRequest.
        /// </summary>
        private static GetDestinationRequest ToGetRequest(SetDestinationResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion
    }
    #endregion
}
