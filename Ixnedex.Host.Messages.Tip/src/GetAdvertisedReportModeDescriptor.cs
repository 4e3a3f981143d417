/*
 * Describes message 415, which reads the advertised report mode: its request and response types,
 * its display names, category and options, and how it converts to and from message 416 (the set
 * counterpart). The request converter turns a get request into a set response, and the response
 * converter turns a get response into a set request. Both work by delegating to the message
 * classes' own conversion methods. A single field descriptor exposes the Mode value of both the
 * get response and the set request, and this descriptor lists it only as a response field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetAdvertisedReportModeDescriptor : MessageDescriptor
    {
        public override System.Type RequestType { get { return typeof(GetAdvertisedReportModeRequest); } }
        public override System.Type ResponseType { get { return typeof(GetAdvertisedReportModeResponse); } }

        /// <summary>
        /// Must match the ID that GetAdvertisedReportModeRequest reports through
        /// IMessagePart.MessageID, and it is the ID that SetAdvertisedReportModeDescriptor names as
        /// the target of its converters.
        /// </summary>
        public override ushort MessageID { get { return 415; } }
        public override string ShortName { get { return "GetAdvertisedReportMode"; } }
        public override string LongName { get { return "Get Advertised Report Mode"; } }
        public override string Description { get { return @"Change advertised report mode"; } }


        public override ICategory Category { get { return Categories.Developer; } }
        /// <summary>
        /// The same option is used by SetAdvertisedReportModeDescriptor, so both halves of the
        /// get/set pair carry the same version option.
        /// </summary>
        public override MessageOptions Options { get { return MessageOptions.OltVersion45; } }

        /// <summary>
        /// 416 is the ID of SetAdvertisedReportModeDescriptor, so this converter maps a get request
        /// onto the response type of the set message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new[]
                {
                    new MessageConverter<GetAdvertisedReportModeRequest, SetAdvertisedReportModeResponse>("To Set Advertised Report Mode Response", 416, ToSetResponse) 
                };
            }
        }

        /// <summary>
        /// Maps a get response onto a set request (ID 416), so a value that was read can be resent
        /// as a set.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new[]
                {
                    new MessageConverter<GetAdvertisedReportModeResponse, SetAdvertisedReportModeRequest>("To Set Advertised Report Mode Request", 416, ToSetRequest) 
                };
            }
        }

        /// <summary>
        /// Passed to MessageConverter as a method group; the actual mapping is in
        /// GetAdvertisedReportModeRequest.ToSetResponse.
        /// </summary>
        private static SetAdvertisedReportModeResponse ToSetResponse(GetAdvertisedReportModeRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetAdvertisedReportModeRequest ToSetRequest(GetAdvertisedReportModeResponse source)
        {
            return source.ToSetRequest();
        }
    

		#region Fields
        /// <summary>
        /// A single descriptor serves two unrelated classes, GetAdvertisedReportModeResponse and
        /// SetAdvertisedReportModeRequest. It dispatches on the runtime type of the parent object,
        /// because both classes carry a Mode property.
        /// </summary>
        private class ModeResponseFieldDescriptor : FieldDescriptor<EponReportModes>
        {
            public override string ShortName { get { return "Mode"; } }
            public override string LongName { get { return "Mode"; } }
            public override string Description { get { return @"Report mode"; } }

            /// <summary>
            /// Checks the parent's type with IsAssignableFrom, so it accepts the named type or any
            /// subtype. A null parent throws ArgumentNullException, and any other type throws
            /// ArgumentException instead of returning a default mode.
            /// </summary>
            public override EponReportModes GetValue(object parent)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetAdvertisedReportModeResponse).IsAssignableFrom(parent.GetType())) return ((GetAdvertisedReportModeResponse)parent).Mode;
                if (parent != null && typeof(SetAdvertisedReportModeRequest).IsAssignableFrom(parent.GetType())) return ((SetAdvertisedReportModeRequest)parent).Mode;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type dispatch as GetValue and returns right after the first match. A
            /// parent that is neither type changes nothing and throws ArgumentException.
            /// </summary>
            public override void SetValue(object parent, EponReportModes value)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetAdvertisedReportModeResponse).IsAssignableFrom(parent.GetType())) { ((GetAdvertisedReportModeResponse)parent).Mode = value; return; }
                if (parent != null && typeof(SetAdvertisedReportModeRequest).IsAssignableFrom(parent.GetType())) { ((SetAdvertisedReportModeRequest)parent).Mode = value; return; }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion

        /// <summary>
        /// A new descriptor instance is created on each call. The instance has no state, so
        /// separate instances act the same way.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {new ModeResponseFieldDescriptor()};
        }

        /// <summary>
        /// Mode is listed only among the response fields here; SetAdvertisedReportModeDescriptor
        /// lists the same descriptor among its request fields instead.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {new ModeResponseFieldDescriptor()};
        }
    }
}
