/*
 * Describes the get-broadcast-rate-filtering message (ID 573) to the message framework: which
 * request and response classes it uses, how it is named and categorised, which fields each side
 * carries, and how either side turns into the matching set message (ID 574). Two nested field
 * descriptors read and write UniPort and Rate on the four get and set request and response classes
 * by testing the runtime type of the object they are given. The request carries only the port
 * label and the response adds the rate. Each converter pairs two classes that hold the same
 * fields.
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
    /// Holds no state: every property and method builds its result anew, so each call returns fresh
    /// converter arrays and fresh field descriptor instances.
    /// </summary>
    internal sealed class GetOnuPortBroadcastRateFilteringDescriptor : MessageDescriptor
    {
        #region Constructors

        #endregion

        #region Public Properties

        public override Type RequestType
        {
            get
            {
                return typeof (GetOnuPortBroadcastRateFilteringRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof (GetOnuPortBroadcastRateFilteringResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                // The converters below target 574, which is the ID the Set descriptor and the Set
                // request and response classes report.
                return 573;
            }
        }

        public override string ShortName
        {
            get
            {
                return "GetOnuPortBroadcastRateFiltering";
            }
        }

        public override string LongName
        {
            get
            {
                return "Get ONU Port Broadcast Rate Filtering";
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
                // A get request carries only UniPort, the same field set as a set response, so
                // this converter turns a get request into a set response for message 574 by
                // forwarding to ToSetResponse.
                var converterToSetResponse =
                    new MessageConverter
                        <GetOnuPortBroadcastRateFilteringRequest, SetOnuPortBroadcastRateFilteringResponse>
                        ("To Set ONU Port Broadcast Rate Filtering Response",
                            574, ToSetResponse);
                return new IMessageConverter[] {converterToSetResponse};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A get response carries UniPort and Rate, exactly what a set request needs, so a
                // rate read back from the ONU can become a set request that writes it again.
                var converterFromResponse =
                    new MessageConverter
                        <GetOnuPortBroadcastRateFilteringResponse, SetOnuPortBroadcastRateFilteringRequest>
                        ("To Set ONU Port Broadcast Rate Filtering Request",
                            574, ToSetRequest);

                return new IMessageConverter[] {converterFromResponse};
            }
        }

        #endregion

        /// <summary>
        /// Static method groups handed to MessageConverter; they only forward to the conversion
        /// methods on the message classes, which do the field copying.
        /// </summary>
        private static SetOnuPortBroadcastRateFilteringResponse ToSetResponse(
            GetOnuPortBroadcastRateFilteringRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOnuPortBroadcastRateFilteringRequest ToSetRequest(
            GetOnuPortBroadcastRateFilteringResponse source)
        {
            return source.ToSetRequest();
        }

        #region Public Methods

        /// <summary>
        /// Union of the request and response fields, with UniPort listed first.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var fields = new IFieldDescriptor[] {new UniPortIDFieldDescriptor(), new RateResponseFieldDescriptor()};
            return fields;
        }

        /// <summary>
        /// UniPort alone identifies which port the message is about; Rate is data, not identity.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            var fields = new IFieldDescriptor[] {new UniPortIDFieldDescriptor()};
            return fields;
        }

        /// <summary>
        /// The get request sends only the port label, so RateResponseFieldDescriptor is left out
        /// here and appears only among the response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            var fields = new IFieldDescriptor[] {new UniPortIDFieldDescriptor()};
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var fields = new IFieldDescriptor[] {new UniPortIDFieldDescriptor(), new RateResponseFieldDescriptor()};
            return fields;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Reads and writes UniPort on all four get and set classes, since each of them carries the
        /// port label. The Set descriptor holds its own copy of this class with the same checks, so
        /// a change to the type tests has to be made in both.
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
            /// Tests the runtime type against each class in turn with IsAssignableFrom, so derived
            /// types also match. Null throws ArgumentNullException, and an unrelated object such as
            /// a string falls through to ArgumentException.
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
            /// Uses the same type tests as GetValue and returns right after the matching
            /// assignment. A null value reaches the message class's UniPort setter, and on the set
            /// request and set response classes that setter throws ArgumentNullException.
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
        /// Only the get response and the set request hold Rate, so this descriptor accepts just
        /// those two classes.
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
            /// For example, a GetOnuPortBroadcastRateFilteringRequest matches neither test and
            /// throws ArgumentException, because that class carries no rate to read.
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
            /// Assigns the uint unchanged. The set request's Rate setter makes no range check, so
            /// any value from 0 to 4294967295 is stored as given.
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
