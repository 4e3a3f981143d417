/*
 * Builds and sends the request half of message 174, whose payload is a single Target MAC address.
 * A caller constructs it, picks a TrySend or Send overload, and gets a SendResult. Each overload
 * passes this request and a fresh GetL3DynamicEntriesResponse to olt.Send, and the SendResult
 * constructor checks that the reply echoes the same Target. Pack, Unpack and GetByteLength all
 * describe that one 6-byte field.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetL3DynamicEntriesRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetL3DynamicEntriesRequest>
    {
        private MacAddress target;

        public GetL3DynamicEntriesRequest()
        {
            // Target is never null, because the field starts as an empty MacAddress and the setter
            // rejects null.
            target = new MacAddress();
        }

        #region properties

        public MacAddress Target
        {
            get
            {
                return target;
            }
            set
            {
                // A value equal to the current one by == returns early and raises no
                // PropertyChanged; null is rejected only after that check.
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

        #endregion

        #region constructors

        /// <summary>
        /// Assigns through the Target setter after this(), so the null check and change
        /// notification apply.
        /// </summary>
        public GetL3DynamicEntriesRequest(MacAddress target)
            :this()
        {
            Target = target;
        }

        #endregion

        #region ISubMessage Members

        ushort IMessagePart.MessageID
        {
            get
            {
                return 174;
            }
        }

        #endregion

        #region sending methods

        /// <summary>
        /// Returns the result without throwing on a send error, so callers check IsSuccess
        /// themselves; every call creates a new empty response object.
        /// </summary>
        public GetL3DynamicEntriesRequest.SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetL3DynamicEntriesResponse()));
        }

        /// <summary>
        /// Same as TrySend, but calls ThrowErrorExceptions so that failures surface as exceptions.
        /// </summary>
        public GetL3DynamicEntriesRequest.SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetL3DynamicEntriesRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetL3DynamicEntriesResponse(), timeout));
        }

        public GetL3DynamicEntriesRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetL3DynamicEntriesRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetL3DynamicEntriesResponse(), timeoutMs));
        }

        public GetL3DynamicEntriesRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region comparison methods

        public bool Equals(GetL3DynamicEntriesRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // Only Target is compared, because it is the whole payload.
            if (Target.Equals(other.Target))
                return true;

            return false;
        }

        #endregion

        #region serialization methods

        /// <summary>
        /// Writes only Target; Unpack reads it back into the existing MacAddress object in place.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Target.Unpack(reader);
            }
            catch (Exception)
            {
                // Any failure while reading Target becomes a MessageUnpackException naming that
                // field.
                throw new MessageUnpackException("Target");
            }
        }

        #endregion

        #region length methods

        /// <summary>
        /// The size is fixed at 6 bytes for Target, with no variable part.
        /// </summary>
        public virtual int GetByteLength()
        {
            int ret = 0;

            ret += 6;

            return ret;
        }

        #endregion

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs only on success. A reply for a different Target throws
                // IDFieldMismatchException from this constructor, so both TrySend and Send throw
                // in that case instead of returning.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }

            }

            /// <summary>
            /// new hides the base property with a typed view, and the cast expects base.Request to
            /// be this request type, as TrySend passes it.
            /// </summary>
            public new GetL3DynamicEntriesRequest Request
            {
                get
                {
                    return (GetL3DynamicEntriesRequest)base.Request;
                }
            }

            public new GetL3DynamicEntriesResponse Response
            {
                get
                {
                    return (GetL3DynamicEntriesResponse)base.Response;
                }
            }
        }

        #region cloning methods

        public GetL3DynamicEntriesRequest Clone()
        {
            GetL3DynamicEntriesRequest clone = new GetL3DynamicEntriesRequest();

            // Target is cloned rather than shared, since Unpack writes into the existing
            // MacAddress object.
            clone.Target = Target.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
