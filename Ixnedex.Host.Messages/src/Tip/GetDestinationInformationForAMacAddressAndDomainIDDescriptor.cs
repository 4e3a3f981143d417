/*
 * Registers the metadata for message 645. The descriptor ties the request and response types to
 * that ID, a name, a display name, a description and the Classification category, and lists which
 * fields belong where. Three field descriptors give get and set access by name: Mac and DomainID
 * exist on both request and response and form the ID fields, while DestID exists only on the
 * response. Each accessor reads or writes the parent's property, so that property's null check and
 * change event still apply. Neither direction has any message converters.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region GetDestinationInformationForAMacAddressAndDomainIDDescriptor Class
    internal class GetDestinationInformationForAMacAddressAndDomainIDDescriptor : MessageDescriptor
    {
        public GetDestinationInformationForAMacAddressAndDomainIDDescriptor()
            : base(typeof(GetDestinationInformationForAMacAddressAndDomainIDRequest), typeof(GetDestinationInformationForAMacAddressAndDomainIDResponse), (UInt16)645, "GetDestinationInformationForAMacAddressAndDomainID", "Get Destination Information For A MAC Address And Domain ID", "Gathers destination info for a given learned MAC address and domain ID", Categories.Classification)
        {
        }

        /// <summary>
        /// A new empty array on each access, so the request has no converters; the response side
        /// below is the same.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Every field of the message: the two ID fields followed by the response-only DestID. Each
        /// call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                
                new GetDestinationInformationForAMacAddressAndDomainID_IDField_MacFieldDescriptor(),
                new GetDestinationInformationForAMacAddressAndDomainID_IDField_DomainIDFieldDescriptor(),
                new GetDestinationInformationForAMacAddressAndDomainID_Response_DestIDFieldDescriptor()
            };
        }

        /// <summary>
        /// Mac and DomainID are also the two fields the request's SendResult checks for an echo in
        /// the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                
                new GetDestinationInformationForAMacAddressAndDomainID_IDField_MacFieldDescriptor(),
                new GetDestinationInformationForAMacAddressAndDomainID_IDField_DomainIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The request carries only the ID fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetDestinationInformationForAMacAddressAndDomainID_IDField_MacFieldDescriptor(),
                new GetDestinationInformationForAMacAddressAndDomainID_IDField_DomainIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The response lists both ID fields ahead of DestID, the same order its Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetDestinationInformationForAMacAddressAndDomainID_IDField_MacFieldDescriptor(),
                new GetDestinationInformationForAMacAddressAndDomainID_IDField_DomainIDFieldDescriptor(),
                new GetDestinationInformationForAMacAddressAndDomainID_Response_DestIDFieldDescriptor()
            };
        }
    }
    #endregion

    #region GetDestinationInformationForAMacAddressAndDomainID_IDField_MacFieldDescriptor
    /// <summary>
    /// Uses the three-type FieldDescriptor form because the field exists on both the request and
    /// the response; each pair of overrides serves one of them.
    /// </summary>
    internal class GetDestinationInformationForAMacAddressAndDomainID_IDField_MacFieldDescriptor
        : FieldDescriptor<MacAddress, GetDestinationInformationForAMacAddressAndDomainIDRequest, GetDestinationInformationForAMacAddressAndDomainIDResponse>
    {
        public GetDestinationInformationForAMacAddressAndDomainID_IDField_MacFieldDescriptor()
            : base("Mac", "MAC", "Target learned MAC address")
        {
        }

        public override MacAddress GetValue(GetDestinationInformationForAMacAddressAndDomainIDRequest parent)
        {
            return parent.Mac;
        }

        public override void SetValue(GetDestinationInformationForAMacAddressAndDomainIDRequest parent, MacAddress value)
        {
            // Goes through the Mac setter, so a null value throws ArgumentNullException and a
            // value equal by == raises no event.
            parent.Mac = value;
        }

        public override MacAddress GetValue(GetDestinationInformationForAMacAddressAndDomainIDResponse parent)
        {
            return parent.Mac;
        }

        public override void SetValue(GetDestinationInformationForAMacAddressAndDomainIDResponse parent, MacAddress value)
        {
            parent.Mac = value;
        }
    }
    #endregion

    #region GetDestinationInformationForAMacAddressAndDomainID_IDField_DomainIDFieldDescriptor
    /// <summary>
    /// Same pattern as the Mac descriptor for the 16-bit domain ID; there is no null case, and
    /// setting an equal value is a no-op.
    /// </summary>
    internal class GetDestinationInformationForAMacAddressAndDomainID_IDField_DomainIDFieldDescriptor
        : FieldDescriptor<UInt16, GetDestinationInformationForAMacAddressAndDomainIDRequest, GetDestinationInformationForAMacAddressAndDomainIDResponse>
    {
        public GetDestinationInformationForAMacAddressAndDomainID_IDField_DomainIDFieldDescriptor()
            : base("DomainID", "Domain ID", "Target domain ID")
        {
        }

        public override UInt16 GetValue(GetDestinationInformationForAMacAddressAndDomainIDRequest parent)
        {
            return parent.DomainID;
        }

        public override void SetValue(GetDestinationInformationForAMacAddressAndDomainIDRequest parent, UInt16 value)
        {
            parent.DomainID = value;
        }

        public override UInt16 GetValue(GetDestinationInformationForAMacAddressAndDomainIDResponse parent)
        {
            return parent.DomainID;
        }

        public override void SetValue(GetDestinationInformationForAMacAddressAndDomainIDResponse parent, UInt16 value)
        {
            parent.DomainID = value;
        }
    }
    #endregion

    #region GetDestinationInformationForAMacAddressAndDomainID_Response_DestIDFieldDescriptor
    /// <summary>
    /// Uses the two-type FieldDescriptor form because DestID exists only on the response.
    /// </summary>
    internal class GetDestinationInformationForAMacAddressAndDomainID_Response_DestIDFieldDescriptor
        : FieldDescriptor<UInt16, GetDestinationInformationForAMacAddressAndDomainIDResponse>
    {
        public GetDestinationInformationForAMacAddressAndDomainID_Response_DestIDFieldDescriptor()
            : base("DestID", "Dest ID", "Corresponding destination ID")
        {
        }

        public override UInt16 GetValue(GetDestinationInformationForAMacAddressAndDomainIDResponse parent)
        {
            return parent.DestID;
        }

        public override void SetValue(GetDestinationInformationForAMacAddressAndDomainIDResponse parent, UInt16 value)
        {
            parent.DestID = value;
        }
    }
    #endregion
}
