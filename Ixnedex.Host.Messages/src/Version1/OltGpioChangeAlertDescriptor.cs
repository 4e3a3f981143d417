/*
 * Describes the OLT GPIO change alert to the message framework. It ties the
 * OltGpioChangeAlertMessage type to ID 0x8004, which is the same ID that message reports, and
 * lists its Port and State fields in that order. It supplies no request or response converters.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    internal class OltGpioChangeAlertDescriptor : MessageDescriptor
    {
        public OltGpioChangeAlertDescriptor() : base(null, typeof(OltGpioChangeAlertMessage), 0x8004, "OltGpioChangeAlert", "OLT GPIO Change Alert", "Sent by the OLT when a GOUI port changes state", Categories.OltLowLevel)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Returns a new empty array on each call, never null, and ResponseConverters below
                // does the same.
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Both field lists are built fresh on each call and hold the same two descriptors in
            // the same order, Port then State.
            List<IFieldDescriptor> resp = new List<IFieldDescriptor>();
            resp.Add(new OltGpioChangeAlert_Response_PortFieldDescriptor());
            resp.Add(new OltGpioChangeAlert_Response_StateFieldDescriptor());
            return resp;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            List<IFieldDescriptor> resp = new List<IFieldDescriptor>();
            resp.Add(new OltGpioChangeAlert_Response_PortFieldDescriptor());
            resp.Add(new OltGpioChangeAlert_Response_StateFieldDescriptor());
            return resp;
        }
    }
}
