/*
 * Defines message 177, a request and response pair that each carry only a 6-byte Target
 * MacAddress, plus the descriptors that expose that field and the message to the framework. A
 * caller builds a DeleteL3StaticEntriesRequest and calls Send or TrySend with an OltCommunication.
 * The result is a SendResult, which wraps the framework's response and checks that the reply names
 * the same Target. Each Send overload calls the matching TrySend and then raises any errors the
 * result carries as exceptions. Request and response pack the same way, so what one side packs the
 * other side's Unpack can read back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Message Definition
    #region Field Descriptors
    #region IDField_Target
    /// <summary>
    /// One descriptor instance serves both message directions. Its two GetValue/SetValue overload
    /// pairs read and write Target on the request and on the response, so the message descriptor
    /// can list it as an ID, request and response field at once.
    /// </summary>
    internal class DeleteL3StaticEntries_IDField_TargetFieldDescriptor : FieldDescriptor<MacAddress, DeleteL3StaticEntriesRequest, DeleteL3StaticEntriesResponse>
    {
        public DeleteL3StaticEntries_IDField_TargetFieldDescriptor() : base("Target", "Target", "Target OLT logical link") { }
        public override MacAddress GetValue(DeleteL3StaticEntriesRequest parent) { return parent.Target; }
        public override void SetValue(DeleteL3StaticEntriesRequest parent, MacAddress value) { parent.Target = value; }
        public override MacAddress GetValue(DeleteL3StaticEntriesResponse parent) { return parent.Target; }
        public override void SetValue(DeleteL3StaticEntriesResponse parent, MacAddress value) { parent.Target = value; }
    }
    #endregion IDField_Target
    #endregion
    #region Message Types
    public class DeleteL3StaticEntriesRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeleteL3StaticEntriesRequest>
    {
        /// <summary>
        /// Not null after construction, because the constructor fills it with a new MacAddress and
        /// the Target setter rejects null.
        /// </summary>
        private MacAddress target;

        public DeleteL3StaticEntriesRequest()
        {
            this.target = new MacAddress();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so Target starts as a new MacAddress and is
        /// then replaced through the setter, which raises PropertyChanged only if the value
        /// differs.
        /// </summary>
        public DeleteL3StaticEntriesRequest(
            MacAddress target)
            : this()
        {
            this.Target = target;
        }

        public MacAddress Target
        {
            get
            {
                return target;
            }
            set
            {
                // A value equal to the current one returns early and raises no PropertyChanged;
                // the null check runs only after that equality test.
                if (value == Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// The response also returns 177, and the same number is passed to
        /// DeleteL3StaticEntriesDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 177; } }

        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh default response object is handed to olt.Send as the container for the
            // reply. The SendResult constructor then compares the Target IDs if the send
            // succeeded.
            return new SendResult(olt.Send(this, new DeleteL3StaticEntriesResponse()));
        }
        /// <summary>
        /// Calls ThrowErrorExceptions on the TrySend result before returning it, so failures
        /// recorded in the result surface as exceptions; the timeout overloads below follow the
        /// same pattern.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteL3StaticEntriesResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteL3StaticEntriesResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Equality looks only at Target, the message's only field; a null other gives false.
        /// </summary>
        public bool Equals(DeleteL3StaticEntriesRequest other)
        {
            if (other == null) { return false; }
            if (Target.Equals(other.Target)) { return true; } else { return false; }
        }

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        /// <summary>
        /// Target is unpacked in place into the existing MacAddress object, so the setter and its
        /// PropertyChanged are not involved. Any exception is rethrown as MessageUnpackException
        /// naming "Target", which identifies the field that failed.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
        }

        /// <summary>
        /// Fixed size: one 6-byte Target, so this returns 6.
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            size += 6; // size of Target
            return size;
        }

        public DeleteL3StaticEntriesRequest Clone()
        {
            DeleteL3StaticEntriesRequest r = new DeleteL3StaticEntriesRequest();
            r.Target = Target.Clone();
            return r;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable Members

        /// <summary>
        /// Typed view over SendMessageResponse for this message. Its Request and Response
        /// properties cast the base objects back to the concrete types, and construction checks the
        /// ID field.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful sends are checked. If the reply's Target differs from the
                // request's, construction throws IDFieldMismatchException quoting both values.
                if (IsSuccess)
                {
                    if (Request.Target.Equals(Response.Target) == false)
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    }
                }
            }

            public new DeleteL3StaticEntriesRequest Request
            {
                get
                {
                    // An explicit cast, so a base request of another type would throw
                    // InvalidCastException.
                    return (DeleteL3StaticEntriesRequest)(IMessagePart)base.Request;
                }
            }

            public new DeleteL3StaticEntriesResponse Response
            {
                get
                {
                    return (DeleteL3StaticEntriesResponse)(IMessagePart)base.Response;
                }
            }
        }
    }

    /// <summary>
    /// The reply side of message 177, mirroring the request with the same Target rules, packing and
    /// 6-byte length, but with no send methods.
    /// </summary>
    public class DeleteL3StaticEntriesResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeleteL3StaticEntriesResponse>
    {
        private MacAddress target;

        public DeleteL3StaticEntriesResponse()
        {
            this.target = new MacAddress();
        }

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
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        ushort IMessagePart.MessageID { get { return 177; } }

        public bool Equals(DeleteL3StaticEntriesResponse other)
        {
            if (other == null) { return false; }
            if (Target.Equals(other.Target)) { return true; } else { return false; }
        }

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // As in the request, Target is filled in place, and any failure is reported as a
            // MessageUnpackException naming "Target".
            try { Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
        }

        public virtual int GetByteLength()
        {
            int size = 0;
            size += 6; // size of Target
            return size;
        }

        public DeleteL3StaticEntriesResponse Clone()
        {
            DeleteL3StaticEntriesResponse r = new DeleteL3StaticEntriesResponse();
            r.Target = Target.Clone();
            return r;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable Members
    }
    #endregion Message Types
    #region Message Descriptor
    internal class DeleteL3StaticEntriesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers message 177 as DeleteL3StaticEntries in the Layer3 category, binding the
        /// request and response types above.
        /// </summary>
        public DeleteL3StaticEntriesDescriptor() : base(typeof(DeleteL3StaticEntriesRequest), typeof(DeleteL3StaticEntriesResponse), 177, "DeleteL3StaticEntries", "L3 Delete Static Entries", "Clear OLT L3 dynamic entries", Categories.Layer3) { }

        /// <summary>
        /// No converters are supplied in either direction; both properties return empty arrays.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        /// <summary>
        /// Target is the only field and appears in every list: all fields, ID fields, request
        /// fields and response fields. Each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new DeleteL3StaticEntries_IDField_TargetFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                new DeleteL3StaticEntries_IDField_TargetFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { 
                new DeleteL3StaticEntries_IDField_TargetFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
                new DeleteL3StaticEntries_IDField_TargetFieldDescriptor(), 
            };
        }

    }
    #endregion Message Descriptor
    #endregion
}
