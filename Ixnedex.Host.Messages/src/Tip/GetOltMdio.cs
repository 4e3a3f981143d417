/*
 * Describes message 75, an OLT MDIO register read, to the generic message framework. The
 * descriptor registers GetOltMdioRequest and GetOltMdioResponse, and offers two converters to
 * message 76: one turns a Get request into a Set OLT MDIO response, the other turns a Get response
 * into a Set request, each delegating to a method on the source object. Port and Reg are ID fields
 * found on both request and response, while Val appears only among the response fields. The ID
 * field descriptors take both the request and the response base types, so one descriptor reads or
 * writes the field on either side.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltMdioDescriptor : MessageDescriptor
    {
        public GetOltMdioDescriptor()
            : base(typeof(GetOltMdioRequest), typeof(GetOltMdioResponse), 75,
                "GetOltMdio", "Get OLT MDIO", "OLT MDIO register read/write",
                Categories.OltLowLevel)
        {
        }

        /// <summary>
        /// The converter is labelled with the target's name and its message ID 76.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                       {
                           new MessageConverter<GetOltMdioRequest, SetOltMdioResponse>(
                               "Set OLT MDIO Response", 76, ToSetResponse)
                       };
            }
        }

        /// <summary>
        /// Converting a read response into a Set request lets a value just read be written back.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                       {
                           new MessageConverter<GetOltMdioResponse, SetOltMdioRequest>(
                               "Set OLT MDIO Request", 76, ToSetRequest),
                       };
            }
        }

        /// <summary>
        /// Static adapter so a method group with the converter's delegate shape can be passed; the
        /// actual mapping is done by the request object.
        /// </summary>
        static SetOltMdioResponse ToSetResponse(GetOltMdioRequest source)
        {
            return source.ToSetResponse();
        }

        static SetOltMdioRequest ToSetRequest(GetOltMdioResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// All three fields: the two IDs followed by the response-only Val.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                   {
                       new GetOltMdio_IDField_PortFieldDescriptor(),
                       new GetOltMdio_IDField_RegFieldDescriptor(),
                       new GetOltMdio_Response_ValFieldDescriptor()
                   };
        }

        /// <summary>
        /// Port and Reg together identify which register is meant.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                   {
                       new GetOltMdio_IDField_PortFieldDescriptor(),
                       new GetOltMdio_IDField_RegFieldDescriptor()
                   };
        }

        /// <summary>
        /// The request carries only the ID fields; Val is not sent on a read.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {
                       new GetOltMdio_IDField_PortFieldDescriptor(),
                       new GetOltMdio_IDField_RegFieldDescriptor()
                   };
        }

        /// <summary>
        /// The response echoes Port and Reg and adds Val.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                   {
                       new GetOltMdio_IDField_PortFieldDescriptor(),
                       new GetOltMdio_IDField_RegFieldDescriptor(),
                       new GetOltMdio_Response_ValFieldDescriptor()
                   };
        }
    }

    /// <summary>
    /// Two parent type arguments, with a GetValue/SetValue pair for each, so the same Port field
    /// works on request and response objects.
    /// </summary>
    internal class GetOltMdio_IDField_PortFieldDescriptor :
        FieldDescriptor<PortLabel, GetOltMdioRequestBase, GetOltMdioResponseBase>
    {
        public GetOltMdio_IDField_PortFieldDescriptor()
            : base("Port", "Port", "Target OLT port")
        {
        }

        public override PortLabel GetValue(GetOltMdioRequestBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetOltMdioRequestBase parent, PortLabel value)
        {
            parent.Port = value;
        }

        public override PortLabel GetValue(GetOltMdioResponseBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetOltMdioResponseBase parent, PortLabel value)
        {
            parent.Port = value;
        }
    }

    internal class GetOltMdio_IDField_RegFieldDescriptor :
        FieldDescriptor<ushort, GetOltMdioRequestBase, GetOltMdioResponseBase>
    {
        /// <summary>
        /// Register number; no DisplayMode override, unlike Val.
        /// </summary>
        public GetOltMdio_IDField_RegFieldDescriptor()
            : base("Reg", "Reg", "Register number")
        {
        }

        public override ushort GetValue(GetOltMdioRequestBase parent)
        {
            return parent.Reg;
        }

        public override void SetValue(GetOltMdioRequestBase parent, ushort value)
        {
            parent.Reg = value;
        }

        public override ushort GetValue(GetOltMdioResponseBase parent)
        {
            return parent.Reg;
        }

        public override void SetValue(GetOltMdioResponseBase parent, ushort value)
        {
            parent.Reg = value;
        }
    }

    /// <summary>
    /// Response-only, hence a single parent type.
    /// </summary>
    internal class GetOltMdio_Response_ValFieldDescriptor :
        FieldDescriptor<ushort, GetOltMdioResponseBase>
    {
        public GetOltMdio_Response_ValFieldDescriptor()
            : base("Val", "Val", "Register value")
        {
        }

        /// <summary>
        /// Register contents are shown in hex.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override ushort GetValue(GetOltMdioResponseBase parent)
        {
            return parent.Val;
        }

        public override void SetValue(GetOltMdioResponseBase parent, ushort value)
        {
            parent.Val = value;
        }
    }
}
