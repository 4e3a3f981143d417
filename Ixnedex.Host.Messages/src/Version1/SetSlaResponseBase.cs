#region Using Directives

using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;
using System.ComponentModel;

#endregion

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Base class for messages carrying a queue label and a direction, such as GetSlaRequest
    /// </summary>
    public class SetSlaResponseBase : PackableNotifyBase, IEquatable<SetSlaResponseBase>
    {
        private OltQueueLabel target;
        private Direction dir;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public SetSlaResponseBase()
        {
            // Target starts as a fresh label, never null, because the Target setter rejects null
            // and Pack and Unpack use it directly.
            target = new OltQueueLabel();
            dir = Direction.Upstream;
        }

        /// <summary>
        /// Constructor with arguments
        /// </summary>
        public SetSlaResponseBase(OltQueueLabel target, Direction dir)
            : this()
        {
            Target = target;
            Dir = dir;
        }

        /// <summary>
        /// ONU to queue label
        /// </summary>
        public OltQueueLabel Target
        {
            get
            {
                return target;
            }
            set
            {
                // The reference check comes before the null check, so assigning null while the
                // field is non-null still throws.
                if (value == Target)
                {
                    return;
                }

                if (value == null)
                {
                    // Target must never be null, because Pack, Unpack and Equals call its members
                    // without a check.
                    throw new ArgumentNullException();
                }

                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Upstream or downstream
        /// </summary>
        public Direction Dir
        {
            get
            {
                return dir;
            }
            set
            {
                if (value == Dir)
                {
                    return;
                }

                dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

        #region IEquatable<SetSlaResponseBase> Members

        /// <summary>
        /// Compare this message to any other SetSlaResponseBase for equality
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if all properties are the same, otherwise false</returns>
        public bool Equals(SetSlaResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality depends on OltQueueLabel.Equals comparing values, not references.
            return Target.Equals(other.Target) && Dir.Equals(other.Dir);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Serializes this messages into a BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Layout is the 10-byte queue label followed by one Direction byte, 11 bytes in all.
            Target.Pack(writer);
            writer.Write((byte)Dir);
        }

        /// <summary>
        /// Populates this messages from the BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader containing this message as bytes.</param>
        public override void Unpack(BinaryReader reader)
        {
            try {
                // Unpacks into the existing Target instance and keeps its failure path, so errors
                // report a nested path such as Target and then the inner field.
                Target.Unpack(reader);
            } catch(MessageUnpackException ex) {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }

            try {
                // The byte is cast without a range check, so an undefined Direction value is kept
                // as is.
                Dir = (Direction)reader.ReadByte();
            } catch(Exception) {
                throw new MessageUnpackException("Dir");
            }
        }

        #endregion

        #region IByteLengthable Members

        /// <summary>
        /// Gets the number of bytes that this message will serialize into.
        /// </summary>
        /// <returns>The number of bytes this message will serialize into</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            // 10 bytes for the queue label plus 1 for Dir gives 11; the 10 must match what
            // OltQueueLabel.Pack writes.
            length += 10;
            length += 1;

            return length;
        }

        #endregion
    }
}
