using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using System.IO;
using System.Runtime.CompilerServices;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A request to get OLT bridging configuration.
    /// </summary>
    public class GetOltBridgingConfigurationRequest : GetOltBridgingConfigurationRequestBase, IMessageRequest, IEquatable<GetOltBridgingConfigurationRequest>
    {
        /// <summary>
        /// The identifier for this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 79; } }

        /// <summary>
        /// Sends the request and attempts to get a response message.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <returns>
        /// A result that indicates whether a response message was received and whether an exception occurred while sending the request or receiving the response.
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // Each send supplies a fresh empty response object for the reply to be unpacked into,
            // so results from separate sends never share state.
            return new SendResult(olt.Send(this, new GetOltBridgingConfigurationResponse()));
        }

        /// <summary>
        /// Sends the request and gets a response message within the communication's default timeout.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <returns>
        /// A result that indicates whether the request completed and contains the response message.
        /// </returns>
        /// <exception cref="System.TimeoutException">
        /// No response was received after the communication's default timeout.
        /// </exception>
        /// <exception cref="OltCommunicationLib.CommunicationException">
        /// A communication exception occurred while sending the request or receiving the response.
        /// </exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult ret = this.TrySend(olt);
            // Converts a failed send into an exception while still returning the result when the
            // send succeeds.
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Sends the request and attempts to get a response message.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <param name="timeout">The amount of time to wait for the request to send before aborting.</param>
        /// <returns>
        /// A result that indicates whether a response message was received and whether an exception occurred while sending the request or receiving the response.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltBridgingConfigurationResponse(), timeout));
        }

        /// <summary>
        /// Sends the request and gets a response message within the specified timeout.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <param name="timeout">The amount of time to wait for the request to send before aborting.</param>
        /// <returns>
        /// A result that indicates whether the request completed and contains the response message.
        /// </returns>
        /// <exception cref="System.TimeoutException">
        /// No response was received after the specified timeout.
        /// </exception>
        /// <exception cref="OltCommunicationLib.CommunicationException">
        /// A communication exception occurred while sending the request or receiving the response.
        /// </exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = this.TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Sends the request and attempts to get a response message.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for the message after sending before aborting.</param>
        /// <returns>
        /// A result that indicates whether a response message was received and whether an exception occurred while sending the request or receiving the response.
        /// </returns>
        ///  <exception cref="System.ArgumentOutOfRangeException">
        /// The timeoutMs parameter is zero or negative.
        /// </exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltBridgingConfigurationResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request and gets a response message within the specified timeout.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for the message after sending before aborting.</param>
        /// <returns>
        /// A result that indicates whether the request completed and contains the response message.
        /// </returns>
        ///  <exception cref="System.ArgumentOutOfRangeException">
        /// The timeoutMs parameter is zero or negative.
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// No response was received after the specified timeout.
        /// </exception>
        /// <exception cref="OltCommunicationLib.CommunicationException">
        /// A communication exception occurred while sending the request or receiving the response.
        /// </exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult ret = this.TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// The request has no fields of its own, so equality rests entirely on the base class.
        /// </summary>
        public new bool Equals(GetOltBridgingConfigurationRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return
                base.Equals(other) &&
                true;
        }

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
            int ret = base.GetByteLength();
            return ret;
        }

        /// <summary>
        /// Returns a new empty request; this is a full copy only while the request carries no
        /// fields of its own.
        /// </summary>
        public new GetOltBridgingConfigurationRequest Clone()
        {
            GetOltBridgingConfigurationRequest ret = new GetOltBridgingConfigurationRequest();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// A response to this request.
        /// </summary>
        public SetOltBridgingConfigurationResponse ToSetResponse()
        {
            SetOltBridgingConfigurationResponse response = new SetOltBridgingConfigurationResponse();
            return response;
        }

        /// <summary>
        /// The result of sending a GetOltBridgingConfigurationRequest.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// The request message.
            /// </summary>
            public new GetOltBridgingConfigurationRequest Request
            {
                get
                {
                    // The cast fails if the base result holds a request of another type; instances
                    // come only from this class's own TrySend methods.
                    return (GetOltBridgingConfigurationRequest)base.Request;
                }
            }

            /// <summary>
            /// The response message.
            /// </summary>
            public new GetOltBridgingConfigurationResponse Response
            {
                get
                {
                    // May be null when the send did not succeed; check IsSuccess before using it.
                    return (GetOltBridgingConfigurationResponse)base.Response;
                }
            }
        }
    }

    /// <summary>
    /// A message containing OLT bridging configuration.
    /// </summary>
    public class GetOltBridgingConfigurationResponse : GetOltBridgingConfigurationResponseBase, IMessageResponse, IEquatable<GetOltBridgingConfigurationResponse>
    {
        /// <summary>
        /// The identifier for this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 79; } }

        public new bool Equals(GetOltBridgingConfigurationResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return
                base.Equals(other) &&
                true;
        }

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
            int ret = base.GetByteLength();
            return ret;
        }

        /// <summary>
        /// Copies every field by assignment; Flags is copied by reference if
        /// OltBridgingConfigParams is a class.
        /// </summary>
        public new GetOltBridgingConfigurationResponse Clone()
        {
            GetOltBridgingConfigurationResponse ret = new GetOltBridgingConfigurationResponse();
            ret.AgeTimeMs = this.AgeTimeMs;
            ret.DownFramesResetAgeTime = this.DownFramesResetAgeTime;
            ret.NumSharedVlans = this.NumSharedVlans;
            ret.AllowSimpleBridge = this.AllowSimpleBridge;
            ret.MacOverwrite = this.MacOverwrite;
            ret.DiscardUnlearned = this.DiscardUnlearned;
            ret.Flags = this.Flags;
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// A request to this message.
        /// </summary>
        public SetOltBridgingConfigurationRequest ToSetRequest()
        {
            SetOltBridgingConfigurationRequest response = new SetOltBridgingConfigurationRequest();
            response.AgeTimeMs = this.AgeTimeMs;
            response.DownFramesResetAgeTime = this.DownFramesResetAgeTime;
            response.NumSharedVlans = this.NumSharedVlans;
            response.AllowSimpleBridge = this.AllowSimpleBridge;
            response.MacOverwrite = this.MacOverwrite;
            response.DiscardUnlearned = this.DiscardUnlearned;
            // Flags is assigned, not cloned, so the set request and this response may share the
            // same Flags object.
            response.Flags = this.Flags;
            return response;
        }
    }

    /// <summary>
    /// Registers message 79 for lookup and display and links it to the set message, ID 80, through
    /// converters in both directions.
    /// </summary>
    class GetOltBridgingConfigurationDescriptor : MessageDescriptor
    {
        public GetOltBridgingConfigurationDescriptor() :
            base(typeof(GetOltBridgingConfigurationRequest), typeof(GetOltBridgingConfigurationResponse), 79, "GetOltBridgingConfiguration", "Get OLT Bridging Configuration", "Manage OLT global bridging configuration parameters", Categories.Classification)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converters are rebuilt on every read of this property, so callers should not
                // depend on getting the same instances back.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltBridgingConfigurationRequest, SetOltBridgingConfigurationResponse>("Set OLT Bridging Configuration Response", 80, new MessagePartConverter<GetOltBridgingConfigurationRequest, SetOltBridgingConfigurationResponse>(ToSetResponse)),
                };
            }
        }

        static private SetOltBridgingConfigurationResponse ToSetResponse(GetOltBridgingConfigurationRequest source)
        {
            return source.ToSetResponse();
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltBridgingConfigurationResponse, SetOltBridgingConfigurationRequest>("Set OLT Bridging Configuration Request", 80, new MessagePartConverter<GetOltBridgingConfigurationResponse, SetOltBridgingConfigurationRequest>(ToSetRequest)),
                };
            }
        }

        static private SetOltBridgingConfigurationRequest ToSetRequest(GetOltBridgingConfigurationResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Returns all descriptors for all fields in this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Same list as GetResponseFields because the request has no fields; a new response
            // field must be added to both lists.
            return new IFieldDescriptor[]
            {
                new GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_FlagsFieldDescriptor()
            };
        }

        /// <summary>
        /// Returns all descriptors for all response fields in this request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_FlagsFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Each field descriptor reads and writes one property on the shared response base type, so it
    /// works for any class derived from it.
    /// </summary>
    class GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor : FieldDescriptor<uint, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor()
            : base("AgeTimeMs", "Age Time Ms", "How long before addresses age in ms")
        {
        }

        public override uint GetValue(GetOltBridgingConfigurationResponseBase parent)
        {
            return parent.AgeTimeMs;
        }

        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, uint value)
        {
            parent.AgeTimeMs = value;
        }

    }

    class GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor : FieldDescriptor<bool, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor()
            : base("DownFramesResetAgeTime", "Down Frames Reset Age Time", "Downstream frames reset the ageing timer")
        {
        }

        public override bool GetValue(GetOltBridgingConfigurationResponseBase parent)
        {
            return parent.DownFramesResetAgeTime;
        }

        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, bool value)
        {
            parent.DownFramesResetAgeTime = value;
        }

    }

    class GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor : FieldDescriptor<byte, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor()
            : base("NumSharedVlans", "Num Shared Vlans", "Number of shared/shared VLANs")
        {
        }

        public override byte GetValue(GetOltBridgingConfigurationResponseBase parent)
        {
            return parent.NumSharedVlans;
        }

        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, byte value)
        {
            parent.NumSharedVlans = value;
        }

    }

    class GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor : FieldDescriptor<bool, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor()
            : base("AllowSimpleBridge", "Allow Simple Bridge", "Allow simple bridging")
        {
        }

        public override bool GetValue(GetOltBridgingConfigurationResponseBase parent)
        {
            return parent.AllowSimpleBridge;
        }

        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, bool value)
        {
            parent.AllowSimpleBridge = value;
        }

    }

    class GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor : FieldDescriptor<bool, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor()
            : base("MacOverwrite", "MAC Overwrite", "Mac learning overwrite")
        {
        }

        public override bool GetValue(GetOltBridgingConfigurationResponseBase parent)
        {
            return parent.MacOverwrite;
        }

        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, bool value)
        {
            parent.MacOverwrite = value;
        }

    }

    class GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor : FieldDescriptor<bool, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor()
            : base("DiscardUnlearned", "Discard Unlearned", "Discard unlearned MAC")
        {
        }

        public override bool GetValue(GetOltBridgingConfigurationResponseBase parent)
        {
            return parent.DiscardUnlearned;
        }

        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, bool value)
        {
            parent.DiscardUnlearned = value;
        }

    }

    class GetOltBridgingConfiguration_Response_FlagsFieldDescriptor : FieldDescriptor<OltBridgingConfigParams, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_FlagsFieldDescriptor()
            : base("Flags", "Flags", "Configuration parameters")
        {
        }

        public override OltBridgingConfigParams GetValue(GetOltBridgingConfigurationResponseBase parent)
        {
            return parent.Flags;
        }

        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, OltBridgingConfigParams value)
        {
            parent.Flags = value;
        }

    }
}
