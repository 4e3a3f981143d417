/*
 * Describes message 272 to the message framework: its request and response types, its fields, and
 * converters that turn it into message 273. The request converter builds a set response from a get
 * request. The response converter builds a set request from a get response. Both delegate to
 * methods on those message classes. Field descriptors read and write through the shared base
 * classes, so one descriptor serves both request and response.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Version1
{
    internal class GetTelbezoOnuPortVlanDescriptor : MessageDescriptor
    {
        public GetTelbezoOnuPortVlanDescriptor()
            : base(typeof(GetTelbezoOnuPortVlanRequest), typeof(GetTelbezoOnuPortVlanResponse), 272, "GetTelbezoOnuPortVlan", "Get Telbezo ONU Port Vlan", "Manage ONU port VLAN configuration", Categories.Telbezo)
        {
        }

        /// <summary>
        /// Converts a get request into the matching set response for message 273. The work is done
        /// by GetTelbezoOnuPortVlanRequest.ToSetResponse, which copies only the target port.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { 
                new MessageConverter<GetTelbezoOnuPortVlanRequest, SetTelbezoOnuPortVlanResponse>("Set Telbezo ONU Port Vlan Response", 273, ToSetResponse),
            }; }
        }
        /// <summary>
        /// Converts a received get response into a set request for message 273, carrying the port
        /// and its VLAN configuration, so a value that was read can be edited and sent back.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { 
                new MessageConverter<GetTelbezoOnuPortVlanResponse, SetTelbezoOnuPortVlanRequest>("Set Telbezo ONU Port Vlan Request", 273, ToSetRequest),
            }; }
        }
        
        private static SetTelbezoOnuPortVlanResponse ToSetResponse(GetTelbezoOnuPortVlanRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetTelbezoOnuPortVlanRequest ToSetRequest(GetTelbezoOnuPortVlanResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// TargetPort identifies the port in both directions and is the only request field; Config
        /// appears only in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuPortVlan_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuPortVlan_Response_ConfigFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuPortVlan_IDField_TargetPortFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuPortVlan_IDField_TargetPortFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuPortVlan_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuPortVlan_Response_ConfigFieldDescriptor(),
            };
        }
    }
    
    /// <summary>
    /// Typed against the request and response base classes, so both concrete messages share one
    /// pair of TargetPort accessors.
    /// </summary>
    internal class GetTelbezoOnuPortVlan_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel, GetTelbezoOnuPortVlanRequestBase, GetTelbezoOnuPortVlanResponseBase>
    {
        public GetTelbezoOnuPortVlan_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target ONU port") { }

        public override TelbezoOnuPortLabel GetValue(GetTelbezoOnuPortVlanRequestBase parent)
        { return parent.TargetPort; }

        public override void SetValue(GetTelbezoOnuPortVlanRequestBase parent, TelbezoOnuPortLabel value)
        { parent.TargetPort = value; }

        public override TelbezoOnuPortLabel GetValue(GetTelbezoOnuPortVlanResponseBase parent)
        { return parent.TargetPort; }

        public override void SetValue(GetTelbezoOnuPortVlanResponseBase parent, TelbezoOnuPortLabel value)
        { parent.TargetPort = value; }
    }
    /// <summary>
    /// Config exists only on the response side, so only the response base gets an accessor pair.
    /// </summary>
    internal class GetTelbezoOnuPortVlan_Response_ConfigFieldDescriptor : FieldDescriptor<TelbezoOnuPortVlanTlv, GetTelbezoOnuPortVlanResponseBase>
    {
        public GetTelbezoOnuPortVlan_Response_ConfigFieldDescriptor()
            : base("Config", "Config", "Port VLAN configuration") { }

        public override TelbezoOnuPortVlanTlv GetValue(GetTelbezoOnuPortVlanResponseBase parent)
        { return parent.Config; }

        public override void SetValue(GetTelbezoOnuPortVlanResponseBase parent, TelbezoOnuPortVlanTlv value)
        { parent.Config = value; }
    }
}
