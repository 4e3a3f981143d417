/*
 * Registers the fast leave query with the message framework and exposes its two values by name.
 * TargetOnu, a MacAddress, is the ID field and is read and written on both request and response.
 * FastLeaveEnabled, a TelbezoOnuFastLeaveState, exists only on the response. The field lists
 * choose which descriptors apply to the request, the response and the ID match, and both converter
 * lists are empty.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes the fast leave query for tooling: request and response types, message ID 425,
    /// names, text and the TELBEZO category.
    /// </summary>
    internal class GetTelbezoOnuFastLeaveStateDescriptor : MessageDescriptor
    {
        public GetTelbezoOnuFastLeaveStateDescriptor() :
            base(
                typeof(GetTelbezoOnuFastLeaveStateRequest),
                typeof(GetTelbezoOnuFastLeaveStateResponse),
                425,
                "GetTelbezoOnuFastLeaveState",
                "TELBEZO Get ONU Fast Leave State",
                "Get TELBEZO ONU current fast leave state",
                Categories.Telbezo)
        {
        }

        #region Converter Methods

        /// <summary>
        /// Empty, so no converters apply in either direction for this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        #endregion

        #region Field Methods

        /// <summary>
        /// The ID field comes first, followed by the response-only FastLeaveEnabled field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoOnuFastLeaveState_IDField_TargetOnuFieldDescriptor(),
					new GetTelbezoOnuFastLeaveState_Response_FastLeaveEnabledFieldDescriptor(),
                };
        }

        /// <summary>
        /// TargetOnu is the only ID field; it is the MAC address naming which ONU is queried.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoOnuFastLeaveState_IDField_TargetOnuFieldDescriptor(),
                };
        }

        /// <summary>
        /// The request carries just the MAC address.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoOnuFastLeaveState_IDField_TargetOnuFieldDescriptor(),
                };
        }

        /// <summary>
        /// The TargetOnu descriptor is reused here because it also maps the response's property.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoOnuFastLeaveState_IDField_TargetOnuFieldDescriptor(),
					new GetTelbezoOnuFastLeaveState_Response_FastLeaveEnabledFieldDescriptor(),
                };
        }
        #endregion
    }

    /// <summary>
    /// The three type arguments give one getter and setter pair for the request and one for the
    /// response, both on TargetOnu.
    /// </summary>
    internal class GetTelbezoOnuFastLeaveState_IDField_TargetOnuFieldDescriptor
        : FieldDescriptor<
            MacAddress,
            GetTelbezoOnuFastLeaveStateRequest,
            GetTelbezoOnuFastLeaveStateResponse>
    {
        public GetTelbezoOnuFastLeaveState_IDField_TargetOnuFieldDescriptor()
            : base(
                    "TargetOnu",
                    "Target ONU",
                    "Target ONU MAC address"
                    )
        {
        }

        public override MacAddress GetValue(GetTelbezoOnuFastLeaveStateRequest parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezoOnuFastLeaveStateRequest parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }

        public override MacAddress GetValue(GetTelbezoOnuFastLeaveStateResponse parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezoOnuFastLeaveStateResponse parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
    }

    /// <summary>
    /// With only the response type given, this field has no request accessors.
    /// </summary>
    internal class GetTelbezoOnuFastLeaveState_Response_FastLeaveEnabledFieldDescriptor
        : FieldDescriptor<
            TelbezoOnuFastLeaveState,
            GetTelbezoOnuFastLeaveStateResponse>
    {
        public GetTelbezoOnuFastLeaveState_Response_FastLeaveEnabledFieldDescriptor()
            : base(
                    "FastLeaveEnabled",
                    "Fast Leave Enabled",
                    "Whether or not fast leave is enabled"
                    )
        {
        }

        public override TelbezoOnuFastLeaveState GetValue(GetTelbezoOnuFastLeaveStateResponse parent)
        {
            return parent.FastLeaveEnabled;
        }

        public override void SetValue(GetTelbezoOnuFastLeaveStateResponse parent, TelbezoOnuFastLeaveState value)
        {
            // The enum value is passed straight through, with no range check at this level.
            parent.FastLeaveEnabled = value;
        }
    }
}
