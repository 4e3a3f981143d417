/*
 * Implements the set request for OAM extension set precedence: a target label plus a list of
 * precedence records. Both are inherited from GetOamExtensionSetPrecedenceResponseBase, together
 * with equality and packing. Sending hands this object and a new
 * SetOamExtensionSetPrecedenceResponse to OltCommunication.Send, and the typed result then checks
 * that a successful reply names the same target. Clone and ToGetResponse produce copies that get
 * their own cloned target and record list.
 */
#region Using Directives

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using SendResult = OltCommunicationLib.SendMessageResponse;

#endregion // Using Directives


namespace Ixnedex.Host.Messages.Tip
{
    // Request equivalent of GetOamExtensionSetPrecedenceResponse
    public class SetOamExtensionSetPrecedenceRequest : GetOamExtensionSetPrecedenceResponseBase, IMessageRequest, System.IEquatable<SetOamExtensionSetPrecedenceRequest>
    {
        ushort IMessagePart.MessageID { get { return 539; } }

        public SetOamExtensionSetPrecedenceRequest() { }

        /// <summary>
        /// Both constructors run this() first, then set the target and append the given records to
        /// PrecedenceRecords in the order given.
        /// </summary>
        public SetOamExtensionSetPrecedenceRequest(TaggedLabelBase target, IEnumerable<OamExtensionSetPrecedenceRecord> precedenceRecords) : this()
        {
            Target = target;

            PrecedenceRecords.AddRange(precedenceRecords);
        }

        /// <summary>
        /// The params form lets records be passed inline. Calling it with only a target appends an
        /// empty array, leaving the list as the parameterless constructor left it.
        /// </summary>
        public SetOamExtensionSetPrecedenceRequest(TaggedLabelBase target, params OamExtensionSetPrecedenceRecord[] precedenceRecords) : this()
        {
            Target = target;

            PrecedenceRecords.AddRange(precedenceRecords);
        }

        #region SendResult

        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The check runs in the constructor, so TrySend as well as Send throws
                // IDFieldMismatchException on a mismatch. A failed exchange skips the check, so
                // Response.Target is read only after success.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            // Mask base request/response
            public new SetOamExtensionSetPrecedenceRequest Request
            {
                get
                {
                    return (SetOamExtensionSetPrecedenceRequest)base.Request;
                }
            }

            public new SetOamExtensionSetPrecedenceResponse Response
            {
                get
                {
                    return (SetOamExtensionSetPrecedenceResponse)base.Response;
                }
            }
        }

        #endregion //SendResult


        #region Sending

        /// <summary>
        /// Each TrySend returns without raising recorded errors. Each Send wraps it and calls
        /// ThrowErrorExceptions, and the timeout overloads pass a TimeSpan or milliseconds through
        /// to Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOamExtensionSetPrecedenceResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOamExtensionSetPrecedenceResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOamExtensionSetPrecedenceResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion //Sending

        #region INotifyPropertyChanged

        #endregion  // INotifyPropertyChanged

        #region IEquatable

        public bool Equals(SetOamExtensionSetPrecedenceRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion

        #region Position Helpers

        #endregion // Position Helpers

        #region IBytePackable

        /// <summary>
        /// Packing, unpacking and length all defer to the base, so the wire layout is defined
        /// there.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        #endregion  // IBytePackable

        #region Cloneable

        public new SetOamExtensionSetPrecedenceRequest Clone()
        {
            var copy = new SetOamExtensionSetPrecedenceRequest();
            // The cast restores the label type from Clone's return value. The copy then shares
            // neither the target nor the list reference with this instance.
            copy.Target = (TaggedLabelBase)Target.Clone();
            copy.PrecedenceRecords = PrecedenceRecords.Clone();
            return copy;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds the get reply used by the descriptor's request conversion, with the same cloned
        /// target and record list as Clone.
        /// </summary>
        public GetOamExtensionSetPrecedenceResponse ToGetResponse()
        {
            var converted = new GetOamExtensionSetPrecedenceResponse();
            converted.Target = (TaggedLabelBase)Target.Clone();
            converted.PrecedenceRecords = PrecedenceRecords.Clone();
            return converted;
        }

        #endregion  // Cloneable
    }
}
