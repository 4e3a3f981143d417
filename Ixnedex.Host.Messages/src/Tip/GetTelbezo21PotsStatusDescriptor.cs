/*
 * Describes message 623 to the message framework. The constructor ties the request and response
 * types to the ID, the names and the Telbezo category, and each field descriptor reads or writes
 * one message value by name. TargetPort has one descriptor that works on both message sides, while
 * the three IAD descriptors reach only the response. The list methods below choose which
 * descriptors apply to all fields, the ID check, the request or the response, so a new field has
 * to be added to every list it belongs in.
 */
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor for Get TELBEZO 2.1 POTS Status (623 / 0x026F)
    /// </summary>
    class GetTelbezo21PotsStatusDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 623 given here is the same value that MessageID returns in both
        /// GetTelbezo21PotsStatusRequest and GetTelbezo21PotsStatusResponse.
        /// </summary>
        public GetTelbezo21PotsStatusDescriptor()
            : base(typeof(GetTelbezo21PotsStatusRequest),
                   typeof(GetTelbezo21PotsStatusResponse),
                    623, "GetTelbezo21PotsStatus", "Get TELBEZO 2.1 POTS Status", "Get TELBEZO 2.1 POTS Status",Categories.Telbezo)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters are defined, so each call returns a new empty array rather than null;
            // the same holds for ResponseConverters.
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The order follows the response's Pack layout: the port label first, then the status,
            // service state and codec mode values.
            return new IFieldDescriptor[] { 
                new GetTelbezo21PotsStatus_IDField_TargetPortFieldDescriptor(),
                new GetTelbezo21PotsStatus_Response_IadPortStatusFieldDescriptor(),
                new GetTelbezo21PotsStatus_Response_IadPortServiceStateFieldDescriptor(),
                new GetTelbezo21PotsStatus_Response_IadPortCodecModeFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // TargetPort is the only ID field, matching the echo check in
            // GetTelbezo21PotsStatusRequest.SendResult.
            return new IFieldDescriptor[] { 
                new GetTelbezo21PotsStatus_IDField_TargetPortFieldDescriptor()};
        }
        
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Only TargetPort is listed, because it is the only value the request packs.
            return new IFieldDescriptor[] { 
                new GetTelbezo21PotsStatus_IDField_TargetPortFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // These are the same four descriptors as in GetAllFields, because the response carries
            // every field of the message.
            return new IFieldDescriptor[] { 
                new GetTelbezo21PotsStatus_IDField_TargetPortFieldDescriptor(),
                new GetTelbezo21PotsStatus_Response_IadPortStatusFieldDescriptor(),
                new GetTelbezo21PotsStatus_Response_IadPortServiceStateFieldDescriptor(),
                new GetTelbezo21PotsStatus_Response_IadPortCodecModeFieldDescriptor()};
        }
    }

    #region -Fields-
    
    #region TargetPort - GetTelbezo21PotsStatusRequest

    /// <summary>
    /// Uses the two-message FieldDescriptor form so this single label field can be read and written
    /// on both the request and the response.
    /// </summary>
    internal class GetTelbezo21PotsStatus_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezo21PotsStatusRequest, GetTelbezo21PotsStatusResponse>
    {
        public GetTelbezo21PotsStatus_IDField_TargetPortFieldDescriptor()
            : base("TargetPort","Target Port","Target TELBEZO 2.1 ONU port label")
        {}

        public override TelbezoOnuPortLabelBase GetValue(GetTelbezo21PotsStatusRequest parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezo21PotsStatusRequest parent, Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase value)
        {
            // This goes through the request's TargetPort setter, so a null value throws
            // ArgumentNullException, and a value that compares equal with == returns early without
            // raising PropertyChanged.
            parent.TargetPort = value;
        }

        public override TelbezoOnuPortLabelBase GetValue(GetTelbezo21PotsStatusResponse parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezo21PotsStatusResponse parent, Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase value)
        {
            // The response's setter applies the same null check and early return as the request's
            // setter.
            parent.TargetPort = value;
        }
    }

    #endregion //TargetPort / GetTelbezo21PotsStatusRequest

    #region IadPortStatus - GetTelbezo21PotsStatusResponse

    /// <summary>
    /// Takes only the response type, because the request has no IadPortStatus.
    /// </summary>
    internal class GetTelbezo21PotsStatus_Response_IadPortStatusFieldDescriptor : FieldDescriptor<Telbezo21IadPortStatus, GetTelbezo21PotsStatusResponse>
    {
        public GetTelbezo21PotsStatus_Response_IadPortStatusFieldDescriptor()
            : base("IadPortStatus","IAD Port Status","TELBEZO IAD Port Status")
        {}

        public override Telbezo21IadPortStatus GetValue(GetTelbezo21PotsStatusResponse parent)
        {
            return parent.IadPortStatus;
        }

        public override void SetValue(GetTelbezo21PotsStatusResponse parent, Telbezo21IadPortStatus value)
        {
            // The response packs this enum as a 4-byte uint, so any value set here is written with
            // that width.
            parent.IadPortStatus = value;
        }
    }

    #endregion //IadPortStatus / GetTelbezo21PotsStatusResponse

    #region IadPortServiceState - GetTelbezo21PotsStatusResponse

    internal class GetTelbezo21PotsStatus_Response_IadPortServiceStateFieldDescriptor : FieldDescriptor<Telbezo21IadPortServiceState, GetTelbezo21PotsStatusResponse>
    {
        public GetTelbezo21PotsStatus_Response_IadPortServiceStateFieldDescriptor()
            : base("IadPortServiceState","IAD Port Service State","TELBEZO IAD Port Service State")
        {}

        public override Telbezo21IadPortServiceState GetValue(GetTelbezo21PotsStatusResponse parent)
        {
            // Returns the value the response last unpacked, or EndLocal if nothing was unpacked
            // yet.
            return parent.IadPortServiceState;
        }

        public override void SetValue(GetTelbezo21PotsStatusResponse parent, Telbezo21IadPortServiceState value)
        {
            // Setting the value it already holds raises no PropertyChanged, because the setter
            // returns early.
            parent.IadPortServiceState = value;
        }
    }

    #endregion //IadPortServiceState / GetTelbezo21PotsStatusResponse

    #region IadPortCodecMode - GetTelbezo21PotsStatusResponse

    internal class GetTelbezo21PotsStatus_Response_IadPortCodecModeFieldDescriptor : FieldDescriptor<Telbezo21IadPortCodecMode, GetTelbezo21PotsStatusResponse>
    {
        public GetTelbezo21PotsStatus_Response_IadPortCodecModeFieldDescriptor()
            : base("IadPortCodecMode","IAD Port Codec Mode","TELBEZO IAD Port Codec Mode")
        {}

        public override Telbezo21IadPortCodecMode GetValue(GetTelbezo21PotsStatusResponse parent)
        {
            // Until a reply has been unpacked, this returns the constructor default G711a.
            return parent.IadPortCodecMode;
        }

        public override void SetValue(GetTelbezo21PotsStatusResponse parent, Telbezo21IadPortCodecMode value)
        {
            // The codec mode is the last value the response packs and unpacks, after the service
            // state.
            parent.IadPortCodecMode = value;
        }
    }

    #endregion //IadPortCodecMode / GetTelbezo21PotsStatusResponse

    #endregion //Fields
}
