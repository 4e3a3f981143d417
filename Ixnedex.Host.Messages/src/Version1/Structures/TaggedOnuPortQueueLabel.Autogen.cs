/*
 * Wraps an OnuPortQueueLabel in a tagged label whose tag is fixed to OnuPortQueue. The inherited
 * tag is packed first and the 10-byte label follows. Unpacking reads the label back and reports
 * failures under the path Label. The label is never null: the constructor creates one and the
 * setter rejects null.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class TaggedOnuPortQueueLabel : TaggedLabelBase, IEquatable<TaggedOnuPortQueueLabel>
    {
        private OnuPortQueueLabel label;
        
        public TaggedOnuPortQueueLabel()
            : base()
        {
            // Starting with a real label keeps Pack, Equals and CloneSpecific from meeting null.
            this.label = new OnuPortQueueLabel();
            
            // Written through base.Tag because the Tag override only validates and does not store.
            base.Tag = TaggedLabel.OnuPortQueue;
        }
        
        public TaggedOnuPortQueueLabel(OnuPortQueueLabel label)
            : this()
        {
            this.Label = label;
        }

        public OnuPortQueueLabel Label
        {
            get
            {
                return this.label;
            }
            set
            {
                if ((object)value != (object)this.Label)
                {
                    // Null is checked only after the reference comparison, and it throws
                    // ArgumentNullException.
                    if((object)value == null) { throw new ArgumentNullException(); }

                    this.label = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Label"));
                }
            }
        }
        
        /// <summary>
        /// Tagged label tag. Value is OnuPortQueue.
        /// </summary>
        public override TaggedLabel Tag
        {
            get
            {
                return base.Tag;
            }
            set
            {
                // Any tag other than OnuPortQueue throws. OnuPortQueue is accepted and ignored,
                // since the value is already set.
                if(value != TaggedLabel.OnuPortQueue)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuPortQueue");
                }
            }
        }

        public bool Equals(TaggedOnuPortQueueLabel other)
        {
            if((object)other == null) { return false; }

            return base.Equals(other) && Label.Equals(other.Label);
        }

        public override bool Equals(TaggedLabelBase other)
        {
            return (other is TaggedOnuPortQueueLabel) && Equals((TaggedOnuPortQueueLabel)other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // Base fields go out first and the label follows; UnpackClassifiedFields depends on
            // this order.
            base.Pack(writer);

            ((PackableBase)Label).Pack(writer);
        }

        public TaggedOnuPortQueueLabel CloneSpecific()
        {
            TaggedOnuPortQueueLabel result = new TaggedOnuPortQueueLabel();

            // Uses Label.Clone() instead of the reference, so the copy does not share its label
            // object.
            result.Label = Label.Clone();

            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // A fixed 10 bytes is counted for the label; this must match what OnuPortQueueLabel
            // packs.
            length += 10;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Only MessageUnpackException is caught, and its FailurePath is nested under Label.
            // Other exceptions pass through unchanged.
            try { ((PackableBase)Label).Unpack(reader); }
            catch(MessageUnpackException ex) { throw new MessageUnpackException("Label", ex.FailurePath); }
        }
        
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
