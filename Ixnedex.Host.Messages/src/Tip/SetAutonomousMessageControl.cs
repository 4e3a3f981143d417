using System;
using System.IO;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The request derives from the Get response base, so the fields being set are the same fields
    /// a Get reply carries, and packing and length come entirely from that base.
    /// </summary>
    public class SetAutonomousMessageControlRequest : GetAutonomousMessageControlResponseBase, IMessageRequest, IEquatable<SetAutonomousMessageControlRequest>
    {
        public SetAutonomousMessageControlRequest()
            : base()
        {
        }
        
        /// <summary>
        /// <para><b>Parameter:</b> autoReportAlarms - Controls whether the optical interface automatically reports link alarms</para>
        /// <para><b>Parameter:</b> autoReportDiscoveries - Controls whether the optical interface issues an alarm when a new ONU is discovered</para>
        /// </summary>
        public SetAutonomousMessageControlRequest(bool autoReportAlarms, bool autoReportDiscoveries)
            : this()
        {
            this.AutoReportAlarms = autoReportAlarms;
            this.AutoReportDiscoveries = autoReportDiscoveries;
        }
        
        /// <summary>
        /// Request and response share message ID 13; the descriptor registers the pair under that
        /// ID, and the related Get message uses 12.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 13; }
        }
        
        /// <summary>
        /// A fresh response object is handed to the OLT send so the reply has a typed target to
        /// unpack into; errors are left in the result rather than thrown.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetAutonomousMessageControlResponse()));
        }
        
        /// <summary>
        /// Same as TrySend, except that any error in the result is raised as an exception before
        /// the result is returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// The timeout is passed through to the OLT send unchanged.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetAutonomousMessageControlResponse(), timeout));
        }
        
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// The timeout is in milliseconds and is passed through to the OLT send unchanged.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetAutonomousMessageControlResponse(), timeoutMs));
        }
        
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Determines whether the specified Ixnedex.Host.Messages.Tip.SetAutonomousMessageControlRequest is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// A <see cref="SetAutonomousMessageControlRequest"/>
        /// </param>
        /// <returns>
        /// A <see cref="System.Boolean"/> that is true if this instance is equal to other, false otherwise
        /// </returns>
        public bool Equals(SetAutonomousMessageControlRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // Equality is defined by the base fields only, because this class adds no fields of
            // its own.
            return base.Equals(other);
        }
        
        /// <summary>
        /// <para>
        /// Writes the object to a stream writer in binary form
        /// </para>
        /// <para>
        /// <b>Parameter:</b> writer - BinaryWriter to serialize the object to
        /// </para>
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        /// <summary>
        /// <para>
        /// Reads the object from a stream reader that is in binary form
        /// </para>
        /// <para>
        /// <b>Parameter:</b> reader - BinaryReader to deserialize the object from
        /// </para>
        /// </summary>
        /// <b>Exception:</b> MessageUnpackException - A field of the message is invalid, out of range, or there are not enough bytes in the reader
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
               
        public override int GetByteLength()
        {
            int retVal = base.GetByteLength();
            return retVal;
        }
        
        /// <summary>
        /// Copies only the two flags, since they are the whole state that is packed.
        /// </summary>
        public SetAutonomousMessageControlRequest Clone()
        {
            SetAutonomousMessageControlRequest newObject = new SetAutonomousMessageControlRequest();
            newObject.AutoReportAlarms = this.AutoReportAlarms;
            newObject.AutoReportDiscoveries = this.AutoReportDiscoveries;
            return newObject;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Builds the Get reply that would report the values this request sets; the descriptor uses
        /// it as a request converter.
        /// </summary>
        public GetAutonomousMessageControlResponse ToGetResponse()
        {
            GetAutonomousMessageControlResponse newObject = new GetAutonomousMessageControlResponse();
            newObject.AutoReportAlarms = this.AutoReportAlarms;
            newObject.AutoReportDiscoveries = this.AutoReportDiscoveries;
            return newObject;
        }
        
        /// <summary>
        /// Narrows the framework's send result so callers get typed Request and Response properties
        /// without casting.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// <para>
            /// This constructor is only for internal use by ICMP, it is not
            /// designed to be used by the user application
            /// </para>
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }
            
            /// <summary>
            /// Request message that was sent to generate this response.
            /// </summary>
            public new SetAutonomousMessageControlRequest Request
            {
                // The cast assumes the result was created by this class's own send calls, so the
                // request is always this type.
                get { return (SetAutonomousMessageControlRequest)base.Request; }
            }
            
            /// <summary>
            /// Response Message that was sent to indicate completion.
            /// </summary>
            public new SetAutonomousMessageControlResponse Response
            {
                get { return (SetAutonomousMessageControlResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// The response derives from the Get request base, so a set reply carries whatever the Get
    /// request carries and adds no fields.
    /// </summary>
    public class SetAutonomousMessageControlResponse : GetAutonomousMessageControlRequestBase, IMessageResponse, IEquatable<SetAutonomousMessageControlResponse>
    {
        public SetAutonomousMessageControlResponse()
            : base()
        {
        }
        
        ushort IMessagePart.MessageID
        {
            get { return 13; }
        }
        
        /// <summary>
        /// Determines whether the specified Ixnedex.Host.Messages.Tip.SetAutonomousMessageControlResponse is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// A <see cref="SetAutonomousMessageControlResponse"/>
        /// </param>
        /// <returns>
        /// A <see cref="System.Boolean"/> that is true if this instance is equal to other, false otherwise
        /// </returns>
        public bool Equals(SetAutonomousMessageControlResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// <para>
        /// Writes the object to a stream writer in binary form
        /// </para>
        /// <para>
        /// <b>Parameter:</b> writer - BinaryWriter to serialize the object to
        /// </para>
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        /// <summary>
        /// <para>
        /// Reads the object from a stream reader that is in binary form
        /// </para>
        /// <para>
        /// <b>Parameter:</b> reader - BinaryReader to deserialize the object from
        /// </para>
        /// </summary>
        /// <b>Exception:</b> MessageUnpackException - A field of the message is invalid, out of range, or there are not enough bytes in the reader
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
               
        public override int GetByteLength()
        {
            int retVal = base.GetByteLength();
            return retVal;
        }
        
        /// <summary>
        /// Returns a new empty instance, which is a full copy only while this class has no state of
        /// its own.
        /// </summary>
        public SetAutonomousMessageControlResponse Clone()
        {
            SetAutonomousMessageControlResponse newObject = new SetAutonomousMessageControlResponse();
            return newObject;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Maps the reply to the matching Get request, ID 12; like Clone it copies nothing.
        /// </summary>
        public GetAutonomousMessageControlRequest ToGetRequest()
        {
            GetAutonomousMessageControlRequest newObject = new GetAutonomousMessageControlRequest();
            return newObject;
        }
    }
    internal class SetAutonomousMessageControlDescriptor : MessageDescriptor
    {
        public SetAutonomousMessageControlDescriptor()
            : base(typeof(SetAutonomousMessageControlRequest), typeof(SetAutonomousMessageControlResponse), 13, "SetAutonomousMessageControl", "Set Autonomous Message Control", "Control what autonomous messages OLT sends", Categories.OltManagement)
        {
        }

        /// <inheritdoc />
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetAutonomousMessageControlRequest, GetAutonomousMessageControlResponse>("Get Autonomous Message Control Response", 12, ToGetResponse),
                };
            }
        }

        /// <inheritdoc />
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetAutonomousMessageControlResponse, GetAutonomousMessageControlRequest>("Get Autonomous Message Control Request", 12, ToGetRequest),
                };
            }
        }

        private static GetAutonomousMessageControlResponse ToGetResponse(SetAutonomousMessageControlRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetAutonomousMessageControlRequest ToGetRequest(SetAutonomousMessageControlResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The field descriptors are the Get response's, because the request reuses that structure.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor(), 
                new GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor(), 
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor(), 
                new GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor(), 
            };
        }
    }
    
}
