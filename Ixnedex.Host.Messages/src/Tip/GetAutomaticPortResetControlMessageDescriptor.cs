/*
 * Describes message 0x245 to the message framework. The base constructor receives the request and
 * response types, the ID, a name, a display name, a description and the PortManagement category.
 * The converter properties turn a Get request into a Set response, and a Get response into a Set
 * request, both under ID 0x246, by calling ToSetResponse and ToSetRequest on the message classes.
 * The field-list methods return descriptor objects that read and write properties on the request
 * and response base classes, with Port as the only ID field and the only request field. The
 * defaults in the uint field descriptors repeat the ones set in the response base constructor, so
 * the two places must change together.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetAutomaticPortResetControlDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 0x245 passed here matches the MessageID that the request and response classes each
        /// return, and all three must be changed together.
        /// </summary>
        public GetAutomaticPortResetControlDescriptor() :
            base(typeof(GetAutomaticPortResetControlRequest),
            typeof(GetAutomaticPortResetControlResponse),
            0x245,
            "GetAutomaticPortResetControl",
            "Get Automatic Port Reset Control",
            "Manage the automatic port reset feature",
            Categories.PortManagement)
        { }

        /// <summary>
        /// Each read builds a new array and converter, so every caller gets a fresh one-element
        /// sequence. The converter pairs a Get request with a Set response under ID 0x246, one
        /// above this message's 0x245.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        GetAutomaticPortResetControlRequest, 
                        SetAutomaticPortResetControlResponse>(
                        "Set Automatic Port Reset Control Response",
                        0x246,
                        ToSetResponse)
                };
            }
        }
        /// <summary>
        /// Works like RequestConverters in the other direction: a Get response becomes a Set
        /// request, also tagged 0x246, which carries every value the reply held.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        GetAutomaticPortResetControlResponse, 
                        SetAutomaticPortResetControlRequest>(
                        "Set Automatic Port Reset Control Request",
                        0x246,
                        ToSetRequest)
                };
            }
        }

        /// <summary>
        /// Adapter with the delegate shape the converter needs; as ToSetResponse shows, only Port
        /// is carried across.
        /// </summary>
        private static SetAutomaticPortResetControlResponse ToSetResponse(GetAutomaticPortResetControlRequest source)
        {
            return source.ToSetResponse();
        }
        /// <summary>
        /// Adapter for the response converter; ToSetRequest copies Port and all six settings.
        /// </summary>
        private static SetAutomaticPortResetControlRequest ToSetRequest(GetAutomaticPortResetControlResponse source)
        {
            return source.ToSetRequest();
        }
        /// <summary>
        /// Lists every field with the ID field first, in the same order that Pack in the response
        /// base writes them. A new set of descriptor objects is created on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAutomaticPortResetControl_IDField_PortFieldDescriptor(), 
                new GetAutomaticPortResetControl_Response_EnabledFieldDescriptor(),
                new GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksUpFieldDescriptor(),
                new GetAutomaticPortResetControl_Response_WaitBetweenResetLinksUpFieldDescriptor(),
                new GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksDownFieldDescriptor(),
                new GetAutomaticPortResetControl_Response_TimeToAllowAfterTriggerFieldDescriptor(),
                new GetAutomaticPortResetControl_Response_TimeToHoldLaserOffFieldDescriptor(),
            };
        }

        /// <summary>
        /// Port is the single ID field, and it is the same value that SendResult in the request
        /// class compares between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAutomaticPortResetControl_IDField_PortFieldDescriptor(), 
            };
        }

        /// <summary>
        /// The request carries nothing but Port, so this list equals the ID list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAutomaticPortResetControl_IDField_PortFieldDescriptor(), 
            };
        }

        /// <summary>
        /// Same seven descriptors as GetAllFields, because the response repeats Port alongside the
        /// six settings.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAutomaticPortResetControl_IDField_PortFieldDescriptor(), 
                new GetAutomaticPortResetControl_Response_EnabledFieldDescriptor(),
                new GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksUpFieldDescriptor(),
                new GetAutomaticPortResetControl_Response_WaitBetweenResetLinksUpFieldDescriptor(),
                new GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksDownFieldDescriptor(),
                new GetAutomaticPortResetControl_Response_TimeToAllowAfterTriggerFieldDescriptor(),
                new GetAutomaticPortResetControl_Response_TimeToHoldLaserOffFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Port is the one field shared by request and response, so this descriptor takes both base
    /// types and supplies a getter and setter for each.
    /// </summary>
    class GetAutomaticPortResetControl_IDField_PortFieldDescriptor
            : FieldDescriptor<PortLabel, GetAutomaticPortResetControlRequestBase, GetAutomaticPortResetControlResponseBase>
    {
        public GetAutomaticPortResetControl_IDField_PortFieldDescriptor() :
            base("Port", "Port", "Target OLT EPON port")
        {
        }

        public override PortLabel GetValue(GetAutomaticPortResetControlRequestBase parent)
        {
            return parent.Port;
        }
        public override void SetValue(GetAutomaticPortResetControlRequestBase parent, PortLabel value)
        {
            parent.Port = value;
        }

        public override PortLabel GetValue(GetAutomaticPortResetControlResponseBase parent)
        {
            return parent.Port;
        }
        /// <summary>
        /// This goes through the response's Port property, so a null value that differs from the
        /// current Port raises ArgumentNullException.
        /// </summary>
        public override void SetValue(GetAutomaticPortResetControlResponseBase parent, PortLabel value)
        {
            parent.Port = value;
        }
    }
    /// <summary>
    /// No default is declared here; the response base constructor starts Enabled as false.
    /// </summary>
    class GetAutomaticPortResetControl_Response_EnabledFieldDescriptor
            : FieldDescriptor<bool, GetAutomaticPortResetControlResponseBase>
    {
        public GetAutomaticPortResetControl_Response_EnabledFieldDescriptor() :
            base("Enabled", "Enabled", "Enable the auto reset feature")
        {
        }

        public override bool GetValue(GetAutomaticPortResetControlResponseBase parent)
        {
            return parent.Enabled;
        }

        public override void SetValue(GetAutomaticPortResetControlResponseBase parent, bool value)
        {
            parent.Enabled = value;
        }
    }

    class GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksUpFieldDescriptor
            : FieldDescriptor<uint, GetAutomaticPortResetControlResponseBase>
    {
        public GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksUpFieldDescriptor() :
            base("WaitBeforeTriggerLinksUp", "Wait Before Trigger Links Up", "Microseconds of no LIF received bytes to wait before trigger (when any links are registered)")
        {
        }

        /// <summary>
        /// Declares a default to the framework. The value below must stay equal to the 10000 set in
        /// the response base constructor.
        /// </summary>
        public override bool HasDefaultValue { get { return true; } }
        public override uint DefaultValue 
        { 
            get 
            { 
                // The field description gives microseconds, so 10000 is 10 ms of no LIF received
                // bytes before a trigger while links are registered.
                uint retval = 10000; 
                return retval; 
            } 
        }

        public override uint GetValue(GetAutomaticPortResetControlResponseBase parent)
        {
            return parent.WaitBeforeTriggerLinksUp;
        }

        public override void SetValue(GetAutomaticPortResetControlResponseBase parent, uint value)
        {
            parent.WaitBeforeTriggerLinksUp = value;
        }
    }

    class GetAutomaticPortResetControl_Response_WaitBetweenResetLinksUpFieldDescriptor
            : FieldDescriptor<uint, GetAutomaticPortResetControlResponseBase>
    {
        public GetAutomaticPortResetControl_Response_WaitBetweenResetLinksUpFieldDescriptor() :
            base("WaitBetweenResetLinksUp", "Wait Between Reset Links Up", "Minimum wait between reset in microseconds (when any links are registered)")
        {
        }

        /// <summary>
        /// Same default pattern as the field above; the value is kept equal to the response base
        /// constructor's.
        /// </summary>
        public override bool HasDefaultValue { get { return true; } }
        public override uint DefaultValue 
        { 
            get 
            { 
                // In the microseconds the description states, 50000 is a minimum of 50 ms between
                // resets while links are registered.
                uint retval = 50000; 
                return retval; 
            } 
        }

        public override uint GetValue(GetAutomaticPortResetControlResponseBase parent)
        {
            return parent.WaitBetweenResetLinksUp;
        }

        public override void SetValue(GetAutomaticPortResetControlResponseBase parent, uint value)
        {
            parent.WaitBetweenResetLinksUp = value;
        }
    }

    class GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksDownFieldDescriptor
            : FieldDescriptor<uint, GetAutomaticPortResetControlResponseBase>
    {
        public GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksDownFieldDescriptor() :
            base("WaitBeforeTriggerLinksDown", "Wait Before Trigger Links Down", "Microseconds of no LIF received bytes to wait before trigger (when no links are registered)")
        {
        }

        public override bool HasDefaultValue { get { return true; } }
        public override uint DefaultValue 
        { 
            get 
            { 
                // Read as microseconds, 30000000 is 30 s, which is 3000 times the 10000 links-up
                // wait. It still fits well within uint's limit of 4294967295.
                uint retval = 30000000; 
                return retval; 
            } 
        }

        public override uint GetValue(GetAutomaticPortResetControlResponseBase parent)
        {
            return parent.WaitBeforeTriggerLinksDown;
        }

        public override void SetValue(GetAutomaticPortResetControlResponseBase parent, uint value)
        {
            parent.WaitBeforeTriggerLinksDown = value;
        }
    }

    class GetAutomaticPortResetControl_Response_TimeToAllowAfterTriggerFieldDescriptor
            : FieldDescriptor<uint, GetAutomaticPortResetControlResponseBase>
    {
        public GetAutomaticPortResetControl_Response_TimeToAllowAfterTriggerFieldDescriptor() :
            base("TimeToAllowAfterTrigger", "Time To Allow After Trigger", "Milliseconds to allow links to return after trigger")
        {
        }

        public override bool HasDefaultValue { get { return true; } }
        public override uint DefaultValue 
        { 
            get 
            { 
                // Unlike the other timing fields, this one is described in milliseconds, so 200
                // means 200 ms. It must not be scaled together with the microsecond fields.
                uint retval = 200; 
                return retval; 
            } 
        }

        public override uint GetValue(GetAutomaticPortResetControlResponseBase parent)
        {
            return parent.TimeToAllowAfterTrigger;
        }

        public override void SetValue(GetAutomaticPortResetControlResponseBase parent, uint value)
        {
            parent.TimeToAllowAfterTrigger = value;
        }
    }

    class GetAutomaticPortResetControl_Response_TimeToHoldLaserOffFieldDescriptor
            : FieldDescriptor<uint, GetAutomaticPortResetControlResponseBase>
    {
        public GetAutomaticPortResetControl_Response_TimeToHoldLaserOffFieldDescriptor() :
            base("TimeToHoldLaserOff", "Time To Hold Laser Off", "Microseconds to hold the laser off")
        {
        }

        public override bool HasDefaultValue { get { return true; } }
        public override uint DefaultValue 
        { 
            get 
            { 
                // In microseconds per the description, 500 means the laser is held off for 0.5 ms.
                // It is the same default the response base constructor sets.
                uint retval = 500; 
                return retval; 
            } 
        }

        public override uint GetValue(GetAutomaticPortResetControlResponseBase parent)
        {
            return parent.TimeToHoldLaserOff;
        }

        public override void SetValue(GetAutomaticPortResetControlResponseBase parent, uint value)
        {
            parent.TimeToHoldLaserOff = value;
        }
    }
}
