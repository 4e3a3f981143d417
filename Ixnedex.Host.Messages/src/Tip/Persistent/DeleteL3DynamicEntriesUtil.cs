/*
 * Wraps DeleteL3DynamicEntriesRequest so a caller can keep a Target and an OLT connection in one
 * object and send the delete with a single call. TryDelete builds a fresh request from Target,
 * sends it over the stored connection and, on success, takes the Target echoed in the response.
 * Pack, Unpack and Equals cover Target only, so the connection is neither serialized nor compared.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    ///Provides an easy way to use DeleteL3DynamicEntriesRequest.
    /// </summary>
    public class DeleteL3DynamicEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteL3DynamicEntriesUtil>
    {
        /// <summary>
        /// Set at construction and replaceable through ReInitializeOltConnection; TryDelete sends
        /// over whichever connection is current at the time of the call.
        /// </summary>
        private OltCommunication olt;
        private MacAddress target;

        public DeleteL3DynamicEntriesUtil(OltCommunication olt)
            : base()
        {
            ReInitializeOltConnection(olt);
            target = new MacAddress();
        }

        /// <summary>
        /// Leaves the connection null; ReInitializeOltConnection can supply one later.
        /// </summary>
        public DeleteL3DynamicEntriesUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Target OLT logical link
        /// </summary>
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
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Re-initializes the OLT connection object used by all operations.
        /// </summary>
        /// <param name="olt">OLT connection object.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends the message to the OLT.
        /// </summary>
        public void Delete()
        {
            DeleteL3DynamicEntriesRequest.SendResult result = TryDelete();
            result.ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the message to the OLT.
        /// </summary>
        public DeleteL3DynamicEntriesRequest.SendResult TryDelete()
        {
            DeleteL3DynamicEntriesRequest request = new DeleteL3DynamicEntriesRequest();
            request.Target = this.Target;
            // A successful result also means the SendResult constructor found the response Target
            // equal to the request Target; on a mismatch it throws IDFieldMismatchException
            // instead of returning.
            DeleteL3DynamicEntriesRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // The values already match, so this stores the response's MacAddress object in
                // place of the one that was sent.
                this.Target = result.Response.Target;
            }
            return result;
        }

        public DeleteL3DynamicEntriesUtil Clone()
        {
            // The copy shares this object's connection but gets its own cloned Target.
            DeleteL3DynamicEntriesUtil copy = new DeleteL3DynamicEntriesUtil(olt);
            copy.Target = this.Target.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return (object)this.Clone();
        }

        public bool Equals(DeleteL3DynamicEntriesUtil other)
        {
            if (other == null) { return false; }
            return (
                this.Target.Equals(other.Target)
               );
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
