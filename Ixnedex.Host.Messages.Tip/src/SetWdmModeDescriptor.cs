/*
 * Describes message 414, which changes whether the OLT's WDM mode is enabled, and ties it to its
 * get counterpart 413. The request converter turns a set request into a get response, and the
 * response converter turns a set response into a get request, by delegating to the message
 * classes' own conversion methods. A single bool field descriptor reads or writes WdmModeEnabled
 * on either GetWdmModeResponse or SetWdmModeRequest. It is listed as the request field of this
 * message.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetWdmModeDescriptor : MessageDescriptor
    {
        public override System.Type RequestType { get { return typeof(SetWdmModeRequest); } }
        public override System.Type ResponseType { get { return typeof(SetWdmModeResponse); } }

        /// <summary>
        /// 413 is the ID that both converters below target, which is the get counterpart of this
        /// set message.
        /// </summary>
        public override ushort MessageID { get { return 414; } }
        public override string ShortName { get { return "SetWdmMode"; } }
        public override string LongName { get { return "Set WDM Mode"; } }
        public override string Description { get { return @"Changes the OLT WDM Mode setting"; } }


        public override ICategory Category { get { return Categories.OltManagement; } }

        /// <summary>
        /// Turns a set request into a get response through SetWdmModeRequest.ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new[]
                {
                    new MessageConverter<SetWdmModeRequest, GetWdmModeResponse>("To Get WDM Mode Response", 413, ToGetResponse) 
                };
            }
        }

        /// <summary>
        /// Turns a set response into a get request through SetWdmModeResponse.ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new[]
                {
                    new MessageConverter<SetWdmModeResponse, GetWdmModeRequest>("To Get WDM Mode Request", 413, ToGetRequest) 
                };
            }
        }

        private static GetWdmModeResponse ToGetResponse(SetWdmModeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetWdmModeRequest ToGetRequest(SetWdmModeResponse source)
        {
            return source.ToGetRequest();
        }
    

		#region Fields
        /// <summary>
        /// One descriptor serves two classes that each expose WdmModeEnabled, and it picks one by
        /// the parent's runtime type.
        /// </summary>
        private class WdmModeEnabledResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName { get { return "WdmModeEnabled"; } }
            public override string LongName { get { return "Wdm Mode Enabled"; } }
            public override string Description { get { return @"Whether or not to enable OLT WDM Mode"; } }

            /// <summary>
            /// Get response is checked first, then set request; IsAssignableFrom also accepts
            /// subtypes. A null parent throws ArgumentNullException, and any other type throws
            /// ArgumentException instead of returning false.
            /// </summary>
            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetWdmModeResponse).IsAssignableFrom(parent.GetType())) return ((GetWdmModeResponse)parent).WdmModeEnabled;
                if (parent != null && typeof(SetWdmModeRequest).IsAssignableFrom(parent.GetType())) return ((SetWdmModeRequest)parent).WdmModeEnabled;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Same dispatch as GetValue; the first match is written and the method returns,
            /// otherwise it throws.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetWdmModeResponse).IsAssignableFrom(parent.GetType())) { ((GetWdmModeResponse)parent).WdmModeEnabled = value; return; }
                if (parent != null && typeof(SetWdmModeRequest).IsAssignableFrom(parent.GetType())) { ((SetWdmModeRequest)parent).WdmModeEnabled = value; return; }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {new WdmModeEnabledResponseFieldDescriptor()};
        }

        /// <summary>
        /// A new stateless instance is created on each call, so callers can hold their own.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {new WdmModeEnabledResponseFieldDescriptor()};
        }
    }
}
