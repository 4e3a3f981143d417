/*
 * Registers message 530 with the message framework, describing a lookup that takes a MAC address
 * and reports a domain ID and a destination ID for it. On the request side the only field is Mac,
 * which is also the ID field. The response repeats Mac and adds the two ushort results. Both
 * converter lists are empty, so this message offers no conversion to any other message. The three
 * field descriptor classes expose the properties to the framework with typed getters and setters.
 * They bind directly to the concrete request and response classes rather than to base classes.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip.Persistent;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

    /// <summary>
    /// The list methods return new arrays on every call, with the fields in the order written here.
    /// </summary>
    class GetDestinationInformationForAMacAddressDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 530 has to agree with the message ID used by the request and response classes it names.
        /// </summary>
        public GetDestinationInformationForAMacAddressDescriptor()
            : base(typeof(GetDestinationInformationForAMacAddressRequest), 
                    typeof(GetDestinationInformationForAMacAddressResponse), 
                    530, 
                    "GetDestinationInformationForAMacAddress", "Get Destination Information for a MAC Address", "Gathers destination info for a given learned MAC address", Categories.Classification)
        {
        }

        /// <summary>
        /// Empty arrays rather than null, so callers can enumerate both converter lists without a
        /// null check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] {  }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {  }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetDestinationInformationForAMacAddress_IDField_MacFieldDescriptor()
 
                ,new GetDestinationInformationForAMacAddress_Response_DomainIDFieldDescriptor()
 
                ,new GetDestinationInformationForAMacAddress_Response_DestIDFieldDescriptor()
 
            };
        }

        /// <summary>
        /// Mac is the only ID field, so it is the value that identifies the entry in both the
        /// request and the reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetDestinationInformationForAMacAddress_IDField_MacFieldDescriptor()
 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetDestinationInformationForAMacAddress_IDField_MacFieldDescriptor()
 
            };
        }

        /// <summary>
        /// Mac comes first, followed by the two lookup results, DomainID and DestID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetDestinationInformationForAMacAddress_IDField_MacFieldDescriptor()
 
                ,new GetDestinationInformationForAMacAddress_Response_DomainIDFieldDescriptor()
 
                ,new GetDestinationInformationForAMacAddress_Response_DestIDFieldDescriptor()
 
            };
        }
    }

    #endregion

    #region Request / Response Fields

    /// <summary>
    /// Handles Mac on both the request and the response, since the address appears on both sides.
    /// </summary>
    class GetDestinationInformationForAMacAddress_IDField_MacFieldDescriptor : FieldDescriptor<MacAddress, GetDestinationInformationForAMacAddressRequest, GetDestinationInformationForAMacAddressResponse>
    {
        public GetDestinationInformationForAMacAddress_IDField_MacFieldDescriptor()
            : base("Mac", "MAC", "Target learned MAC address")
        {
        }

        public override MacAddress GetValue(GetDestinationInformationForAMacAddressRequest parent)
        {
            return parent.Mac;
        }

        public override void SetValue(GetDestinationInformationForAMacAddressRequest parent, MacAddress value)
        {
            parent.Mac = value;
        }

        public override MacAddress GetValue(GetDestinationInformationForAMacAddressResponse parent)
        { 
            return parent.Mac;
        }

        public override void SetValue(GetDestinationInformationForAMacAddressResponse parent, MacAddress value)
        {
            parent.Mac = value;
        }
    }
    
    /// <summary>
    /// Response only, because DomainID is a result of the lookup and not an input to it.
    /// </summary>
    class GetDestinationInformationForAMacAddress_Response_DomainIDFieldDescriptor : FieldDescriptor<ushort, GetDestinationInformationForAMacAddressResponse>
    {
        public GetDestinationInformationForAMacAddress_Response_DomainIDFieldDescriptor()
            : base("DomainID","Domain I D","Corresponding domain ID")
        {
        }
        
        public override ushort GetValue(GetDestinationInformationForAMacAddressResponse parent)
        {
            return parent.DomainID;
        }

        public override void SetValue(GetDestinationInformationForAMacAddressResponse parent, ushort value)
        {
            parent.DomainID = value;
        }
    }

    /// <summary>
    /// Like the DomainID descriptor, it reads and writes a plain ushort, so any value from 0 to
    /// 65535 can be set.
    /// </summary>
    class GetDestinationInformationForAMacAddress_Response_DestIDFieldDescriptor : FieldDescriptor<ushort, GetDestinationInformationForAMacAddressResponse>
    {
        public GetDestinationInformationForAMacAddress_Response_DestIDFieldDescriptor()
            : base("DestID","Dest I D","Corresponding destination ID")
        {
        }
        
        public override ushort GetValue(GetDestinationInformationForAMacAddressResponse parent)
        {
            return parent.DestID;
        }

        public override void SetValue(GetDestinationInformationForAMacAddressResponse parent, ushort value)
        {
            parent.DestID = value;
        }
    }
    #endregion
}
