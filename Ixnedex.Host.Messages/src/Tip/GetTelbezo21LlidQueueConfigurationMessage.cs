/*
 * Holds the response side of message 592, which reads the TELBEZO 2.1 LLID/queue configuration of
 * one ONU port. It also holds the descriptor and field descriptors that expose this message to the
 * framework. The response leaves packing, unpacking and length to its base class, and adds the
 * message ID, cloning and conversion into a Set request (593). The descriptor links request and
 * response types and offers two converters: a Get request into a Set response, and a Get response
 * into a Set request. It also sorts the fields into ID, request and response groups. TargetPort
 * appears in every group, while the table and its count belong only to the response.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;
    using Ixnedex.Host.Messages.Tip.Structures;
    using OltCommunicationLib;
    using Utilities;

    public class GetTelbezo21LlidQueueConfigurationResponse :
        GetTelbezo21LlidQueueConfigurationResponseBase,
        IMessageResponse, IEquatable<GetTelbezo21LlidQueueConfigurationResponse>
    {
        ushort IMessagePart.MessageID
        {
            get
            {
                // Must stay equal to the ID passed to GetTelbezo21LlidQueueConfigurationDescriptor, or
                // the descriptor and the message disagree on which reply this is.
                return (ushort)592;
            }
        }

        public bool Equals(GetTelbezo21LlidQueueConfigurationResponse other)
        {
            if (other == null) { return false; }
            
            // Equality is left entirely to the base class comparison.
            return base.Equals((GetTelbezo21LlidQueueConfigurationResponseBase)other);
        }


        /// <summary>
        /// The response adds no fields beyond its base, so Pack, Unpack and GetByteLength simply
        /// defer to it.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        public override int GetByteLength() 
        {
            int total = base.GetByteLength();

            return total;
        }
        
        public new GetTelbezo21LlidQueueConfigurationResponse Clone()
        {
            GetTelbezo21LlidQueueConfigurationResponse clone = new GetTelbezo21LlidQueueConfigurationResponse();

            // The cast is needed because the label's Clone returns a less specific type; it
            // assumes the clone is still a TelbezoOnuPortLabelBase.
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            // Goes through the LlidQueueTable property, so the clone's table takes whatever that
            // setter allows.
            clone.LlidQueueTable = LlidQueueTable.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a Set request from this response's port and table, each passed through Clone, so
        /// a read configuration can be edited and written back as message 593.
        /// </summary>
        public SetTelbezo21LlidQueueConfigurationRequest ToSetRequest()
        {
            SetTelbezo21LlidQueueConfigurationRequest request = new SetTelbezo21LlidQueueConfigurationRequest();

            request.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            request.LlidQueueTable = LlidQueueTable.Clone();

            return request;
        }
    }

    /// <summary>
    /// Registers message 592 with the framework under the TELBEZO category and lists its fields for the
    /// management tool.
    /// </summary>
    class GetTelbezo21LlidQueueConfigurationDescriptor : MessageDescriptor
    {
        public GetTelbezo21LlidQueueConfigurationDescriptor()
            : base(typeof(GetTelbezo21LlidQueueConfigurationRequest), typeof(GetTelbezo21LlidQueueConfigurationResponse), 592, "GetTelbezo21LlidQueueConfiguration", "Get TELBEZO 2.1 LLID/Queue Configuration", "Get TELBEZO 2.1 LLID/Queue Configuration", Categories.Telbezo)
        {
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A Get request becomes a Set response (593) through the request's own
                // ToSetResponse.
                return new IMessageConverter[]
                    { new MessageConverter<GetTelbezo21LlidQueueConfigurationRequest, SetTelbezo21LlidQueueConfigurationResponse>("Set TELBEZO 2.1 LLID/Queue Configuration Response", 593, ToSetResponse) };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A Get response becomes a Set request (593) through ToSetRequest above.
                return new IMessageConverter[]
                    { new MessageConverter<GetTelbezo21LlidQueueConfigurationResponse, SetTelbezo21LlidQueueConfigurationRequest>("Set TELBEZO 2.1 LLID/Queue Configuration Request", 593, ToSetRequest) };
            }
        }

        // Converter methods:

        static SetTelbezo21LlidQueueConfigurationResponse ToSetResponse(GetTelbezo21LlidQueueConfigurationRequest source)
        {
            // These static methods adapt the instance conversions to the delegate shape
            // MessageConverter takes.
            return source.ToSetResponse();
        }

        static SetTelbezo21LlidQueueConfigurationRequest ToSetRequest(GetTelbezo21LlidQueueConfigurationResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new List<IFieldDescriptor>
            {
                new GetTelbezo21LlidQueueConfiguration_IDField_TargetPortFieldDescriptor(),
                new GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableCountFieldDescriptor(),
                new GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetPort is the only identifying field; it selects which ONU port's configuration is
        /// read.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new List<IFieldDescriptor>
            {
                new GetTelbezo21LlidQueueConfiguration_IDField_TargetPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// A Get request carries only the port; the table comes back in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new List<IFieldDescriptor>
            {
                new GetTelbezo21LlidQueueConfiguration_IDField_TargetPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response echoes the port, then lists the table count and the table.
            return new List<IFieldDescriptor>
            {
                new GetTelbezo21LlidQueueConfiguration_IDField_TargetPortFieldDescriptor(),
                new GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableCountFieldDescriptor(),
                new GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// One descriptor serves both request and response bases, with a get and set pair for each,
    /// since TargetPort exists on both.
    /// </summary>
    class GetTelbezo21LlidQueueConfiguration_IDField_TargetPortFieldDescriptor :
        FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezo21LlidQueueConfigurationRequestBase, GetTelbezo21LlidQueueConfigurationResponseBase>
    {
        public GetTelbezo21LlidQueueConfiguration_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target TELBEZO 2.1 ONU port label")
        {
        }

        public override TelbezoOnuPortLabelBase GetValue(GetTelbezo21LlidQueueConfigurationRequestBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezo21LlidQueueConfigurationRequestBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
        
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezo21LlidQueueConfigurationResponseBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezo21LlidQueueConfigurationResponseBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
    }

    class GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableCountFieldDescriptor :
        FieldDescriptor<byte, GetTelbezo21LlidQueueConfigurationResponseBase>
    {
        public GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableCountFieldDescriptor()
            : base("LlidQueueTableCount", "LLID/Queue Table Count", "Number of elements in LLID/Queue Table")
        {
        }

        /// <summary>
        /// The count is derived from the table, so it is read-only.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(GetTelbezo21LlidQueueConfigurationResponseBase parent)
        {
            return parent.LlidQueueTableCount;
        }
    }

    class GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableFieldDescriptor :
        FieldDescriptor<BoundedList<Telbezo21OnuLlidQueue>, GetTelbezo21LlidQueueConfigurationResponseBase>
    {
        public GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableFieldDescriptor()
            : base("LlidQueueTable", "LLID/Queue Table", "TELBEZO 2.1 ONU LLID Queue Configuration Table")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Passes the count descriptor so the list field is paired with the field that reports
            // its length; the first two arguments are null.
            return new ListFieldInfo<Telbezo21OnuLlidQueue>(null, null, new GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableCountFieldDescriptor());
        }

        public override BoundedList<Telbezo21OnuLlidQueue> GetValue(GetTelbezo21LlidQueueConfigurationResponseBase parent)
        {
            return parent.LlidQueueTable;
        }

        public override void SetValue(GetTelbezo21LlidQueueConfigurationResponseBase parent, BoundedList<Telbezo21OnuLlidQueue> value)
        {
            parent.LlidQueueTable = value;
        }
    }
}
