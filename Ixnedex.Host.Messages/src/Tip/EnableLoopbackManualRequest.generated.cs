/*
 * Defines the request half of a manual loopback message, addressed by a tagged-label Target and
 * carrying ManualLoopbackParams. TrySend pairs it with a fresh EnableLoopbackManualResponse, and
 * SendResult verifies that the reply echoes the same Target. Target is rebuilt by
 * TaggedLabelBase.StaticUnpack when unpacking, so its concrete label type comes from the bytes.
 * Param is unpacked in place. Unpack errors are rethrown with the field name prepended to the
 * inner failure path.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class EnableLoopbackManualRequest
        : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<EnableLoopbackManualRequest>
    {        
        #region NonGeneratedMembersOne
        
        /// <summary>
        /// A TaggedLabelUnknown placeholder keeps Target non-null until a real label is assigned or
        /// unpacked.
        /// </summary>
        public EnableLoopbackManualRequest()
        {
            this.target = new TaggedLabelUnknown();
            this.param = new ManualLoopbackParams();
        }

        /// <summary>
        /// this() runs first; the setters then throw ArgumentNullException for a null argument.
        /// </summary>
        public EnableLoopbackManualRequest(TaggedLabelBase target,ManualLoopbackParams param)
            : this()
        {
            this.Target = target;
            this.Param = param;
        }
        
        #endregion

        /// <summary>
        /// On success, a reply whose Target is not Equal to the request's raises
        /// IDFieldMismatchException rather than returning.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!this.Request.Target.Equals(this.Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}",
                            this.Request.Target,this.Response.Target));
                    }
                }
            }
            
            new public EnableLoopbackManualRequest Request
            {
                get { return (EnableLoopbackManualRequest)base.Request; }
            }

            new public EnableLoopbackManualResponse Response
            {
                get { return (EnableLoopbackManualResponse)base.Response; }
            }
        }

/// <summary>
/// Shared with EnableLoopbackManualResponse and the descriptor.
/// </summary>
ushort IMessagePart.MessageID
        {
            get { return 0x0019; }
        }

        private TaggedLabelBase target;
        public TaggedLabelBase Target
        {
            get { return this.target; }
            set
            {
                // The early return uses reference identity, so assigning an equal but distinct
                // label still replaces it and raises PropertyChanged.
                if (object.ReferenceEquals(value, this.Target)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        private ManualLoopbackParams param;
        public ManualLoopbackParams Param
        {
            get { return this.param; }
            set
            {
                if (object.ReferenceEquals(value, this.Param)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.param = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }
        #region SendMembers
        /// <summary>
        /// Failures are left in the result for the caller to inspect; the typed Request and
        /// Response casts rely on this pairing.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
             return new SendResult(olt.Send(this, new EnableLoopbackManualResponse()));
        }
        
        /// <summary>
        /// Adds ThrowErrorExceptions so a failed send surfaces as an exception.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
             return new SendResult(olt.Send(this, new EnableLoopbackManualResponse(),timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
             return new SendResult(olt.Send(this, new EnableLoopbackManualResponse(),timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion
        #region EqualsMembers
        
        /// <summary>
        /// Compares Target and Param by value through their Equals.
        /// </summary>
        public bool Equals(EnableLoopbackManualRequest other)
        {
            if (other == null) { return false; }
            return
                   (this.Target.Equals(other.Target))
                 && (this.Param.Equals(other.Param))
                ;
        }
        
        #endregion
        #region PackMembers
        
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            this.Param.Pack(writer);
        }
        
        #endregion
        #region UnpackMembers
        
        public override void Unpack(BinaryReader reader)
        {
            // StaticUnpack returns a new label, so the Target setter replaces the object and
            // raises PropertyChanged. Only MessageUnpackException is wrapped; other exceptions
            // pass through unchanged.
            try { this.Target=TaggedLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }
            // Param is filled in place, unlike Target.
            try { this.Param.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Param", ex.FailurePath); }
        }
        
        #endregion
        #region LengthMembers
        /// <summary>
        /// Example: a Target reporting 7 bytes gives 7 + 2 = 9; Param is counted as a fixed 2
        /// bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            len += ((IHasByteLength)this.Target).GetByteLength();
            len += 2;
            return len;
        }
        #endregion

        /// <summary>
        /// Both members are cloned so the copy shares no mutable state with this request.
        /// </summary>
        public EnableLoopbackManualRequest Clone()
        {
            EnableLoopbackManualRequest result = new EnableLoopbackManualRequest();
            result.Target = (TaggedLabelBase)this.Target.Clone();
            result.Param = (ManualLoopbackParams)this.Param.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
