/*
 * Models the 0x1A request, which carries a TaggedLabel target and a ManualLoopbackParams block,
 * and sends it over an OltCommunication link. On the wire it is the Target byte followed by
 * Param's own packing. TrySend pairs the request with a fresh DisableLoopbackResponse and wraps
 * the link's result in SendResult, whose constructor checks that a successful response echoes the
 * same Target. Send calls TrySend, then ThrowErrorExceptions. Setters raise PropertyChanged only
 * on a real change, and Unpack fills the existing Param object in place.
 */
using System;

using System.ComponentModel;
using System.IO;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;
namespace Ixnedex.Host.Messages.Version1
{
    public class DisableLoopbackRequest : PackableNotifyBase, IMessageRequest, IEquatable<DisableLoopbackRequest>
    {
        private TaggedLabel target;
        private ManualLoopbackParams param;

        /// <summary>
        /// Both fields start non-null. Pack, Equals and Clone rely on this, because they use Param
        /// without checking it.
        /// </summary>
        public DisableLoopbackRequest() : base() {
            target = TaggedLabel.Empty;
            param = new ManualLoopbackParams();
        }

        /// <summary>
        /// Values go through the setters, so a null param throws ArgumentNullException here.
        /// </summary>
        public DisableLoopbackRequest(TaggedLabel target, ManualLoopbackParams param) : this() {
            Target = target;
            Param = param;
        }

        public TaggedLabel Target {
            get { return target; }
            set {
                // An equal value returns early, so PropertyChanged fires only when Target actually
                // changes.
                if (value == Target) { return; }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        public ManualLoopbackParams Param {
            get { return param; }
            set {
                // An equal value returns before the null check. Null is rejected, so Param stays
                // non-null after construction.
                if (value == Param) { return; }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        ushort IMessagePart.MessageID {
            get {
                return 0x1A;
            }
        }

        /// <summary>
        /// Returns a failed result without throwing. The SendResult constructor can still throw
        /// IDFieldMismatchException when a successful response carries a different Target.
        /// </summary>
        public DisableLoopbackRequest.SendResult TrySend(OltCommunication olt) {
            DisableLoopbackResponse response = new DisableLoopbackResponse();
            return new DisableLoopbackRequest.SendResult(olt.Send(this, response));
        }

        /// <summary>
        /// Runs the same exchange as TrySend, then lets ThrowErrorExceptions turn an error result
        /// into an exception.
        /// </summary>
        public DisableLoopbackRequest.SendResult Send(OltCommunication olt) {
            DisableLoopbackRequest.SendResult sendResult = TrySend(olt);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// The TimeSpan and millisecond overloads differ from the plain pair only in the timeout
        /// handed to olt.Send.
        /// </summary>
        public DisableLoopbackRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            DisableLoopbackResponse response = new DisableLoopbackResponse();
            return new DisableLoopbackRequest.SendResult(olt.Send(this, response, timeout));
        }

        public DisableLoopbackRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
            DisableLoopbackRequest.SendResult sendResult = TrySend(olt, timeout);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public DisableLoopbackRequest.SendResult TrySend(OltCommunication olt, int timeoutMs) {
            DisableLoopbackResponse response = new DisableLoopbackResponse();
            return new DisableLoopbackRequest.SendResult(olt.Send(this, response, timeoutMs));
        }

        public DisableLoopbackRequest.SendResult Send(OltCommunication olt, int timeoutMs) {
            DisableLoopbackRequest.SendResult sendResult = TrySend(olt, timeoutMs);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// Null gives false; otherwise both Target and Param must be Equal.
        /// </summary>
        public bool Equals(DisableLoopbackRequest other) {
            if (other == null) { return false; }

            return Target.Equals(other.Target) && Param.Equals(other.Param);
        }

        /// <summary>
        /// The wire order is Target as one byte, then Param, and Unpack must read in that same
        /// order.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            writer.Write((byte)Target);
            Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            try {
                // Any failure reading this byte is reported as a MessageUnpackException naming
                // Target, and the original exception is not kept.
                Target = (TaggedLabel)reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("Target");
            }
            try {
                // Only MessageUnpackException from Param is rewrapped, with Param prepended to its
                // FailurePath; other exceptions pass through unchanged. The existing Param object
                // is filled, so an instance handed to the constructor is altered as well.
                Param.Unpack(reader);
            } catch (MessageUnpackException matException) {
                throw new MessageUnpackException("Param", matException.FailurePath);
            }
        }
        /// <summary>
        /// Returns 3: 1 for the Target byte plus 2 counted for Param.
        /// </summary>
        public virtual int GetByteLength() {
            int sum = 0;
            sum += 1;
            sum += 2;
            return sum;
        }

        /// <summary>
        /// Gives typed access to the request and response of one send.
        /// </summary>
        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                // A successful response must echo the request's Target. On a mismatch,
                // construction throws before the caller ever sees the result.
                if (IsSuccess && !Request.Target.Equals(Response.Target)) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            public new DisableLoopbackRequest Request {
                get {
                    // Casts the base value to the concrete request type; the new modifier hides
                    // the untyped base member.
                    return (DisableLoopbackRequest)base.Request;
                }
            }

            public new DisableLoopbackResponse Response {
                get {
                    return (DisableLoopbackResponse)base.Response;
                }
            }
        }

        public DisableLoopbackRequest Clone() {
            // Target is assigned directly, while Param is copied through its own Clone instead of
            // sharing the reference.
            DisableLoopbackRequest copy = new DisableLoopbackRequest();
            copy.Target = Target;
            copy.Param = Param.Clone();
            return copy;
        }
        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone() {
            return Clone();
        }
    }
}
