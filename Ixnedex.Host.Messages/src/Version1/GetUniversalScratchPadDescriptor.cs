/*
 * Describes Get Universal Scratch Pad (message 77) to the message framework under
 * Categories.OltLowLevel, and links it to the Set Universal Scratch Pad messages (ID 78) through
 * converters. The response carries one field, Val, a byte list fixed at 512 entries.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;

    internal class GetUniversalScratchPadDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 77 passed here is the value the framework uses to pair these request and response
        /// types.
        /// </summary>
        public GetUniversalScratchPadDescriptor()
            : base(typeof(GetUniversalScratchPadRequest), typeof(GetUniversalScratchPadResponse), 77, "GetUniversalScratchPad", "Get Universal Scratch Pad", "OLT scratchpad read/write", Categories.OltLowLevel)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The converter turns a Get request into a Set response by calling the request's
                // own ToSetResponse, labelled with Set message ID 78.
                return new IMessageConverter[]{
                        new MessageConverter<GetUniversalScratchPadRequest,SetUniversalScratchPadResponse>(
                            "Set Universal Scratch Pad Response", 78,
                            ToSetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                        new MessageConverter<GetUniversalScratchPadResponse,SetUniversalScratchPadRequest>(
                            "Set Universal Scratch Pad Request", 78,
                            ToSetRequest),
                };
            }
        }

        private static SetUniversalScratchPadResponse ToSetResponse(GetUniversalScratchPadRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetUniversalScratchPadRequest ToSetRequest(GetUniversalScratchPadResponse source)
        {
            return source.ToSetRequest();
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                    new GetUniversalScratchPad_Response_ValFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                    new GetUniversalScratchPad_Response_ValFieldDescriptor(),
                };
        }

    }

    internal class GetUniversalScratchPad_Response_ValFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetUniversalScratchPadResponseBase>
    {
        public GetUniversalScratchPad_Response_ValFieldDescriptor()
            : base("Val", "Val", "Value")
        {
        }

        /// <summary>
        /// Aggregate mode treats the 512 bytes as one value instead of 512 separate entries.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Aggregate;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            // Minimum and maximum are both 512, so the list has a fixed length.
            // UniversalScratchPadUtil builds Val with the same bounds, and its setter throws
            // ArgumentException when they differ, so these numbers must change together.
            return new ListFieldInfo<byte>(512, 512, null, null);
        }

        public override BoundedList<byte> GetValue(GetUniversalScratchPadResponseBase parent)
        {
            // Returns the response's own list, not a copy.
            return parent.Val;
        }

        public override void SetValue(GetUniversalScratchPadResponseBase parent, BoundedList<byte> value)
        {
            parent.Val = value;
        }
    }
}
