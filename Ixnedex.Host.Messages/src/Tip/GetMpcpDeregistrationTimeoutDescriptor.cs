/*
 * Describes the get MPCP deregistration timeout message to the message framework. The constructor
 * registers the request and response types, the ID 366 that both types also return as MessageID,
 * display names, a description and the NetworkParams category. The converter properties pair this
 * get with its set counterpart, ID 367, by delegating to ToSetResponse and ToSetRequest on the
 * message classes. The field descriptors expose Port, the ID field carried by both request and
 * response, and WaitTime, carried only by the response, through typed GetValue and SetValue
 * accessors on the base classes.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    class GetMpcpDeregistrationTimeoutDescriptor : MessageDescriptor
    {
        public GetMpcpDeregistrationTimeoutDescriptor()
            : base(
                typeof (GetMpcpDeregistrationTimeoutRequest), 
                typeof (GetMpcpDeregistrationTimeoutResponse),
                366,
                "GetMpcpDeregistrationTimeout",
                "Get MPCP Deregistration Timeout",
                "Determines how long to wait before deregistering an ONU that is not sending MPCP reports",
                Categories.NetworkParams)
        {
        }

        /// <summary>
        /// Every read builds a new array and converter, so each caller gets a fresh instance. The
        /// one converter maps a get request to a set response through ToSetResponse, which copies
        /// only Port because the get request has no WaitTime.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetMpcpDeregistrationTimeoutRequest, SetMpcpDeregistrationTimeoutResponse>(
                        "Set MPCP Deregistration Timeout Response",
                        367,
                        ToSetResponse),
                };
            }
        }

        /// <summary>
        /// Maps a received get response to a set request that carries both Port and WaitTime, so a
        /// value read from the device can be written back under message 367.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetMpcpDeregistrationTimeoutResponse, SetMpcpDeregistrationTimeoutRequest>(
                        "Set MPCP Deregistration Timeout Request",
                        367,
                        ToSetRequest),
                };
            }
        }

        static SetMpcpDeregistrationTimeoutResponse ToSetResponse(GetMpcpDeregistrationTimeoutRequest source)
        {
            return source.ToSetResponse();
        }

        static SetMpcpDeregistrationTimeoutRequest ToSetRequest(GetMpcpDeregistrationTimeoutResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// The all, ID, request and response lists differ only in whether WaitTime is included.
        /// WaitTime belongs to the response alone, while Port appears in every list because it is
        /// the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetMpcpDeregistrationTimeout_IDField_PortFieldDescriptor(),
                new GetMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetMpcpDeregistrationTimeout_IDField_PortFieldDescriptor(),
            };    
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetMpcpDeregistrationTimeout_IDField_PortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetMpcpDeregistrationTimeout_IDField_PortFieldDescriptor(),
                new GetMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Port accessor for both the request and response bases; which overload runs is chosen by the
    /// parent's static type.
    /// </summary>
    class GetMpcpDeregistrationTimeout_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetMpcpDeregistrationTimeoutRequestBase, GetMpcpDeregistrationTimeoutResponseBase>
    {
        public GetMpcpDeregistrationTimeout_IDField_PortFieldDescriptor()
            : base(
                "Port", 
                "Port", 
                "OLT EPON port to control"
            )
        {
        }

        public override PortLabel GetValue(GetMpcpDeregistrationTimeoutRequestBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetMpcpDeregistrationTimeoutRequestBase parent, PortLabel value)
        {
            parent.Port = value;
        }

        public override PortLabel GetValue(GetMpcpDeregistrationTimeoutResponseBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetMpcpDeregistrationTimeoutResponseBase parent, PortLabel value)
        {
            parent.Port = value;
        }

    }

    /// <summary>
    /// WaitTime is read and written only on the response base, as a 32-bit unsigned millisecond
    /// count where zero means immediate deregistration, per the description text.
    /// </summary>
    class GetMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor : FieldDescriptor<UInt32, GetMpcpDeregistrationTimeoutResponseBase>
    {
        public GetMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor()
            : base(
                "WaitTime", 
                "Wait Time", 
                "Milliseconds to wait before deregistering ONU. Set to zero to immediately deregister"
            )
        {
        }

        public override UInt32 GetValue(GetMpcpDeregistrationTimeoutResponseBase parent)
        {
            return parent.WaitTime;
        }

        public override void SetValue(GetMpcpDeregistrationTimeoutResponseBase parent, UInt32 value)
        {
            parent.WaitTime = value;
        }

    }
}
