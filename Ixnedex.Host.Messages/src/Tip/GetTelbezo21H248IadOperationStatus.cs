/*
 * Defines message 622, which asks for the H248 IAD operation status of one ONU identified by its
 * MAC address, along with the descriptor metadata the framework uses to list the message's fields.
 * A caller builds the request and calls Send or TrySend with an OltCommunication, which fills a
 * fresh response object. SendResult then checks that the ONU address echoed in the response
 * matches the one requested. The request and response each serialize to a fixed layout: the 6-byte
 * MAC, then, for the response only, a 4-byte status. Each GetByteLength must match what the
 * matching Pack writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezo21H248IadOperationStatusRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezo21H248IadOperationStatusRequest>
    {
        /// <summary>
        /// Never null after construction: the constructors create an empty address and the setter
        /// rejects null. Pack, Equals and Clone rely on this because they dereference the field
        /// without checks.
        /// </summary>
        private MacAddress targetOnu;

        public GetTelbezo21H248IadOperationStatusRequest()
        {
            targetOnu = new MacAddress();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then assigns through the property, so a
        /// null argument raises ArgumentNullException.
        /// </summary>
        public GetTelbezo21H248IadOperationStatusRequest(MacAddress targetOnu) : this()
        {
            TargetOnu = targetOnu;
        }

        #region Properties
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Assigning an equal address returns early, so PropertyChanged fires only on a
                // real change.
                if (value == TargetOnu) return;
                if (value == null) throw new System.ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        #endregion Properties

        /// <summary>
        /// Explicit implementation, so the ID is reachable only through IMessagePart; it must equal
        /// the response's ID and the 622 in the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 622; }
        }

        /// <summary>
        /// Passes a new, empty response for olt.Send to fill from the reply. Errors are recorded in
        /// the result rather than thrown, except that an ID mismatch on success still throws from
        /// the SendResult constructor.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21H248IadOperationStatusResponse()));
        }
        /// <summary>
        /// Same as TrySend, but ThrowErrorExceptions turns any recorded error into an exception;
        /// the timeout overloads below follow the same TrySend-then-throw pattern.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21H248IadOperationStatusResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21H248IadOperationStatusResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Typed wrapper over the framework result, so callers get Request and Response as the
        /// concrete message classes without casting.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Checked only on success, since a failed exchange may carry no usable response. A
                // successful reply that names a different ONU address than the request throws
                // here, even when the call came through TrySend.
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", 
                            Request.TargetOnu, Response.TargetOnu));
            }

            /// <summary>
            /// Hides the base property with the concrete type; the cast relies on the result having
            /// been built from this message pair.
            /// </summary>
            public new GetTelbezo21H248IadOperationStatusRequest Request
            {
                get { return (GetTelbezo21H248IadOperationStatusRequest)base.Request; }
            }

            public new GetTelbezo21H248IadOperationStatusResponse Response
            {
                get { return (GetTelbezo21H248IadOperationStatusResponse)base.Response; }
            }
        }

        /// <summary>
        /// Equality rests on TargetOnu alone, the request's only field.
        /// </summary>
        public bool Equals(GetTelbezo21H248IadOperationStatusRequest other)
        {
            if (other == null) return false;
            return TargetOnu.Equals(other.TargetOnu);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Writes the 6 bytes that GetByteLength counts; the order must match Unpack.
            TargetOnu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Any read failure, such as the stream ending early, is rethrown as a
            // MessageUnpackException that names the field, and the original exception is not kept.
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
        }

        /// <summary>
        /// Fixed size of 6 bytes for the MAC address; virtual, so a derived message can add its own
        /// fields.
        /// </summary>
        public virtual int GetByteLength()
        {
            int bytecount = 0;
            bytecount += 6;
            return bytecount;
        }

        /// <summary>
        /// Deep copy: the address is cloned, so changing the copy's address contents leaves this
        /// request untouched.
        /// </summary>
        public GetTelbezo21H248IadOperationStatusRequest Clone()
        {
            var other = new GetTelbezo21H248IadOperationStatusRequest();
            other.TargetOnu = TargetOnu.Clone();
            return other;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    public class GetTelbezo21H248IadOperationStatusResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezo21H248IadOperationStatusResponse>
    {
        private MacAddress targetOnu;
        /// <summary>
        /// Starts as Registering, so a response that was never unpacked reports that status.
        /// </summary>
        private Telbezo21IadOperationStatus iadOperationStatus;

        public GetTelbezo21H248IadOperationStatusResponse()
        {
            targetOnu = new MacAddress();
            iadOperationStatus = Telbezo21IadOperationStatus.Registering;
        }

        #region Properties
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                if (value == TargetOnu) return;
                if (value == null) throw new System.ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// TELBEZO IAD Operation Status
        /// </summary>
        public Telbezo21IadOperationStatus IadOperationStatus
        {
            get { return iadOperationStatus; }
            set
            {
                // Enum comparison, so setting the same status raises no PropertyChanged.
                if (value == IadOperationStatus) return;
                iadOperationStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadOperationStatus"));
            }
        }
        #endregion Properties

        ushort IMessagePart.MessageID
        {
            get { return 622; }
        }

        public bool Equals(GetTelbezo21H248IadOperationStatusResponse other)
        {
            if (other == null) return false;
            // Both fields must match; the status compares by enum value.
            return TargetOnu.Equals(other.TargetOnu) && IadOperationStatus.Equals(other.IadOperationStatus);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            // The status goes on the wire as an unsigned 32-bit integer after the 6-byte MAC, 10
            // bytes in all.
            writer.Write((UInt32)IadOperationStatus);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
            // The raw 32-bit value is cast to the enum without checking it against the enum's
            // named members, so a status number the enum does not name is kept rather than
            // rejected.
            try { IadOperationStatus = (Telbezo21IadOperationStatus)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("IadOperationStatus"); }
        }

        public virtual int GetByteLength()
        {
            // 6 bytes of MAC plus 4 bytes of status gives 10, matching Pack.
            int bytecount = 0;
            bytecount += 6;
            bytecount += 4;
            return bytecount;
        }

        public GetTelbezo21H248IadOperationStatusResponse Clone()
        {
            var other = new GetTelbezo21H248IadOperationStatusResponse();
            other.TargetOnu = TargetOnu.Clone();
            other.IadOperationStatus = IadOperationStatus;
            return other;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Registers the pair under ID 622 with its names and the Telbezo category, and lists which
    /// fields belong to the request, the response and the identifying set.
    /// </summary>
    class GetTelbezo21H248IadOperationStatusDescriptor : MessageDescriptor
    {
        public GetTelbezo21H248IadOperationStatusDescriptor() : base(typeof(GetTelbezo21H248IadOperationStatusRequest), typeof(GetTelbezo21H248IadOperationStatusResponse), 622, "GetTelbezo21H248IadOperationStatus", "Get TELBEZO 2.1 H248 IAD Operation Status", "Get TELBEZO 2.1 H248 IAD Operation Status", Categories.Telbezo) { }

        /// <summary>
        /// No conversions to other message types are offered in either direction.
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

        /// <summary>
        /// Each call builds new descriptor instances; TargetOnu is listed once even though both the
        /// request and the response carry it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21H248IadOperationStatus_IDField_TargetOnuFieldDescriptor(), 
                new GetTelbezo21H248IadOperationStatus_Response_IadOperationStatusFieldDescriptor(), 
            };
        }

        /// <summary>
        /// TargetOnu is the identifying field, the same one SendResult compares between request and
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21H248IadOperationStatus_IDField_TargetOnuFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21H248IadOperationStatus_IDField_TargetOnuFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21H248IadOperationStatus_IDField_TargetOnuFieldDescriptor(), 
                new GetTelbezo21H248IadOperationStatus_Response_IadOperationStatusFieldDescriptor(), 
            };
        }

    }

    /// <summary>
    /// One descriptor serves both sides: its overloads read and write TargetOnu on either the
    /// request or the response.
    /// </summary>
    class GetTelbezo21H248IadOperationStatus_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21H248IadOperationStatusRequest, GetTelbezo21H248IadOperationStatusResponse>
    {
        public GetTelbezo21H248IadOperationStatus_IDField_TargetOnuFieldDescriptor() : base("TargetOnu", "Target ONU", "Target ONU MAC address")
        {
            
        }
        public override MacAddress GetValue(GetTelbezo21H248IadOperationStatusRequest parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezo21H248IadOperationStatusRequest parent, MacAddress value)
        {
            // Goes through the property, so a null value throws and an equal value raises no
            // event.
            parent.TargetOnu = value;
        }

		public override MacAddress GetValue(GetTelbezo21H248IadOperationStatusResponse parent)
		{
			return parent.TargetOnu;
		}

        public override void SetValue(GetTelbezo21H248IadOperationStatusResponse parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
    }

    /// <summary>
    /// A response-only field, so this descriptor has only the response overloads.
    /// </summary>
    class GetTelbezo21H248IadOperationStatus_Response_IadOperationStatusFieldDescriptor : FieldDescriptor<Telbezo21IadOperationStatus, GetTelbezo21H248IadOperationStatusResponse>
    {
        public GetTelbezo21H248IadOperationStatus_Response_IadOperationStatusFieldDescriptor() : base("IadOperationStatus", "IAD Operation Status", "TELBEZO IAD Operation Status")
        {
            
        }
        public override Telbezo21IadOperationStatus GetValue(GetTelbezo21H248IadOperationStatusResponse parent)
        {
            return parent.IadOperationStatus;
        }

        public override void SetValue(GetTelbezo21H248IadOperationStatusResponse parent, Telbezo21IadOperationStatus value)
        {
            parent.IadOperationStatus = value;
        }
    }
}
