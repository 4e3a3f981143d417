using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.ObjectModel;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Specifies an OLT rule action of 'SetQueue'
    /// </summary>
    public sealed class OltRuleActionSetQueue : OltRuleAction, IEquatable<OltRuleActionSetQueue>
    {
        /// <summary>
        /// Holds the destination queue label; its size and layout come from OltQueueLabel.
        /// </summary>
        private OltQueueLabel queue;
        
        /// <summary>
        /// Constructs an instance of <see cref="OltRuleActionSetQueue" />
        /// </summary>
        public OltRuleActionSetQueue()
        {
            // Starts with a default label so the queue is never null for Pack, Clone or length
            // queries.
            this.queue = new OltQueueLabel();
            base.Action = OltRuleCmd.SetQueue;
        }

        /// <summary>
        /// Constructs an instance of <see cref="OltRuleActionSetQueue" /> with specified parameters
        /// </summary>
        /// <param name="queue">Destination queue</param>
        public OltRuleActionSetQueue(OltQueueLabel queue)
            : this()
        {
            Queue = queue;
        }

        /// <summary>
        /// Destination queue
        /// </summary>
        public OltQueueLabel Queue
        {
            get { return this.queue; }
            set
            {
                // Refuses null to keep the queue always set.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.queue = value;
            }
        }

        /// <summary>
        /// Action code of OLT rule action.  This must be SetQueue and cannot be changed to any other value.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Only SetQueue is accepted; any other code throws.
                if (value != OltRuleCmd.SetQueue)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetQueue");
                }
            }
        }

        /// <summary>
        /// Compares to another <see cref="OltRuleActionSetQueue" />
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleActionSetQueue" /> to compare</param>
        /// <returns>True if equal; otherwise, false.</returns>
        public bool Equals(OltRuleActionSetQueue other)
        {
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other))
            {
                {
                    // Equality is delegated to the queue label's own comparison.
                    if (this.Queue.Equals(other.Queue))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <see cref="IEquatable.Equals(object)" />
        public  override  bool Equals(OltRuleAction other)
        {
            // Matches this sealed type only.
            return (other != null) && (typeof(OltRuleActionSetQueue).IsAssignableFrom(other.GetType())) && Equals((OltRuleActionSetQueue)other);
        }

        /// <see cref="IStructure.Pack" />
   public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The label packs itself after the base header, in the layout that Unpack reads back.
            this.Queue.Pack(writer);
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public OltRuleActionSetQueue CloneSpecific()
        {
            var clone = new OltRuleActionSetQueue();

            // The label is cloned so the copy and the original do not share it.
            clone.Queue = ((OltQueueLabel)Queue.Clone());
            return clone;
        }

        /// <see cref="IStructure.GetByteLength" />
   protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            // The length is taken from the label's own reported size.
            byteLength += Queue.GetByteLength(); // this.Queue
            return byteLength;
        }

        /// <see cref="IStructure.Unpack" />
   protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Unlike the output-field action, this unpacks into the existing label object instead
            // of replacing it.
            this.Queue.Unpack(reader);

            // Remaining bytes after the label are kept as unparsed data.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
