/*
 * Describes message 416, which sets the advertised report mode, and mirrors the get descriptor for
 * message 415. The request converter turns a set request into a get response, and the response
 * converter turns a set response into a get request. Both delegate to conversion methods on the
 * message classes. The Mode field descriptor is shared in form with the get descriptor and reads
 * or writes Mode on either GetAdvertisedReportModeResponse or SetAdvertisedReportModeRequest. Here
 * it is listed as a request field, because the set request is the one that carries the mode.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetAdvertisedReportModeDescriptor : MessageDescriptor
    {
        public override System.Type RequestType { get { return typeof(SetAdvertisedReportModeRequest); } }
        public override System.Type ResponseType { get { return typeof(SetAdvertisedReportModeResponse); } }

        /// <summary>
        /// Must match SetAdvertisedReportModeResponse's MessageID of 416 and the target ID used by
        /// the get descriptor's converters.
        /// </summary>
        public override ushort MessageID { get { return 416; } }
        public override string ShortName { get { return "SetAdvertisedReportMode"; } }
        public override string LongName { get { return "Set Advertised Report Mode"; } }
        public override string Description { get { return @"Change advertised report mode"; } }


        public override ICategory Category { get { return Categories.Developer; } }
        public override MessageOptions Options { get { return MessageOptions.OltVersion45; } }

        /// <summary>
        /// Turns a set request into the response of message 415, so the value being set can be
        /// shown as if it had been read back.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new[]
                {
                    new MessageConverter<SetAdvertisedReportModeRequest, GetAdvertisedReportModeResponse>("To Get Advertised Report Mode Response", 415, ToGetResponse) 
                };
            }
        }

        /// <summary>
        /// Turns the empty set response into the also empty get request of message 415, through
        /// SetAdvertisedReportModeResponse.ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new[]
                {
                    new MessageConverter<SetAdvertisedReportModeResponse, GetAdvertisedReportModeRequest>("To Get Advertised Report Mode Request", 415, ToGetRequest) 
                };
            }
        }

        private static GetAdvertisedReportModeResponse ToGetResponse(SetAdvertisedReportModeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetAdvertisedReportModeRequest ToGetRequest(SetAdvertisedReportModeResponse source)
        {
            return source.ToGetRequest();
        }
    

		#region Fields
        /// <summary>
        /// This is a separate nested copy of the get descriptor's Mode field, with the same type
        /// dispatch, so any change to one should be mirrored in the other.
        /// </summary>
        private class ModeResponseFieldDescriptor : FieldDescriptor<EponReportModes>
        {
            public override string ShortName { get { return "Mode"; } }
            public override string LongName { get { return "Mode"; } }
            public override string Description { get { return @"Report mode"; } }

            /// <summary>
            /// A null parent throws ArgumentNullException, and a parent of neither type throws
            /// ArgumentException. Subtypes of either class are accepted through IsAssignableFrom.
            /// </summary>
            public override EponReportModes GetValue(object parent)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetAdvertisedReportModeResponse).IsAssignableFrom(parent.GetType())) return ((GetAdvertisedReportModeResponse)parent).Mode;
                if (parent != null && typeof(SetAdvertisedReportModeRequest).IsAssignableFrom(parent.GetType())) return ((SetAdvertisedReportModeRequest)parent).Mode;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes to the first matching type and returns; nothing is written before the type
            /// check passes.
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

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {new ModeResponseFieldDescriptor()};
        }

        /// <summary>
        /// Listed under request fields, unlike the get descriptor, which lists the same field under
        /// its response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {new ModeResponseFieldDescriptor()};
        }
    }
}
