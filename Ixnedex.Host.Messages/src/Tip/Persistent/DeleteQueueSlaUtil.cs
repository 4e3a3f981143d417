using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public partial class DeleteQueueSlaUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteQueueSlaUtil>
    {
        #region Private members

        /// <summary>
        /// May be null when built with the parameterless constructor; TryDelete needs a connection
        /// set before it is called.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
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
                // Assigning the current instance again returns early, so no change event is
                // raised.
                if (value == Target)
                    return;
                // Target is never null, so Equals, Pack, Unpack and Clone can use it without
                // checks.
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        #endregion

        /// <summary>
        /// The queue label starts as a new default OltQueueLabel until Target is set.
        /// </summary>
        public DeleteQueueSlaUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            target = new Structures.OltQueueLabel();
        }

        public DeleteQueueSlaUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Replaces the connection used by later calls without touching Target.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }


        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        public DeleteQueueSlaRequest.SendResult TryDelete()
        {
            // The request gets the same label instance as Target, not a copy.
            var request = new DeleteQueueSlaRequest();
            request.Target = Target;
            var result = request.TrySend(olt);
            // Only a successful reply replaces Target, after SendResult has confirmed it matches
            // the request.
            if (result.IsSuccess)
            {
                Target = result.Response.Target;
            }
            return result;
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public DeleteQueueSlaUtil Clone()
        {
            // The copy shares the connection but gets its own copy of the label.
            DeleteQueueSlaUtil copy = new DeleteQueueSlaUtil(olt);
            copy.Target = Target.Clone();
            return copy;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IEquatable<DeleteQueueSlaUtil> Members

        /// <summary>
        /// Returns a value indicating if the current instance targets the same queue as <paramref name="other"/>.
        /// </summary>
        public bool Equals(DeleteQueueSlaUtil other)
        {
            // Equality looks only at the target queue; the connection is ignored.
            if (other == null)
                return false;
            return Target.Equals(other.Target);
        }

        #endregion

        #region PackableBase Members

        /// <summary>
        /// Packs the object to a writer
        /// </summary>
        /// <param name="writer">The writer to pack the object to</param>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        /// <summary>
        /// Unpacks object data from a reader
        /// </summary>
        /// <param name="reader">The reader to unpack the object from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Rethrows with the field name so the failure path reports where unpacking stopped.
            try
            {
                Target.Unpack(reader);
            }
            catch (MessageUnpackException x)
            {
                throw new MessageUnpackException("Target", x.FailurePath);
            }
        }

        #endregion
    }
}
