/*
 * Carries the request for message 175, whose only payload is a Target LogLink that it packs,
 * unpacks, compares and clones. The Send and TrySend overloads hand this request and a new
 * response to OltCommunication.Send. They wrap the reply in SendResult, which checks that the
 * response echoes the same Target. The Send variants then raise ThrowErrorExceptions on that
 * result. TrySend can still throw, because the SendResult constructor raises
 * IDFieldMismatchException.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Delete all L3 DHCP dynamic entries
    /// </summary>
    
    // Category: Layer3
    public class DeleteL3DhcpDynamicEntriesRequest
        : PackableNotifyBase
        , IMessageRequest
        , IEquatable<DeleteL3DhcpDynamicEntriesRequest>
    {
        
        /// <summary>
        /// Set in the constructor and guarded by the setter, so the field is never null and Pack,
        /// Unpack and Equals can use it without checks.
        /// </summary>
        private LogLink target;
        
        public DeleteL3DhcpDynamicEntriesRequest()
        {
            target = new LogLink();
        }
        
        public DeleteL3DhcpDynamicEntriesRequest(LogLink target) : this()
        {
            Target = target;
        }
        
        public LogLink Target
        {
            get { return target; }
            // Returns early when value == Target, using whatever equality LogLink's == gives, so
            // no PropertyChanged is raised. Null is rejected only after that test, which leaves a
            // non-null current value in place.
            set 
            { 
                if (value == Target) 
                {
                    return;
                }
                if (value == null) 
                {
                    throw new ArgumentNullException();
                }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        
        #region IMessagePart Members
        
        ushort IMessagePart.MessageID
        {
            get { return (ushort)175; }
        }
        
        #endregion

        
        /// <summary>
        /// Pairs this request with a fresh default response for OltCommunication.Send. The wrapping
        /// SendResult throws on an ID mismatch even though this is the Try variant.
        /// </summary>
        public DeleteL3DhcpDynamicEntriesRequest.SendResult TrySend(OltCommunication olt)
        {
            return new DeleteL3DhcpDynamicEntriesRequest.SendResult(olt.Send(this, new DeleteL3DhcpDynamicEntriesResponse()));
        }
        
        /// <summary>
        /// Equals TrySend followed by ThrowErrorExceptions, so any failure recorded in the result
        /// is raised as an exception and not only reported through IsSuccess.
        /// </summary>
        public DeleteL3DhcpDynamicEntriesRequest.SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Passes the TimeSpan through to OltCommunication.Send. The int overload below takes the
        /// same timeout as whole milliseconds.
        /// </summary>
        public DeleteL3DhcpDynamicEntriesRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new DeleteL3DhcpDynamicEntriesRequest.SendResult(olt.Send(this, new DeleteL3DhcpDynamicEntriesResponse(), timeout));
        }
        
        public DeleteL3DhcpDynamicEntriesRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public DeleteL3DhcpDynamicEntriesRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new DeleteL3DhcpDynamicEntriesRequest.SendResult(olt.Send(this, new DeleteL3DhcpDynamicEntriesResponse(), timeoutMs));
        }
        
        public DeleteL3DhcpDynamicEntriesRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        
        #region IEquatable<DeleteL3DhcpDynamicEntriesRequest> Members
        
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="Removing this adds an unnecessary dependency on OltMessages.")]
        public bool Equals(DeleteL3DhcpDynamicEntriesRequest other)
        {
            // A null other gives false. Otherwise two requests are equal exactly when their Target
            // values are equal, since Target is the only field.
            if (ReferenceEquals(other, null)) 
            {
                return false;
            }
            return 
                Target.Equals(other.Target);
        }
        #endregion

        #region IPackable Members
        
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }
        
        /// <summary>
        /// Re-throws a MessageUnpackException under the name "Target" and keeps the inner
        /// FailurePath, so the error shows which field failed. Other exceptions pass through
        /// unchanged.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Target.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }
        }
        
        /// <summary>
        /// Reports a fixed 10 bytes whatever Target holds, because Pack writes Target alone and
        /// this count stands for its packed size.
        /// </summary>
        public virtual int GetByteLength()
        {
            int bytes = 0;
            
            bytes += 10;
            return bytes;
        }
        
        #endregion



        /// <summary>
        /// Deep-copies Target through LogLink.Clone, so changing the copy's Target leaves this
        /// request untouched. Setting it through the property fires PropertyChanged only on the
        /// new, unsubscribed object.
        /// </summary>
        public DeleteL3DhcpDynamicEntriesRequest Clone()
        {
            var result = new DeleteL3DhcpDynamicEntriesRequest();
            result.Target = this.Target.Clone();
            return result;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }


        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs inside every TrySend. On a successful reply it compares the request's Target
            /// with the response's and throws if they differ. For example, a request for one link
            /// answered for another link raises IDFieldMismatchException before the caller sees a
            /// result.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                }
            }

            public new DeleteL3DhcpDynamicEntriesRequest Request
            {
                get { return (DeleteL3DhcpDynamicEntriesRequest)base.Request; }
            }
            
            public new DeleteL3DhcpDynamicEntriesResponse Response
            {
                get { return (DeleteL3DhcpDynamicEntriesResponse)base.Response; }
            }
        }
    }
}
