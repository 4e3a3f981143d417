/*
 * Defines message 309, which asks for all multicast VLANs on one ONU port to be cleared and
 * expects a reply naming the same port. The request and the response each carry only a TargetPort
 * label and pack it as their whole body, which GetByteLength counts as 8 bytes. The request's
 * TrySend overloads pass it to an OltCommunication together with a fresh response object and wrap
 * the outcome in SendResult. On success, SendResult checks that the reply's port matches the
 * request's. The Send overloads do the same and then throw any recorded errors. The descriptor
 * classes register TargetPort as the ID field and as the only request and response field.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    public class TelbezoOnuPortClearMulticastVlanRequest : PackableNotifyBase, IMessageRequest, IEquatable<TelbezoOnuPortClearMulticastVlanRequest>
    {
        private TelbezoOnuPortLabel targetPort;

        public TelbezoOnuPortClearMulticastVlanRequest()
        {
            // Starts with a default label so that TargetPort is non-null from construction; the
            // setter rejects null afterwards.
            targetPort = new TelbezoOnuPortLabel();
        }
        
        public TelbezoOnuPortClearMulticastVlanRequest(TelbezoOnuPortLabel targetPort)
            : this()
        {
            this.TargetPort = targetPort;
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }

            set
            {
                // On an unchanged value the setter returns before the null check and raises no
                // PropertyChanged.
                if (value == TargetPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }
        
        ushort IMessagePart.MessageID
        {
            get
            {
                // Reachable only through IMessagePart; the value matches the 309 given to the
                // descriptor and returned by the response class.
                return 309;
            }
        }
        
        public SendResult TrySend(OltCommunication olt)
        {
            // No timeout is passed here, so olt.Send is called without one; the SendResult
            // constructor can still throw IDFieldMismatchException when a successful reply names a
            // different port.
            return new SendResult(olt.Send(this, new TelbezoOnuPortClearMulticastVlanResponse()));
        }
        
        public SendResult Send(OltCommunication olt)
        {
            // Works like TrySend, but any errors recorded in the result are thrown before the
            // result is returned.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Takes the timeout as a TimeSpan, while the int overload below takes milliseconds:
            // 2.5 seconds is TimeSpan.FromSeconds(2.5) here and 2500 there.
            return new SendResult(olt.Send(this, new TelbezoOnuPortClearMulticastVlanResponse(), timeout));
        }
        
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TelbezoOnuPortClearMulticastVlanResponse(), timeoutMs));
        }
        
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(TelbezoOnuPortClearMulticastVlanRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Only the target port decides equality, because it is the message's single field.
            return TargetPort.Equals(other.TargetPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The port label is the whole body; its packed size is what GetByteLength counts.
            TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A failure inside the label is rethrown with TargetPort as the field name, and
                // the inner FailurePath is kept so the failing sub-field can still be found.
                TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }

        /// <summary>
        /// The fixed length of 8 bytes is assumed to be the packed size of TelbezoOnuPortLabel; if that
        /// structure's layout changes, this number must change too.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 8;
            return byteLength;
        }

        public new TelbezoOnuPortClearMulticastVlanRequest Clone()
        {
            TelbezoOnuPortClearMulticastVlanRequest clone = new TelbezoOnuPortClearMulticastVlanRequest();
            // The label is cloned so the copy and the original do not share one TargetPort object.
            clone.TargetPort = TargetPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Send() and TrySend() return type.  Provides properties additionally for request and response messages.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Copy constructor; <paramref name="result"/> must not be null
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful replies are checked; a reply for another port throws
                // IDFieldMismatchException from the constructor, so even TrySend can throw in that
                // case.
                if (this.IsSuccess)
                    if (!Request.TargetPort.Equals(Response.TargetPort)) {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
            }
            }

            /// <summary>
            /// These casts are only valid while Send passes this request type and a
            /// TelbezoOnuPortClearMulticastVlanResponse to the OLT.
            /// </summary>
            public new TelbezoOnuPortClearMulticastVlanRequest Request
            {
                get
                {
                    return (TelbezoOnuPortClearMulticastVlanRequest)base.Request;
                }
            }

            public new TelbezoOnuPortClearMulticastVlanResponse Response
            {
                get
                {
                    return (TelbezoOnuPortClearMulticastVlanResponse)base.Response;
                }
            }
        }
    }

    public class TelbezoOnuPortClearMulticastVlanResponse : PackableNotifyBase, IMessageResponse, IEquatable<TelbezoOnuPortClearMulticastVlanResponse>
    {
        private TelbezoOnuPortLabel targetPort;

        public TelbezoOnuPortClearMulticastVlanResponse()
        {
            // Starts with a default label, which Unpack fills in place from the reply bytes.
            targetPort = new TelbezoOnuPortLabel();
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }

            set
            {
                if (value == TargetPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }
        
        ushort IMessagePart.MessageID
        {
            get
            {
                // Uses the same ID as the request, so the pair is matched as message 309.
                return 309;
            }
        }

        public bool Equals(TelbezoOnuPortClearMulticastVlanResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return TargetPort.Equals(other.TargetPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Failures are wrapped the same way as in the request, so the reported path starts
                // at TargetPort.
                TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // Fixed at 8 bytes, the same size the request counts for its TargetPort label.
            byteLength += 8;
            return byteLength;
        }

        public new TelbezoOnuPortClearMulticastVlanResponse Clone()
        {
            TelbezoOnuPortClearMulticastVlanResponse clone = new TelbezoOnuPortClearMulticastVlanResponse();
            clone.TargetPort = TargetPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Links the request and response types to message 309 under the Telbezo category. No converters
    /// are registered, so both empty converter lists are returned.
    /// </summary>
    internal class TelbezoOnuPortClearMulticastVlanDescriptor : MessageDescriptor
    {
        public TelbezoOnuPortClearMulticastVlanDescriptor()
            : base(typeof(TelbezoOnuPortClearMulticastVlanRequest), typeof(TelbezoOnuPortClearMulticastVlanResponse), 309, "TelbezoOnuPortClearMulticastVlan", "Telbezo ONU Port Clear Multicast Vlan", "Clear all multicast VLANs on a ONU port", Categories.Telbezo)
        {
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] converters = { };
                return converters;
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] converters = { };
                return converters;
            }
        }
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields =
            {
                new TelbezoOnuPortClearMulticastVlan_IDField_TargetPortFieldDescriptor(),
            };
            
            return fields;
        }
        
        /// <summary>
        /// TargetPort is the ID field, the value SendResult compares between the request and the
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields =
            {
                new TelbezoOnuPortClearMulticastVlan_IDField_TargetPortFieldDescriptor(),
            };
            
            return fields;
        }
        
        /// <summary>
        /// TargetPort appears in both the request and the response field lists because each message
        /// carries it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields =
            {
                new TelbezoOnuPortClearMulticastVlan_IDField_TargetPortFieldDescriptor(),
            };
            
            return fields;
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields =
            {
                new TelbezoOnuPortClearMulticastVlan_IDField_TargetPortFieldDescriptor(),
            };
            
            return fields;
        }
    }

    internal class TelbezoOnuPortClearMulticastVlan_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel, TelbezoOnuPortClearMulticastVlanRequest, TelbezoOnuPortClearMulticastVlanResponse>
    {
        public TelbezoOnuPortClearMulticastVlan_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target ONU port")
        {
        }
        
        /// <summary>
        /// Separate overloads let one descriptor read and write TargetPort on either the request or
        /// the response.
        /// </summary>
        public override TelbezoOnuPortLabel GetValue(TelbezoOnuPortClearMulticastVlanRequest parent)
        {
            return parent.TargetPort;
        }
        
        public override void SetValue(TelbezoOnuPortClearMulticastVlanRequest parent, TelbezoOnuPortLabel value)
        {
            parent.TargetPort = value;
        }

        public override TelbezoOnuPortLabel GetValue(TelbezoOnuPortClearMulticastVlanResponse parent)
        {
            return parent.TargetPort;
        }
        
        public override void SetValue(TelbezoOnuPortClearMulticastVlanResponse parent, TelbezoOnuPortLabel value)
        {
            // Setting goes through the property, so null is rejected here as well.
            parent.TargetPort = value;
        }
    }
}
