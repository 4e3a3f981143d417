/*
 * Defines the reply half of the manual loopback exchange, carrying only the tagged-label Target
 * that the request's SendResult checks against its own. The label is rebuilt from the stream on
 * unpack, and its length is whatever that concrete label type reports.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class EnableLoopbackManualResponse
        : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<EnableLoopbackManualResponse>
    {        
        #region NonGeneratedMembersOne
        
        /// <summary>
        /// A TaggedLabelUnknown placeholder keeps Target non-null before unpacking.
        /// </summary>
        public EnableLoopbackManualResponse()
        {
            this.target = new TaggedLabelUnknown();
        }
        
        #endregion
        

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
                // Identity check: an equal but distinct label still replaces the current one and
                // raises PropertyChanged.
                if (object.ReferenceEquals(value, this.Target)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        #region EqualsMembers
        
        /// <summary>
        /// Target alone decides equality, and it is the value the request's SendResult compares.
        /// </summary>
        public bool Equals(EnableLoopbackManualResponse other)
        {
            if (other == null) { return false; }
            return
                   (this.Target.Equals(other.Target))
                ;
        }
        
        #endregion
        #region PackMembers
        
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
        }
        
        #endregion
        #region UnpackMembers
        
        public override void Unpack(BinaryReader reader)
        {
            // The setter receives a new object from StaticUnpack; only MessageUnpackException is
            // wrapped, adding Target to the failure path.
            try { this.Target=TaggedLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }
        }
        
        #endregion
        #region LengthMembers
        /// <summary>
        /// The whole length is the label's own, so it varies with the concrete TaggedLabelBase
        /// subtype.
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            len += ((IHasByteLength)this.Target).GetByteLength();
            return len;
        }
        #endregion

        /// <summary>
        /// Deep-copies Target so the clone shares no label object.
        /// </summary>
        public EnableLoopbackManualResponse Clone()
        {
            EnableLoopbackManualResponse result = new EnableLoopbackManualResponse();
            result.Target = (TaggedLabelBase)this.Target.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
