/*
 * Describes the set-broadcast-rate-filtering message (ID 574) to the message framework: its
 * request and response classes, names, category, field lists, and converters to the get message
 * (ID 573). The set request carries the port label and the rate to apply, while the response
 * carries only the port label. Converters pair classes with matching fields: set request to get
 * response, and set response to get request. Two nested field descriptors, written the same way as
 * those in the get descriptor, read and write UniPort and Rate by testing the runtime type of the
 * object they are given.
 */
#region

using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state; each converter list and field list is built anew on every call.
    /// </summary>
    internal sealed class SetOnuPortBroadcastRateFilteringDescriptor : MessageDescriptor
    {
        #region Constructors

        #endregion

        #region Public Properties

        public override Type RequestType
        {
            get
            {
                return typeof (SetOnuPortBroadcastRateFilteringRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof (SetOnuPortBroadcastRateFilteringResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                // The set request and set response classes report this same 574 through
                // IMessagePart.MessageID.
                return 574;
            }
        }

        public override string ShortName
        {
            get
            {
                return "SetOnuPortBroadcastRateFiltering";
            }
        }

        public override string LongName
        {
            get
            {
                return "Set ONU Port Broadcast Rate Filtering";
            }
        }

        public override string Description
        {
            get
            {
                return
                    "Sets a limit on the number of broadcast frames that can be received through the ONU's Ethernet interface";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.OnuManagement;
            }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A set request holds UniPort and Rate, as a get response does, so the values
                // being written can be presented as the result of a read under message 573.
                var converterToGetResponse =
                    new MessageConverter
                        <SetOnuPortBroadcastRateFilteringRequest, GetOnuPortBroadcastRateFilteringResponse>
                        ("To Get ONU Port Broadcast Rate Filtering Response",
                            573, ToGetResponse);
                return new IMessageConverter[] {converterToGetResponse};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A set response holds only UniPort, matching a get request, so after a write the
                // same port can be read back.
                var converterFromResponse =
                    new MessageConverter
                        <SetOnuPortBroadcastRateFilteringResponse, GetOnuPortBroadcastRateFilteringRequest>
                        ("To Get ONU Port Broadcast Rate Filtering Request",
                            573, ToGetRequest);

                return new IMessageConverter[] {converterFromResponse};
            }
        }

        #endregion

        /// <summary>
        /// These forward to the message classes. Those methods copy UniPort through Clone, and
        /// ToGetResponse copies Rate as well.
        /// </summary>
        private static GetOnuPortBroadcastRateFilteringResponse ToGetResponse(
            SetOnuPortBroadcastRateFilteringRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuPortBroadcastRateFilteringRequest ToGetRequest(
            SetOnuPortBroadcastRateFilteringResponse source)
        {
            return source.ToGetRequest();
        }

        #region Public Methods

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var fields = new IFieldDescriptor[] {new UniPortIDFieldDescriptor(), new RateResponseFieldDescriptor()};
            return fields;
        }

        /// <summary>
        /// UniPort alone identifies the port; it is also the field
        /// SetOnuPortBroadcastRateFilteringRequest.SendResult compares between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            var fields = new IFieldDescriptor[] {new UniPortIDFieldDescriptor()};
            return fields;
        }

        /// <summary>
        /// The set request sends both the port label and the rate to apply, the reverse of the get
        /// descriptor, where Rate sits only on the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            var fields = new IFieldDescriptor[] {new UniPortIDFieldDescriptor(), new RateResponseFieldDescriptor()};
            return fields;
        }

        /// <summary>
        /// The response carries back only UniPort, so Rate is absent here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var fields = new IFieldDescriptor[] {new UniPortIDFieldDescriptor()};
            return fields;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Same checks as the get descriptor's UniPortIDFieldDescriptor. The two are separate
        /// classes, so a change to the type tests has to be made in both.
        /// </summary>
        private class UniPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            #region Public Properties

            public override string ShortName
            {
                get
                {
                    return "UniPort";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Uni Port";
                }
            }

            public override string Description
            {
                get
                {
                    return "ONU UNI port label";
                }
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Tries the get request, get response, set request and set response classes in that
            /// order using IsAssignableFrom, so derived types match too. Null throws
            /// ArgumentNullException, and an unrelated object throws ArgumentException.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof (GetOnuPortBroadcastRateFilteringRequest).IsAssignableFrom(
                    parent.GetType()))
                {
                    return ((GetOnuPortBroadcastRateFilteringRequest) parent).UniPort;
                }
                if ((parent != null) && typeof (GetOnuPortBroadcastRateFilteringResponse).IsAssignableFrom(
                    parent.GetType()))
                {
                    return ((GetOnuPortBroadcastRateFilteringResponse) parent).UniPort;
                }
                if ((parent != null) && typeof (SetOnuPortBroadcastRateFilteringRequest).IsAssignableFrom(
                    parent.GetType()))
                {
                    return ((SetOnuPortBroadcastRateFilteringRequest) parent).UniPort;
                }
                if ((parent != null) && typeof (SetOnuPortBroadcastRateFilteringResponse).IsAssignableFrom(
                    parent.GetType()))
                {
                    return ((SetOnuPortBroadcastRateFilteringResponse) parent).UniPort;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the matching class's UniPort property; on the set classes a null
            /// value makes that setter throw ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof (GetOnuPortBroadcastRateFilteringRequest).IsAssignableFrom(
                    parent.GetType()))
                {
                    ((GetOnuPortBroadcastRateFilteringRequest) parent).UniPort = value;
                    return;
                }
                if ((parent != null) && typeof (GetOnuPortBroadcastRateFilteringResponse).IsAssignableFrom(
                    parent.GetType()))
                {
                    ((GetOnuPortBroadcastRateFilteringResponse) parent).UniPort = value;
                    return;
                }
                if ((parent != null) && typeof (SetOnuPortBroadcastRateFilteringRequest).IsAssignableFrom(
                    parent.GetType()))
                {
                    ((SetOnuPortBroadcastRateFilteringRequest) parent).UniPort = value;
                    return;
                }
                if ((parent != null) && typeof (SetOnuPortBroadcastRateFilteringResponse).IsAssignableFrom(
                    parent.GetType()))
                {
                    ((SetOnuPortBroadcastRateFilteringResponse) parent).UniPort = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// Rate exists only on the get response and the set request, the two classes that carry the
        /// limit in packets per second.
        /// </summary>
        private class RateResponseFieldDescriptor : FieldDescriptor<uint>
        {
            #region Public Properties

            public override string ShortName
            {
                get
                {
                    return "Rate";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Rate";
                }
            }

            public override string Description
            {
                get
                {
                    return "Maximum rate of broadcast traffic in packets per second";
                }
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// A SetOnuPortBroadcastRateFilteringResponse passed here matches neither test and
            /// throws ArgumentException, because the response holds no rate.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof (GetOnuPortBroadcastRateFilteringResponse).IsAssignableFrom(
                    parent.GetType()))
                {
                    return ((GetOnuPortBroadcastRateFilteringResponse) parent).Rate;
                }
                if ((parent != null) && typeof (SetOnuPortBroadcastRateFilteringRequest).IsAssignableFrom(
                    parent.GetType()))
                {
                    return ((SetOnuPortBroadcastRateFilteringRequest) parent).Rate;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// No range check is made here or in the set request's Rate setter, so 0 and
            /// uint.MaxValue are both stored as given.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof (GetOnuPortBroadcastRateFilteringResponse).IsAssignableFrom(
                    parent.GetType()))
                {
                    ((GetOnuPortBroadcastRateFilteringResponse) parent).Rate = value;
                    return;
                }
                if ((parent != null) && typeof (SetOnuPortBroadcastRateFilteringRequest).IsAssignableFrom(
                    parent.GetType()))
                {
                    ((SetOnuPortBroadcastRateFilteringRequest) parent).Rate = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
    }
}
