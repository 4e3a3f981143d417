/*
 * Describes message 72, the legacy OLT GPIO read, to the message framework, and supplies field
 * descriptors for its pin index, direction and value. The pin index is the ID field and the only
 * request field, while the response exposes all three. Each direction has one converter to message
 * 73: a request can become a SetOltGpioResponse, and a response a SetOltGpioRequest, through
 * ToSetResponse and ToSetRequest on the message classes. The field descriptors read and write
 * values directly through the properties of GetOltGpioRequestBase and GetOltGpioResponseBase.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOltGpioDescriptor : MessageDescriptor
    {
        public GetOltGpioDescriptor()
            : base(typeof(GetOltGpioRequest), typeof(GetOltGpioResponse),
                72, "GetOltGpio", "Get OLT GPIO", "OLT GPIO Legacy", Categories.OltLowLevel)
        {
        }

        /// <summary>
        /// Turns a GET request into the matching set response for message 73; the static method
        /// below forwards to the request's own ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
          get
          {
              return new IMessageConverter[]
              {
                  new MessageConverter<GetOltGpioRequest, SetOltGpioResponse>("Set OLT GPIO Response",
                      73, ToSetResponse)
              };
          }
        }

        /// <summary>
        /// Turns a received GPIO reading into a set request, so a value that was read can be edited
        /// and sent back as message 73.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
          get
          {
              return new IMessageConverter[]
              {
                  new MessageConverter<GetOltGpioResponse, SetOltGpioRequest>("Set OLT GPIO Request",
                      73, ToSetRequest)
              };
          }
        }

        /// <summary>
        /// These static adapters only give the converters a method to call; the field mapping
        /// itself lives on the message classes.
        /// </summary>
        private static SetOltGpioResponse ToSetResponse(GetOltGpioRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOltGpioRequest ToSetRequest(GetOltGpioResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
          return new IFieldDescriptor[]
              {
                  new GetOltGpio_IDField_PinIdxFieldDescriptor(),
                  new GetOltGpio_Response_DirFieldDescriptor(),
                  new GetOltGpio_Response_ValFieldDescriptor(),
              };
        }

        /// <summary>
        /// PinIdx alone selects the GPIO, so it is both the ID field and the whole request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
          return new IFieldDescriptor[]
              {
                  new GetOltGpio_IDField_PinIdxFieldDescriptor(),
              };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
          return new IFieldDescriptor[]
              {
                  new GetOltGpio_IDField_PinIdxFieldDescriptor(),
              };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
          return new IFieldDescriptor[]
              {
                  new GetOltGpio_IDField_PinIdxFieldDescriptor(),
                  new GetOltGpio_Response_DirFieldDescriptor(),
                  new GetOltGpio_Response_ValFieldDescriptor(),
              };
        }
    }

    /// <summary>
    /// Takes two parent types because the pin index exists on both the request and response bases;
    /// each GetValue and SetValue pair serves one of them.
    /// </summary>
    internal class GetOltGpio_IDField_PinIdxFieldDescriptor : FieldDescriptor<byte, GetOltGpioRequestBase, GetOltGpioResponseBase>
    {
        public GetOltGpio_IDField_PinIdxFieldDescriptor()
            : base("PinIdx", "Pin Idx", "Gpio Purpose")
        {
        }

        public override byte GetValue(GetOltGpioRequestBase parent)
        {
            return parent.PinIdx;
        }

        public override void SetValue(GetOltGpioRequestBase parent, byte value)
        {
            parent.PinIdx = value;
        }

        public override byte GetValue(GetOltGpioResponseBase parent)
        {
            return parent.PinIdx;
        }

        public override void SetValue(GetOltGpioResponseBase parent, byte value)
        {
            parent.PinIdx = value;
        }
    }

    /// <summary>
    /// Response-only field typed as the OltLegacyGpioDir enum.
    /// </summary>
    internal class GetOltGpio_Response_DirFieldDescriptor : FieldDescriptor<OltLegacyGpioDir, GetOltGpioResponseBase>
    {
        public GetOltGpio_Response_DirFieldDescriptor()
            : base("Dir", "Dir", "GPIO direction")
        {
        }

        public override OltLegacyGpioDir GetValue(GetOltGpioResponseBase parent)
        {
            return parent.Dir;
        }

        public override void SetValue(GetOltGpioResponseBase parent, OltLegacyGpioDir value)
        {
            parent.Dir = value;
        }
    }

    /// <summary>
    /// Response-only field holding the pin's value as a bool.
    /// </summary>
    internal class GetOltGpio_Response_ValFieldDescriptor : FieldDescriptor<bool, GetOltGpioResponseBase>
    {
        public GetOltGpio_Response_ValFieldDescriptor()
            : base("Val", "Val", "GPIO value")
        {
        }

        public override bool GetValue(GetOltGpioResponseBase parent)
        {
            return parent.Val;
        }

        public override void SetValue(GetOltGpioResponseBase parent, bool value)
        {
            parent.Val = value;
        }
    }
}
