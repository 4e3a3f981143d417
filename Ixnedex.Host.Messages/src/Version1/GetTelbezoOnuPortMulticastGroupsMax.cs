/*
 * Defines the request and response pair that reads the maximum multicast group count of one ONU
 * port, and registers them with the message framework. A caller builds a request with a TargetPort
 * and calls Send or TrySend on an OltCommunication. A fresh empty response is handed to the
 * connection to be filled, and the outcome is wrapped in SendResult, which on success checks that
 * the returned TargetPort equals the requested one. Both message classes report the same message
 * ID and leave packing and length to their base classes. The descriptor exposes the fields, and
 * converters that turn a request into a Set response and a response into a Set request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageIDs;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    #region Messages

    /// <summary>
    /// Carries only TargetPort; encoding and equality come from the base class, and this type adds
    /// sending, cloning and conversion.
    /// </summary>
    public class GetTelbezoOnuPortMulticastGroupsMaxRequest : GetTelbezoOnuPortMulticastGroupsMaxRequestBase, IMessageRequest, IEquatable<GetTelbezoOnuPortMulticastGroupsMaxRequest>
    {
    #region Constructors

       public GetTelbezoOnuPortMulticastGroupsMaxRequest()
        {
        }

        public GetTelbezoOnuPortMulticastGroupsMaxRequest(TelbezoOnuPortLabel targetPort)
            : this()
        {
            TargetPort = targetPort;
        }

    #endregion


    #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // The request and its response return this same ID, which is also the ID the
            // descriptor registers.
            get { return (ushort)HostMessageTypes.GetTelbezoOnuPortMulticastGroupsMax; }
        }

    #endregion

        public SendResult TrySend(OltCommunication olt)
        {
            // A new empty response is passed in for the connection to fill. The SendResult
            // constructor then checks the port on success, so even this Try form throws
            // IDFieldMismatchException when the ports differ.
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse) new GetTelbezoOnuPortMulticastGroupsMaxResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            // Same exchange as TrySend, but error results are turned into exceptions before the
            // result is returned.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Overload that takes a TimeSpan timeout and is otherwise the same as the untimed
            // TrySend.
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse) new GetTelbezoOnuPortMulticastGroupsMaxResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Takes the timeout in milliseconds, for example 500 for half a second, and passes it
            // to the connection unchanged.
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse) new GetTelbezoOnuPortMulticastGroupsMaxResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

    #region IEquatable<GetTelbezoOnuPortMulticastGroupsMaxRequest> Members

        public bool Equals(GetTelbezoOnuPortMulticastGroupsMaxRequest other)
        {
            // A null other is never equal; every other case is decided by the base comparison.
            if(ReferenceEquals(other, null))
            {
                return false;
            }

            return base.Equals(other);
        }

    #endregion

    #region IBytePackable Members
    
    #region IPackable Members
    
        // Packs the contents of this packable to the given BinaryWriter.
        // Implementor must guarantee that this method can succeed if they have verified the
        // object with the verify method.
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The request adds no fields of its own, so its wire form is exactly the base
            // encoding.
            base.Pack(writer);
        }

        // Unpacks the contents of this packable from the givrn BinaryReader.
        // Implementor must guarantee that this method can succeed if they have verified the
        // object with the verify method
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

    #endregion

    #region IHasByteLength

        public override int GetByteLength()
        {
            // Equals the base length, since Pack appends nothing.
            int length = base.GetByteLength();            
            return length;
        }

    #endregion


    #endregion

    #region ICloneable Members

        public GetTelbezoOnuPortMulticastGroupsMaxRequest Clone()
        {
            GetTelbezoOnuPortMulticastGroupsMaxRequest clone = new GetTelbezoOnuPortMulticastGroupsMaxRequest();            
            // The port is cloned rather than shared, so changing the port of the clone leaves this
            // request untouched.
            clone.TargetPort = TargetPort.Clone();            
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

   #endregion

        public SetTelbezoOnuPortMulticastGroupsMaxResponse ToSetResponse()
        {
            // The Set response gets only this request's port; the request has no MaxGroups, so the
            // response's MaxGroups stays as constructed.
            SetTelbezoOnuPortMulticastGroupsMaxResponse response = new SetTelbezoOnuPortMulticastGroupsMaxResponse();            
            response.TargetPort = TargetPort.Clone();            
            return response;
        }


        /// <summary>
        /// Typed result of one exchange; Request and Response hide the base properties and cast
        /// them to this message's types.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only on success; a failed result is built without comparing
                // ports.
                if (this.IsSuccess)
                {
                    // Since this is a get message, the target IDs must match
                    if (!this.Request.TargetPort.Equals(this.Response.TargetPort))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                             Request.TargetPort,
                             Response.TargetPort));
                }
            }

            public new GetTelbezoOnuPortMulticastGroupsMaxRequest Request
            {
                get { return (GetTelbezoOnuPortMulticastGroupsMaxRequest)base.Request; }
            }

            public new GetTelbezoOnuPortMulticastGroupsMaxResponse Response
            {
                get { return (GetTelbezoOnuPortMulticastGroupsMaxResponse)base.Response; }
            }
        }

    }

    /// <summary>
    /// Carries TargetPort and the MaxGroups byte read from the OLT; like the request, its encoding
    /// lives in the base class.
    /// </summary>
    public class GetTelbezoOnuPortMulticastGroupsMaxResponse : GetTelbezoOnuPortMulticastGroupsMaxResponseBase, IMessageResponse, IEquatable<GetTelbezoOnuPortMulticastGroupsMaxResponse>
    {
    #region Constructors

        public GetTelbezoOnuPortMulticastGroupsMaxResponse()
        {
        }


    #endregion

    #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return (ushort)HostMessageTypes.GetTelbezoOnuPortMulticastGroupsMax; }
        }

    #endregion

    #region IEquatable<GetTelbezoOnuPortMulticastGroupsMaxResponse> Members

        public bool Equals(GetTelbezoOnuPortMulticastGroupsMaxResponse other)
        {
            if(ReferenceEquals(other, null))
            {
                return false;
            }

            return base.Equals(other);
        }

    #endregion

    #region IBytePackable Members

   #region IPackable Members
    
        // Packs the contents of this packable to the given BinaryWriter.
        // Implementor must guarantee that this method can succeed if they have verified the
        // object with the verify method.
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Port and MaxGroups are both written by the base class, so nothing is added here.
            base.Pack(writer);
        }

        // Unpacks the contents of this packable from the givrn BinaryReader.
        // Implementor must guarantee that this method can succeed if they have verified the
        // object with the verify method
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

    #endregion

    #region IHasByteLength

        public override int GetByteLength()
        {
            int length = base.GetByteLength();            
            return length;
        }

    #endregion


    #endregion

    #region ICloneable Members

        public GetTelbezoOnuPortMulticastGroupsMaxResponse Clone()
        {
            GetTelbezoOnuPortMulticastGroupsMaxResponse clone = new GetTelbezoOnuPortMulticastGroupsMaxResponse();            
            clone.TargetPort = TargetPort.Clone();
            // MaxGroups is a byte, so it is copied directly while the port is cloned.
            clone.MaxGroups = MaxGroups;            
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    #endregion

        /// <summary>
        /// Turns a read result into a Set request with the same port and limit, so a value read
        /// from the OLT can be sent back as a write.
        /// </summary>
        public SetTelbezoOnuPortMulticastGroupsMaxRequest ToSetRequest()
        {
            SetTelbezoOnuPortMulticastGroupsMaxRequest response = new SetTelbezoOnuPortMulticastGroupsMaxRequest();            
            response.TargetPort = TargetPort.Clone();
            response.MaxGroups = MaxGroups;            
            return response;
        }

    }

    #endregion

    internal class GetTelbezoOnuPortMulticastGroupsMaxDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes the request and response types, the shared message ID, display names and the
        /// Telbezo category to the framework.
        /// </summary>
        public GetTelbezoOnuPortMulticastGroupsMaxDescriptor()
            : base(typeof(GetTelbezoOnuPortMulticastGroupsMaxRequest), typeof(GetTelbezoOnuPortMulticastGroupsMaxResponse), (ushort)HostMessageTypes.GetTelbezoOnuPortMulticastGroupsMax, "GetTelbezoOnuPortMulticastGroupsMax", "Get Telbezo ONU Port Multicast Groups Max", "Manage the maximum number of groups that can join a port", Categories.Telbezo)
        {
        }

        #region Converters
        
        public override IEnumerable<IMessageConverter> RequestConverters 
        {
            get
            {
                // One converter maps this request to a Set response under the Set message ID,
                // through the static ToSetResponse below.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetTelbezoOnuPortMulticastGroupsMaxRequest, SetTelbezoOnuPortMulticastGroupsMaxResponse>("Set Telbezo ONU Port Multicast Groups Max Response", (ushort)HostMessageTypes.SetTelbezoOnuPortMulticastGroupsMax, ToSetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // One converter maps this response to a Set request under the Set message ID,
                // through the static ToSetRequest below.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetTelbezoOnuPortMulticastGroupsMaxResponse, SetTelbezoOnuPortMulticastGroupsMaxRequest>("Set Telbezo ONU Port Multicast Groups Max Request", (ushort)HostMessageTypes.SetTelbezoOnuPortMulticastGroupsMax, ToSetRequest),
                };
            }
        }

        /// <summary>
        /// Static adapters that the converters take as method groups; each forwards to the instance
        /// method of the same name.
        /// </summary>
        static SetTelbezoOnuPortMulticastGroupsMaxResponse ToSetResponse(GetTelbezoOnuPortMulticastGroupsMaxRequest source)
        {
            return source.ToSetResponse();
        }
        static SetTelbezoOnuPortMulticastGroupsMaxRequest ToSetRequest(GetTelbezoOnuPortMulticastGroupsMaxResponse source)
        {
            return source.ToSetRequest();
        }

        #endregion
        #region Field Descriptors

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists each field once: the port ID field and the response-only MaxGroups field.
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuPortMulticastGroupsMax_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuPortMulticastGroupsMax_Response_MaxGroupsFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // TargetPort is the only ID field, the same value SendResult compares between request
            // and response.
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuPortMulticastGroupsMax_IDField_TargetPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // A request carries only the port.
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuPortMulticastGroupsMax_IDField_TargetPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // A response carries the port and MaxGroups.
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuPortMulticastGroupsMax_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuPortMulticastGroupsMax_Response_MaxGroupsFieldDescriptor(),
            };
        }

        #endregion

    }

    #region Field Descriptors

    /// <summary>
    /// Serves both the request base and the response base, with a getter and setter for each, so
    /// one descriptor reads or writes the port on either side.
    /// </summary>
    internal class GetTelbezoOnuPortMulticastGroupsMax_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel, GetTelbezoOnuPortMulticastGroupsMaxRequestBase, GetTelbezoOnuPortMulticastGroupsMaxResponseBase>
    {
        public GetTelbezoOnuPortMulticastGroupsMax_IDField_TargetPortFieldDescriptor() : base("TargetPort", "Target Port", "Target ONU port") {}
        
        public override TelbezoOnuPortLabel GetValue(GetTelbezoOnuPortMulticastGroupsMaxRequestBase parent) { return parent.TargetPort; }

        public override void SetValue(GetTelbezoOnuPortMulticastGroupsMaxRequestBase parent, TelbezoOnuPortLabel value) { parent.TargetPort = value; }
        
        public override TelbezoOnuPortLabel GetValue(GetTelbezoOnuPortMulticastGroupsMaxResponseBase parent) { return parent.TargetPort; }

        public override void SetValue(GetTelbezoOnuPortMulticastGroupsMaxResponseBase parent, TelbezoOnuPortLabel value) { parent.TargetPort = value; }
                
    }

    /// <summary>
    /// Binds to the response base only, since the request has no MaxGroups; the value is one byte,
    /// 0 to 255.
    /// </summary>
    internal class GetTelbezoOnuPortMulticastGroupsMax_Response_MaxGroupsFieldDescriptor : FieldDescriptor<byte, GetTelbezoOnuPortMulticastGroupsMaxResponseBase>
    {
        public GetTelbezoOnuPortMulticastGroupsMax_Response_MaxGroupsFieldDescriptor() : base("MaxGroups", "Max Groups", "Max number of groups that can join this port simultaniously") {}
        
        public override byte GetValue(GetTelbezoOnuPortMulticastGroupsMaxResponseBase parent) { return parent.MaxGroups; }

        public override void SetValue(GetTelbezoOnuPortMulticastGroupsMaxResponseBase parent, byte value) { parent.MaxGroups = value; }
                
    }


    #endregion
}
