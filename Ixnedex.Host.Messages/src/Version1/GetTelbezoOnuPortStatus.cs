/*
 * Defines message 274, which asks an OLT for the enabled state of one ONU port.
 * GetTelbezoOnuPortStatusRequest carries the port label. Its TrySend overloads pass it, with a
 * fresh GetTelbezoOnuPortStatusResponse, to OltCommunication.Send, and SendResult then checks that
 * the reply names the same port. The descriptor and its two field descriptors expose TargetPort
 * and Enabled by name and accessor, and TargetPort is the ID field shared by request and response.
 * Both messages serialize by packing the port label; the response adds one boolean after it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{

    public class GetTelbezoOnuPortStatusRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoOnuPortStatusRequest>
    {
        
        public class SendResult: SendMessageResponse
        {
            /// <summary>
            /// Only successful exchanges are checked. If the reply's TargetPort does not Equal the
            /// request's, this constructor throws IDFieldMismatchException, so even TrySend throws
            /// on a mismatched reply instead of returning a result.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) 
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if(!this.Request.TargetPort.Equals(this.Response.TargetPort))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
                }
            }
            /// <summary>
            /// Typed views over the base result; the casts hold because TrySend always pairs this
            /// request with a GetTelbezoOnuPortStatusResponse.
            /// </summary>
            public new GetTelbezoOnuPortStatusRequest Request { get { return (GetTelbezoOnuPortStatusRequest)base.Request; } }
            public new GetTelbezoOnuPortStatusResponse Response { get { return (GetTelbezoOnuPortStatusResponse)base.Response; } }
        }
        
        /// <summary>
        /// Never null after construction, because the constructors create a default label and the
        /// setter rejects null.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;
        public GetTelbezoOnuPortStatusRequest() 
            :base()
        {
            this.targetPort = new TelbezoOnuPortLabel();
            
        }
        /// <summary>
        /// Stores the caller's label object itself, not a copy. Later changes to that object,
        /// including those Unpack makes in place, are seen by both the caller and this request.
        /// </summary>
        public GetTelbezoOnuPortStatusRequest(TelbezoOnuPortLabel targetPort)
            : this() 
        {
            this.TargetPort = targetPort;
        }
        public TelbezoOnuPortLabel TargetPort 
        {
            get
            {
                return targetPort;
            }
            set
            {
                // A value that compares == to the current label returns early, so PropertyChanged
                // does not fire when nothing changed. The field is never null, so a null value
                // always reaches the throw below.
                if(value == this.TargetPort) return;
                if(value == null) throw new ArgumentNullException();
                targetPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        ushort IMessagePart.MessageID {
                get
                {
                    // Must match the id of GetTelbezoOnuPortStatusResponse and of the descriptor.
                    return 274;
                }
            }
        
        
        /// <summary>
        /// Returns the outcome instead of throwing for a failed exchange; the caller checks
        /// IsSuccess. A new response object is handed to Send on every call.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuPortStatusResponse()));
        }
        /// <summary>
        /// Runs the same exchange as TrySend, then ThrowErrorExceptions turns a failed result into
        /// an exception, so any result returned here has passed that call.
        /// </summary>
        public SendResult Send(OltCommunication olt) 
        {
            SendResult retval = TrySend(olt);
            retval.ThrowErrorExceptions();
            return retval;
        }
        /// <summary>
        /// The TimeSpan goes unchanged to OltCommunication.Send; otherwise this is identical to
        /// TrySend(olt).
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuPortStatusResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout) 
        {
            SendResult retval = TrySend(olt, timeout);
            retval.ThrowErrorExceptions();
            return retval;
        }
        /// <summary>
        /// Same as the TimeSpan overload but in milliseconds, for example 2000 for two seconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuPortStatusResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs) 
        {
            SendResult retval = TrySend(olt, timeoutMs);
            retval.ThrowErrorExceptions();
            return retval;
        }
        
        /// <summary>
        /// Equality rests on TargetPort alone, the request's only field; a null argument gives
        /// false.
        /// </summary>
        public bool Equals(GetTelbezoOnuPortStatusRequest other) 
        {
            if (other == null) return false;
            return this.TargetPort.Equals(other.TargetPort);
        }
        
        // ***************************************** Packing / Unpacking and size information
        public override void Pack(BinaryWriter writer)
        {
            // The label is the whole payload, which is what GetByteLength counts.
            this.TargetPort.Pack(writer);
        }
        public override void Unpack (BinaryReader reader)
        {
            // A MessageUnpackException from the label is rethrown under the name "TargetPort" with
            // the inner FailurePath, so the error names the field that broke. Other exception
            // types pass through unwrapped.
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
        }
        public virtual int GetByteLength ()
        {
            int length = 0;
            // The port label packs to 8 bytes; keep this in step with TelbezoOnuPortLabel.
            length += 8;
            return length;
        }
        
        // ***************************************** Cloning

        public GetTelbezoOnuPortStatusRequest Clone()
        {
            // The label is copied through its own Clone so the copy and the original don't share
            // the mutable object that Unpack writes into.
            var retval = new GetTelbezoOnuPortStatusRequest();
            retval.TargetPort = this.TargetPort.Clone();
            return retval;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
    /// <summary>
    /// Binds the request and response types to id 274, the same id both MessageID properties
    /// return, along with the names, description and Telbezo category.
    /// </summary>
    class GetTelbezoOnuPortStatusDescriptor : MessageDescriptor
    {
        public GetTelbezoOnuPortStatusDescriptor() : base(typeof(GetTelbezoOnuPortStatusRequest), typeof(GetTelbezoOnuPortStatusResponse), 274, "GetTelbezoOnuPortStatus", "Get Telbezo ONU Port Status", "Check the enabled status of an ONU port", Categories.Telbezo)
        {}
        /// <summary>
        /// No converters in either direction; each call returns a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[0]; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[0]; } }
        /// <summary>
        /// Lists all fields, TargetPort then Enabled. The ID, request and response lists below are
        /// subsets of these, and TargetPort is in each. Every call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
        return new IFieldDescriptor[]
            {
                new GetTelbezoOnuPortStatus_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuPortStatus_Response_EnabledFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields() 
        {
            return new IFieldDescriptor[] 
            {
                new GetTelbezoOnuPortStatus_IDField_TargetPortFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields() 
        {
            return new IFieldDescriptor[] 
            {
                new GetTelbezoOnuPortStatus_IDField_TargetPortFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields() 
        {
            return new IFieldDescriptor[] 
            {
                new GetTelbezoOnuPortStatus_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuPortStatus_Response_EnabledFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// One descriptor serves both message types because TargetPort exists on request and response.
    /// SetValue goes through the property setters, so the null check and change notification still
    /// apply.
    /// </summary>
    class GetTelbezoOnuPortStatus_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel, GetTelbezoOnuPortStatusRequest, GetTelbezoOnuPortStatusResponse>
    {
    public GetTelbezoOnuPortStatus_IDField_TargetPortFieldDescriptor() : base("TargetPort", "Target Port", "Target ONU port") {}
        public override TelbezoOnuPortLabel GetValue (GetTelbezoOnuPortStatusRequest parent)
        {
            return parent.TargetPort;
        }
        public override void SetValue (GetTelbezoOnuPortStatusRequest parent, TelbezoOnuPortLabel value)
        {
            parent.TargetPort = value;
        }
        public override TelbezoOnuPortLabel GetValue (GetTelbezoOnuPortStatusResponse parent)
        {
            return parent.TargetPort;
        }
        public override void SetValue (GetTelbezoOnuPortStatusResponse parent, TelbezoOnuPortLabel value)
        {
            parent.TargetPort = value;
        }
    }
    /// <summary>
    /// Enabled exists only on the response, so this descriptor has only the response overloads.
    /// </summary>
    class GetTelbezoOnuPortStatus_Response_EnabledFieldDescriptor : FieldDescriptor<bool, GetTelbezoOnuPortStatusResponse>
    {
    public GetTelbezoOnuPortStatus_Response_EnabledFieldDescriptor() : base("Enabled", "Enabled", "Port enabled state") {}
        public override bool GetValue (GetTelbezoOnuPortStatusResponse parent)
        {
            return parent.Enabled;
        }
        public override void SetValue (GetTelbezoOnuPortStatusResponse parent, bool value)
        {
            parent.Enabled = value;
        }
    }

    /// <summary>
    /// Reply to message 274. It echoes the queried port label and reports whether that port is
    /// enabled; Enabled stays false until a reply is unpacked into it.
    /// </summary>
    public class GetTelbezoOnuPortStatusResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoOnuPortStatusResponse>
    {
        
        
        private TelbezoOnuPortLabel targetPort;
        private bool enabled;
        public GetTelbezoOnuPortStatusResponse() 
            :base()
        {
            this.targetPort = new TelbezoOnuPortLabel();
            this.enabled = false;
            
        }

        public TelbezoOnuPortLabel TargetPort 
        {
            get
            {
                return targetPort;
            }
            set
            {
                // Same early return and null rule as the request's TargetPort.
                if(value == this.TargetPort) return;
                if(value == null) throw new ArgumentNullException();
                targetPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        public bool Enabled 
        {
            get
            {
                return enabled;
            }
            set
            {
                // Only a real change raises PropertyChanged. Unpack assigns through this setter,
                // so reading a frame with a new value notifies listeners.
                if(value == this.Enabled) return;
                enabled = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        ushort IMessagePart.MessageID {
                get
                {
                    return 274;
                }
            }
        public bool Equals(GetTelbezoOnuPortStatusResponse other) 
        {
            if (other == null) return false;
            // The port is compared first, and the boolean only when the ports are Equal.
            if(!this.TargetPort.Equals(other.TargetPort)) return false;
            return this.Enabled.Equals(other.Enabled);
        }
        
        // ***************************************** Packing / Unpacking and size information
        public override void Pack(BinaryWriter writer)
        {
            // Layout is the 8-byte port label, then one byte from BinaryWriter.Write(bool): 1 for
            // true, 0 for false. Unpack reads in the same order.
            this.TargetPort.Pack(writer);
            writer.Write(this.Enabled);
        }
        public override void Unpack (BinaryReader reader)
        {
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
            try
            {
                // ReadBoolean consumes one byte. If the stream has ended, the EndOfStreamException
                // is rewrapped as a failure of "Enabled" with no inner path.
                this.Enabled = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Enabled");
            }
        }
        public virtual int GetByteLength ()
        {
            // Total 8 + 1 = 9 bytes: the port label plus the boolean, matching Pack.
            int length = 0;
            length += 8;
            length += 1;
            return length;
        }
        
        // ***************************************** Cloning

        public GetTelbezoOnuPortStatusResponse Clone()
        {
            // The label is copied through Clone and the boolean by value. The setters raise
            // PropertyChanged only on the new instance.
            var retval = new GetTelbezoOnuPortStatusResponse();
            retval.TargetPort = this.TargetPort.Clone();
            retval.Enabled = this.Enabled;
            return retval;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
