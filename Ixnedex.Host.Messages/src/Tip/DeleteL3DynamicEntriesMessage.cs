using System;
using System.IO;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///Header part of DeleteL3DynamicEntriesRequest.
    /// </summary>
    public class DeleteL3DynamicEntriesRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteL3DynamicEntriesRequest>
    {
        /// <summary>
        /// This is never null. The constructor always allocates it, and the Target setter rejects
        /// null.
        /// </summary>
        private MacAddress target;

        public DeleteL3DynamicEntriesRequest()
            : base()
        {
            target = new MacAddress();
        }

        public DeleteL3DynamicEntriesRequest(MacAddress target)
            : this()
        {
            Target = target;
        }

        /// <summary>
        /// Target OLT logical link
        /// </summary>
        public MacAddress Target
        {
            get
            {
                return target;
            }
            set
            {
                // If the new value is the same as the current one, the method returns before the
                // null check. No change event fires in that case.
                if (value == Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// The request and the response both report 175, matching the ID that
        /// DeleteL3DynamicEntriesDescriptor registers.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 175; }
        }

        /// <summary>
        /// Sends the message using the given OLT connection and waits for a response.
        /// </summary>
        /// <param name="olt">OLT connection object.</param>
        /// <returns>Results of sending the message.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new empty response object is handed to the send call, which receives the reply
            // into it.
            return new SendResult(olt.Send(this, new DeleteL3DynamicEntriesResponse()));
        }

        /// <summary>
        /// Sends the message using the given OLT connection and waits for a response.
        /// </summary>
        /// <remarks>
        /// Throws any exceptions on errors.  For error checking without exceptions, use TrySend().
        /// </remarks>
        /// <param name="olt">OLT connection object.</param>
        /// <returns>Results of sending the message.</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message using the given OLT connection and waits for a response.
        /// </summary>
        /// <param name="olt">OLT connection object.</param>
        /// <param name="timeout">Timeout value.  This will override the OLT connection's default timeout.  Use TimeSpan.FromMilliseconds() to quickly specify a timeout in milliseconds.</param>
        /// <returns>Results of sending the message.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteL3DynamicEntriesResponse(), timeout));
        }

        /// <summary>
        /// Sends the message using the given OLT connection and waits for a response.
        /// </summary>
        /// <remarks>
        /// Throws any exceptions on errors.  For error checking without exceptions, use TrySend().
        /// </remarks>
        /// <param name="olt">OLT connection object.</param>
        /// <param name="timeout">Timeout value.  This will override the OLT connection's default timeout.  Use TimeSpan.FromMilliseconds() to quickly specify a timeout in milliseconds.</param>
        /// <returns>Results of sending the message.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message using the given OLT connection and waits for a response.
        /// </summary>
        /// <param name="olt">OLT connection object.</param>
        /// <param name="timeoutMs">Timeout value, in milliseconds.  This will override the OLT connection's default timeout.</param>
        /// <returns>Results of sending the message.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteL3DynamicEntriesResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message using the given OLT connection and waits for a response.
        /// </summary>
        /// <remarks>
        /// Throws any exceptions on errors.  For error checking without exceptions, use TrySend().
        /// </remarks>
        /// <param name="olt">OLT connection object.</param>
        /// <param name="timeoutMs">Timeout value, in milliseconds.  This will override the OLT connection's default timeout.</param>
        /// <returns>Results of sending the message.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Results of sending an Request message and waiting for a response.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// A reply that succeeds but echoes a different Target throws IDFieldMismatchException
            /// here, at construction. TrySend can therefore throw even though it otherwise reports
            /// errors through the result.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    if (!Request.Target.Equals(Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    }
                }
            }

            /// <summary>
            /// The sent request.
            /// </summary>
            public new DeleteL3DynamicEntriesRequest Request
            {
                get
                {
                    return (DeleteL3DynamicEntriesRequest)base.Request;
                }
            }

            /// <summary>
            /// The received response, if IsSuccess is true.
            /// </summary>
            public new DeleteL3DynamicEntriesResponse Response
            {
                get
                {
                    return (DeleteL3DynamicEntriesResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Equality compares only Target, because it is the sole field.
        /// </summary>
        public bool Equals(DeleteL3DynamicEntriesRequest other)
        {
            if (other == null) { return false; }
            return (
                this.Target.Equals(other.Target)
               );
        }

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        /// <summary>
        /// Any read failure, including a short stream, is rethrown as MessageUnpackException naming
        /// "Target". The original exception is dropped.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
        }

        /// <summary>
        /// The 6 bytes are the MacAddress Target, which is the whole body.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            return length;
        }

        /// <summary>
        /// The clone gets its own copy of Target, so changing the copy's address leaves the
        /// original alone.
        /// </summary>
        public DeleteL3DynamicEntriesRequest Clone()
        {
            DeleteL3DynamicEntriesRequest copy = new DeleteL3DynamicEntriesRequest();
            copy.Target = this.Target.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return (object)this.Clone();
        }
    }

    /// <summary>
    ///Header part of DeleteL3DynamicEntriesResponse.
    /// </summary>
    public class DeleteL3DynamicEntriesResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteL3DynamicEntriesResponse>
    {
        /// <summary>
        /// The response uses the same single MacAddress layout as the request. This lets SendResult
        /// compare the two Targets directly.
        /// </summary>
        private MacAddress target;

        public DeleteL3DynamicEntriesResponse()
            : base()
        {
            target = new MacAddress();
        }

        /// <summary>
        /// Target OLT logical link
        /// </summary>
        public MacAddress Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 175; }
        }

        public bool Equals(DeleteL3DynamicEntriesResponse other)
        {
            if (other == null) { return false; }
            return (
                this.Target.Equals(other.Target)
               );
        }

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
        }

        /// <summary>
        /// The body is 6 bytes, the MacAddress Target, the same as in the request.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            return length;
        }

        public DeleteL3DynamicEntriesResponse Clone()
        {
            DeleteL3DynamicEntriesResponse copy = new DeleteL3DynamicEntriesResponse();
            copy.Target = this.Target.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return (object)this.Clone();
        }
    }

    /// <summary>
    ///Message descriptor for DeleteL3DynamicEntriesRequest and DeleteL3DynamicEntriesResponse.
    /// </summary>
    /// <exclude/>
    internal class DeleteL3DynamicEntriesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Message 175 has no converters. Target is its only field and serves as the ID, request
        /// and response field at once.
        /// </summary>
        public DeleteL3DynamicEntriesDescriptor() : base(typeof(DeleteL3DynamicEntriesRequest), typeof(DeleteL3DynamicEntriesResponse), 175, "DeleteL3DynamicEntries", "L3 Delete Dynamic Entries", "Clear OLT L3 dynamic entries", Categories.Layer3)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];

            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];

            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[1]{
                (IFieldDescriptor)new DeleteL3DynamicEntries_IDField_TargetFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[1]{
                (IFieldDescriptor)new DeleteL3DynamicEntries_IDField_TargetFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[1]{
                (IFieldDescriptor)new DeleteL3DynamicEntries_IDField_TargetFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[1]{
                (IFieldDescriptor)new DeleteL3DynamicEntries_IDField_TargetFieldDescriptor()
            };
        }
    }

    /// <summary>
    ///Field Descriptor for DeleteL3DynamicEntries_IDField_Target
    /// </summary>
    internal class DeleteL3DynamicEntries_IDField_TargetFieldDescriptor : FieldDescriptor<MacAddress, DeleteL3DynamicEntriesRequest, DeleteL3DynamicEntriesResponse>
    {
        public DeleteL3DynamicEntries_IDField_TargetFieldDescriptor() : base("Target", "Target", "Target OLT logical link")
        {

        }

        /// <summary>
        /// Both overloads read or write the same Target property on the request and the response.
        /// Setting null throws through the property setter.
        /// </summary>
        public override MacAddress GetValue(DeleteL3DynamicEntriesRequest parent)
        {
            return parent.Target;
        }

        public override void SetValue(DeleteL3DynamicEntriesRequest parent, MacAddress value)
        {
            parent.Target = value;
        }
        public override MacAddress GetValue(DeleteL3DynamicEntriesResponse parent)
        {
            return parent.Target;
        }

        public override void SetValue(DeleteL3DynamicEntriesResponse parent, MacAddress value)
        {
            parent.Target = value;
        }
    }
}
