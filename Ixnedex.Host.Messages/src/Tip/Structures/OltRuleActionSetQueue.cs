/*
 * Implements the SetQueue kind of OltRuleAction, which adds one queue label to the base rule
 * fields. The action code is fixed: the constructor writes SetQueue through the base property, and
 * the overriding Action setter rejects any other value. Packing writes the base fields and then
 * the queue. Unpacking reads the queue and keeps whatever bytes follow it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltRuleActionSetQueue : OltRuleAction, IEquatable<OltRuleActionSetQueue>
    {
        private OltQueueLabel queue;


        /// <summary>
        /// Assigning base.Action calls the base setter directly. This bypasses the override below,
        /// which stores nothing.
        /// </summary>
        public OltRuleActionSetQueue()
            : base()
        {
            // Non-nullable members getting default values
            queue = new OltQueueLabel();
            // A constant field is being set
            base.Action = OltRuleCmd.SetQueue;
        }

        public OltRuleActionSetQueue(OltQueueLabel queue)
            : this()
        {
            this.Queue = queue;
        }

        public OltQueueLabel Queue
        {
            get { return queue; }
            set
            {
                if (value == Queue) return;
                if (value == null)
                    throw new ArgumentNullException();
                queue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Queue"));
            }
        }

        public override OltRuleCmd Action
        {
            get { return base.Action; }
            // Nothing is stored here: SetQueue is accepted without effect, and any other value
            // throws.
            set
            {
                if (value != OltRuleCmd.SetQueue)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetQueue");
                }
            }
        }

        public bool Equals(OltRuleActionSetQueue other)
        {
            if (other == null) return false;
            return base.Equals(other) &&
                this.Queue.Equals(other.Queue)
                ;
        }

        public override bool Equals(OltRuleAction other)
        {
            if (other == null) return false;
            // An action of another OltRuleAction subtype always compares unequal.
            if (!typeof(OltRuleActionSetQueue).IsAssignableFrom(other.GetType())) return false;
            return Equals((OltRuleActionSetQueue)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Pack the base fields
            base.Pack(writer);
            // Pack the Specific fields
            ((PackableBase)this.Queue).Pack(writer);
        }

        /// <summary>
        /// Only Queue is copied, via OltQueueLabel.Clone; the new instance's constructor sets
        /// Action.
        /// </summary>
        public OltRuleActionSetQueue CloneSpecific()
        {
            OltRuleActionSetQueue clone = new OltRuleActionSetQueue();
            clone.Queue = (OltQueueLabel)this.Queue.Clone();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // Calculate the length of the Specific fields only, not the Base fields.
            int length = 0;
            // This is a fixed 4-byte count for the queue label, and it has to match what
            // OltQueueLabel packs.
            length += 4; // queue
            return length;
        }

        /// <summary>
        /// Queue is filled in place. A MessageUnpackException from it is rethrown with "Queue" and
        /// the inner FailurePath.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                ((PackableBase)this.Queue).Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Queue", e.FailurePath);
            }
            // Every byte left in the stream is kept in unparsedBytes. If the queue ends at
            // position 16 of a 20-byte stream, the last 4 bytes are stored; with no bytes left,
            // the collection is empty. Reading Length and Position requires a seekable stream.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
