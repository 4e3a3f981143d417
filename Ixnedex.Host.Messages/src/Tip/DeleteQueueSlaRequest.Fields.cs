using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// DeleteQueueSla Tx/Rx Command
    /// </summary>
    public partial class DeleteQueueSlaRequest : PackableNotifyBase,  IMessageRequest, ICloneable, IEquatable<DeleteQueueSlaRequest>
    {
        #region Private members

        private Structures.OltQueueLabel target;

        #endregion

        #region Public properties
        /// <summary>
        /// This structure is used to identify the queue to operate on.
        /// </summary>
        public Structures.OltQueueLabel Target
        {
            get { return target; }
            set
            {
                // Setting the same instance again raises no change event.
                if (value == Target)
                    return;
                // Target is never null after construction, so Pack and Unpack need no null checks.
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new <see cref="DeleteQueueSlaRequest"/>
        /// </summary>
        public DeleteQueueSlaRequest()
        {
            target = new Structures.OltQueueLabel();
        }

        /// <summary>
        /// Initializes a new <see cref="DeleteQueueSlaRequest"/> with the specified field values
        /// </summary>
        /// <param name="target">
        /// This structure is used to identify the queue to operate on.
        /// </param>
        public DeleteQueueSlaRequest(Structures.OltQueueLabel target)
            : this()
        {
            // Goes through the setter, so a null argument throws ArgumentNullException.
            Target = target;
        }

        #region IEquatable<DeleteQueueSlaRequest> Members

        /// <summary>
        /// Returns a value indiciating if the current instance is equal to another instance of the same type, <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The <see cref="DeleteQueueSlaRequest"/> to compare this instance with.</param>
        /// <returns>True if the two value instances have the same value, otherwise false.</returns>
        public bool Equals(DeleteQueueSlaRequest other)
        {
            if (other == null)
                return false;
            return Target.Equals(other.Target);
        }

        #endregion

        #region PackableBase Members

        /// <summary>
        /// Packs the object to a writer
        /// </summary>
        /// <param name="writer">The writer to pack th object to</param>
        /// <exception cref="IOException">Thrown if there was a problem writing to the stream</exception>
        public override void Pack(BinaryWriter writer)
        {
            // The packed form is only the label; its size must stay in step with GetByteLength.
            target.Pack(writer);
        }

        /// <summary>
        /// Unpacks object data from a reader
        /// </summary>
        /// <param name="reader">The reader to unpack the object from</param>
        /// <exception cref="IOException">Thrown if there was a problem reading from the stream</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing label instance rather than replacing it, so holders of
                // Target see the new values.
                target.Unpack(reader);
            }
            catch (MessageUnpackException x)
            {
                // Adds "Target" to the failure path reported by the inner unpack.
                throw new MessageUnpackException("Target", x.FailurePath);
            }
        }

        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Gets the number of bytes in the current instance.
        /// </summary>
        /// <returns>The byte length of the current instance.</returns>
        /// <remarks>
        /// <para>The byte length for a packable object is the number of bytes it would take to pack it.</para>
        /// <para>A return value of 0 is valid, this indicates that the object has no packed data.</para>
        /// </remarks>
        public virtual Int32 GetByteLength()
        {
            int totalLength = 0;
            // The label packs to 4 bytes; change this if its packed form changes.
            totalLength += 4/*Target*/;
            return totalLength;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public DeleteQueueSlaRequest Clone()
        {
            // The label is cloned, so changes to the copy do not reach this instance.
            DeleteQueueSlaRequest copy = new DeleteQueueSlaRequest();
            // clone all internal fields
            copy.Target = Target.Clone();
            return copy;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
