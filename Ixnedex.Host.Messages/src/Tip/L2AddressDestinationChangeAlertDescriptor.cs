/*
 * Describes message 0x8022 to the message framework: which class carries it, its names,
 * description and category, and one field descriptor per property. Each field descriptor reads and
 * writes its property through the public getter and setter of
 * L2AddressDestinationChangeAlertMessage. So writes made through a descriptor raise the same
 * PropertyChanged events and hit the same null checks as direct assignment. Both field lists name
 * the same four fields in the order the message packs them.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    class L2AddressDestinationChangeAlertDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 0x8022 and the message type have to agree with the MessageID that
        /// L2AddressDestinationChangeAlertMessage reports.
        /// </summary>
        public L2AddressDestinationChangeAlertDescriptor()
            : base(null,
                   typeof(L2AddressDestinationChangeAlertMessage), 
                   0x8022, 
                   "L2AddressDestinationChangeAlert", 
                   "L2 Address Destination Change Alert",
                   "Sent whenever the OLT learns a single MAC address on two different links",
                    Categories.Classification)
        {
        }

        /// <summary>
        /// There are no converters in either direction. Each get returns a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        #region MessageDescriptor Members

        /// <summary>
        /// Fields are listed in wire order: DomainID, OldDestID, NewDestID, then Mac. New
        /// descriptor instances are built on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new L2AddressDestinationChangeAlert_Response_DomainIDFieldDescriptor(),
                    new L2AddressDestinationChangeAlert_Response_OldDestIDFieldDescriptor(),
                    new L2AddressDestinationChangeAlert_Response_NewDestIDFieldDescriptor(),
                    new L2AddressDestinationChangeAlert_Response_MacFieldDescriptor()
                };
        }

        /// <summary>
        /// The response list is the same as the full list, so all four fields belong to the
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new L2AddressDestinationChangeAlert_Response_DomainIDFieldDescriptor(),
                    new L2AddressDestinationChangeAlert_Response_OldDestIDFieldDescriptor(),
                    new L2AddressDestinationChangeAlert_Response_NewDestIDFieldDescriptor(),
                    new L2AddressDestinationChangeAlert_Response_MacFieldDescriptor()
                };
        }

        #endregion
    }

    /// <summary>
    /// Maps the ushort DomainID property. The same get and set pattern repeats below for OldDestID
    /// and NewDestID.
    /// </summary>
    class L2AddressDestinationChangeAlert_Response_DomainIDFieldDescriptor : FieldDescriptor<ushort, L2AddressDestinationChangeAlertMessage>
    {
        public L2AddressDestinationChangeAlert_Response_DomainIDFieldDescriptor()
            : base("DomainID", "Domain I D", "Domain ID")
        {
        }

        public override ushort GetValue(L2AddressDestinationChangeAlertMessage parent)
        {
            return parent.DomainID;
        }

        /// <summary>
        /// The value goes through the message setter, so an equal value raises no change event.
        /// </summary>
        public override void SetValue(L2AddressDestinationChangeAlertMessage parent, ushort value)
        {
            parent.DomainID = value;
        }
    }

    class L2AddressDestinationChangeAlert_Response_OldDestIDFieldDescriptor : FieldDescriptor<ushort, L2AddressDestinationChangeAlertMessage>
    {
        public L2AddressDestinationChangeAlert_Response_OldDestIDFieldDescriptor()
            : base("OldDestID", "Old Dest I D", "Old destination ID")
        {
        }

        public override ushort GetValue(L2AddressDestinationChangeAlertMessage parent)
        {
            return parent.OldDestID;
        }

        public override void SetValue(L2AddressDestinationChangeAlertMessage parent, ushort value)
        {
            parent.OldDestID = value;
        }
    }

    class L2AddressDestinationChangeAlert_Response_NewDestIDFieldDescriptor : FieldDescriptor<ushort, L2AddressDestinationChangeAlertMessage>
    {
        public L2AddressDestinationChangeAlert_Response_NewDestIDFieldDescriptor()
            : base("NewDestID", "New Dest I D", "New destination ID")
        {
        }

        public override ushort GetValue(L2AddressDestinationChangeAlertMessage parent)
        {
            return parent.NewDestID;
        }

        public override void SetValue(L2AddressDestinationChangeAlertMessage parent, ushort value)
        {
            parent.NewDestID = value;
        }
    }

    /// <summary>
    /// Maps the MacAddress-typed Mac property, the only reference-typed field of the message.
    /// </summary>
    class L2AddressDestinationChangeAlert_Response_MacFieldDescriptor : FieldDescriptor<MacAddress, L2AddressDestinationChangeAlertMessage>
    {
        public L2AddressDestinationChangeAlert_Response_MacFieldDescriptor()
            : base("Mac", "MAC", "Learned MAC address")
        {
        }

        public override MacAddress GetValue(L2AddressDestinationChangeAlertMessage parent)
        {
            return parent.Mac;
        }

        /// <summary>
        /// A null value reaches the Mac setter, which throws ArgumentNullException.
        /// </summary>
        public override void SetValue(L2AddressDestinationChangeAlertMessage parent, MacAddress value)
        {
            parent.Mac = value;
        }
    }
}
