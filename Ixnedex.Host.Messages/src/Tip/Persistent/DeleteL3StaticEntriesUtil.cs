/*
 * Holds a Target and an OLT connection so the delete command can be issued from a persistent
 * object. TryDelete builds a DeleteL3StaticEntriesRequest from Target, sends it over the stored
 * connection and, on success, copies the reply's Target back. The connection is never packed or
 * compared; only Target is.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DeleteL3StaticEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteL3StaticEntriesUtil>
    {
        private OltCommunication olt;
        private MacAddress target;

        public DeleteL3StaticEntriesUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            this.target = new MacAddress();
        }

        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection must supply one before
        /// TryDelete or Delete. Otherwise sending calls Send on a null reference and throws
        /// NullReferenceException.
        /// </summary>
        public DeleteL3StaticEntriesUtil()
            : this(null)
        {
        }

        public MacAddress Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Replaces the stored connection; later sends, and clones made afterwards, use the new
        /// one.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// This methods errors when it fails
        /// </summary>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// This methods suppresses errors (unless they are software exceptions)
        /// </summary>
        public DeleteL3StaticEntriesRequest.SendResult TryDelete()
        {
            DeleteL3StaticEntriesRequest request = new DeleteL3StaticEntriesRequest();
            request.Target = this.Target;

            // Uses the overload without a timeout; the SendResult constructor has already thrown
            // if a successful reply named a different Target.
            DeleteL3StaticEntriesRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Only a successful reply updates Target; a failed send leaves it as it was.
                this.Target = result.Response.Target;
            }

            return result;
        }

        public DeleteL3StaticEntriesUtil Clone()
        {
            // The clone is given the same connection object, plus a clone of Target.
            DeleteL3StaticEntriesUtil r = new DeleteL3StaticEntriesUtil(olt);
            r.Target = Target.Clone();
            return r;
        }
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable Members

        /// <summary>
        /// The connection is ignored here, so two instances with equal Targets compare equal even
        /// when they hold different OLT connections.
        /// </summary>
        public bool Equals(DeleteL3StaticEntriesUtil other)
        {
            if (other == null) { return false; }
            if (Target.Equals(other.Target)) { return true; } else { return false; }
        }

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
        }
    }
}
