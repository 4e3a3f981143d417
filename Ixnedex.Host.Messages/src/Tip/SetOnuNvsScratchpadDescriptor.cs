/*
 * Registers the set-ONU-NVS-scratchpad message (ID 304), which sends an ONU MAC address with a
 * block of data bytes and gets back the ONU address. The ONU is the sole ID field and the only
 * response field, and the request fields add the data. The converters map a set request to a get
 * response and a set response to a get request of the get message (ID 303), through the messages'
 * own methods.
 */
namespace Ixnedex.Host.Messages.Tip {
#region Class Definition
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    internal class SetOnuNvsScratchpadDescriptor : MessageDescriptor {
        public SetOnuNvsScratchpadDescriptor()
            : base(typeof(SetOnuNvsScratchpadRequest), typeof(SetOnuNvsScratchpadResponse), 304, "SetOnuNvsScratchpad", "Set ONU NVS Scratchpad", "ONU NVS scratchpad", Categories.OnuLowLevel) { }
        #region MessageDescriptor Members

        /// <summary>
        /// Converting a set request yields the get response that reports the same ONU and data
        /// bytes.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
          get { return new IMessageConverter[] { new MessageConverter<SetOnuNvsScratchpadRequest, GetOnuNvsScratchpadResponse>("Get ONU NVS Scratchpad Response", 303, ToGetResponse) }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
          get { return new IMessageConverter[] { new MessageConverter<SetOnuNvsScratchpadResponse, GetOnuNvsScratchpadRequest>("Get ONU NVS Scratchpad Request", 303, ToGetRequest) }; }
        }

        private static GetOnuNvsScratchpadResponse ToGetResponse(SetOnuNvsScratchpadRequest source) {
          return source.ToGetResponse();
        }

        private static GetOnuNvsScratchpadRequest ToGetRequest(SetOnuNvsScratchpadResponse source) {
          return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] { 
                    new Tip.GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),
                    new Tip.GetOnuNvsScratchpad_Response_DataFieldDescriptor()
                   };
        }

        /// <summary>
        /// The ONU address is the ID field that SetOnuNvsScratchpadRequest.SendResult requires a
        /// successful reply to echo.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] { 
                    new Tip.GetOnuNvsScratchpad_IDField_OnuFieldDescriptor()
                   };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] { 
                    new Tip.GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),
                    new Tip.GetOnuNvsScratchpad_Response_DataFieldDescriptor()
                   };
        }

        /// <summary>
        /// The reply holds the ONU alone, matching what the response class clones and converts.
        /// </summary>
        public override IEnumerable< IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] { 
                    new Tip.GetOnuNvsScratchpad_IDField_OnuFieldDescriptor()
                   };
        }

        #endregion

    }
    #endregion
}
