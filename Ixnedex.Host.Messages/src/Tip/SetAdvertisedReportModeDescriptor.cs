#region Using Statements
using System.Collections.Generic;
using Reflection = System.Reflection;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
#endregion

namespace Ixnedex.Host.Messages.Tip
{
    #region SetAdvertisedReportModeDescriptor
    /// <summary>
    /// Specifies required information about the Set Advertised Report Mode message data structure
    /// </summary>
    internal class SetAdvertisedReportModeDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructs a new object based on the Set Advertised Report Mode message data structure
        /// </summary>
        public SetAdvertisedReportModeDescriptor()
            : base(
                typeof (SetAdvertisedReportModeRequest),
                typeof (SetAdvertisedReportModeResponse),
                  416,
                  "SetAdvertisedReportMode",
                  "Set Advertised Report Mode",
                  "Change advertised report mode",
                  Categories.Developer
            )
        {
        }

        // Available Only In Developer Mode
        public override MessageOptions Options
        {
            // Flags the message as developer-only, so it is only available in developer mode.
            get
            {
                return MessageOptions.IsDeveloperOnly;
            }
        }

        #region Conversion & ID/Sub Field Methods

        #region Request Converters
        /// <summary>
        /// Specifies the conversions that this message is capable of
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The conversion to the get response, ID 415.
                return new IMessageConverter[]
                { 
                    new MessageConverter<SetAdvertisedReportModeRequest, GetAdvertisedReportModeResponse>(
                        "Get Advertised Report Mode Response",
                        415,
                        ToGetResponse
                    ),
                };
            }
        }

        /// <summary>
        /// Specifies the reverse conversions that this message is capable of
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The reverse conversion to the get request, ID 415.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetAdvertisedReportModeResponse, GetAdvertisedReportModeRequest>(
                        "Get Advertised Report Mode Request",
                        415,
                        ToGetRequest
                    ),
                };
            }
        }

        /// <summary>
        /// Static adapter used as the converter delegate.
        /// </summary>
        private static GetAdvertisedReportModeResponse ToGetResponse(SetAdvertisedReportModeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetAdvertisedReportModeRequest ToGetRequest(SetAdvertisedReportModeResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion

        /// <summary>
        /// Returns the fields on both the request and response types.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Mode is the only field; no ID fields are declared.
            return new IFieldDescriptor[]
            {
        
                new GetAdvertisedReportMode_Response_ModeFieldDescriptor(),
            };
        }
        /// <summary>
        /// Returns the fields that comprise the request not including ID fields
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries only the mode.
            return new IFieldDescriptor[]
            {
                new GetAdvertisedReportMode_Response_ModeFieldDescriptor(),
            };
        }
        #endregion
    }
    #endregion

}
