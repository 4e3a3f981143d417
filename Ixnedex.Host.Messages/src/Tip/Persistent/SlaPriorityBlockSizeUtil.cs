/*
 * Keeps a local copy of the SLA priority block sizes, exchanged with the OLT through messages 104
 * and 105. NumPriLinks is a byte list fixed at eight entries, and NumNonDbaLinks is a single byte.
 * TryGet fills both properties from a successful reply, while TrySet sends them without reading
 * anything back. Pack writes the eight list bytes and then the single byte, and Unpack reads them
 * back in the same order, writing into the existing list. The OLT must be set before Get, TryGet,
 * Set or TrySet is called.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class SlaPriorityBlockSizeUtil : PackableNotifyBase, ICloneable, IEquatable<SlaPriorityBlockSizeUtil>
    {

        /// <summary>
        /// Null when built with the parameterless constructor; it is passed straight to TrySend.
        /// </summary>
        private OltCommunication olt;

        private BoundedList<byte> numPriLinks;
        private byte numNonDbaLinks;

        public SlaPriorityBlockSizeUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            // The bounds 8 and 8 fix the length; the setter only accepts lists with the same
            // bounds.
            numPriLinks = new BoundedList<byte>(8, 8);
            numNonDbaLinks = 0;
        }

        public SlaPriorityBlockSizeUtil() : this(null) { }

        public BoundedList<byte> NumPriLinks
        {
            get { return numPriLinks; }
            // Allow settable because a collection item's value could change
            // and this subset of fields/properties may be equivalent with a different
            // instance of this utility class.
            set
            {
                // Assigning the list already held returns before the null and bounds checks.
                if (value == NumPriLinks) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != numPriLinks.MinimumEntries || value.MaximumEntries != numPriLinks.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                numPriLinks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumPriLinks"));
            }
        }

        public byte NumNonDbaLinks
        {
            get { return numNonDbaLinks; }

            set
            {
                // An equal value returns early, so no change event is raised.
                if (value == NumNonDbaLinks) return;
                numNonDbaLinks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumNonDbaLinks"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Throws for any error that TrySend records in the result.
            TryGet().ThrowErrorExceptions();
        }

        public GetSlaPriorityBlockSizeRequest.SendResult TryGet()
        {
            // The get request has no fields, so nothing is copied into it before sending.
            GetSlaPriorityBlockSizeRequest msg = new GetSlaPriorityBlockSizeRequest();
            GetSlaPriorityBlockSizeRequest.SendResult response = msg.TrySend(olt);
            if (response.IsSuccess)
            {
                // The reply's list object is stored as it is; the setter throws unless its bounds
                // are 8 and 8.
                NumPriLinks = response.Response.NumPriLinks;
                NumNonDbaLinks = response.Response.NumNonDbaLinks;
            }

            return response;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The reply is returned but not copied back into this object.
        /// </summary>
        public SetSlaPriorityBlockSizeRequest.SendResult TrySet()
        {
            SetSlaPriorityBlockSizeRequest msg = new SetSlaPriorityBlockSizeRequest();

            // The request gets the same list instance this object holds.
            msg.NumPriLinks = NumPriLinks;
            msg.NumNonDbaLinks = NumNonDbaLinks;

            SetSlaPriorityBlockSizeRequest.SendResult response = msg.TrySend(olt);

            return response;
        }

        public SlaPriorityBlockSizeUtil Clone()
        {
            SlaPriorityBlockSizeUtil cloneTarget = new SlaPriorityBlockSizeUtil(olt);

            // A cloned list is assigned, so it passes the setter's 8 and 8 bounds check.
            cloneTarget.NumPriLinks = NumPriLinks.Clone();
            cloneTarget.NumNonDbaLinks = NumNonDbaLinks;

            return cloneTarget;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(SlaPriorityBlockSizeUtil other)
        {
            if (other == null) return false;

            // Compares list contents through EntriesEqual, then the single byte.
            return NumPriLinks.EntriesEqual(other.NumPriLinks) && NumNonDbaLinks.Equals(other.NumNonDbaLinks);
        }

        /// <summary>
        /// With the fixed eight entries this writes 9 bytes: eight link counts, then
        /// NumNonDbaLinks.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            for (int idx = 0; idx < NumPriLinks.Count; idx++)
                writer.Write(NumPriLinks[idx]);

            writer.Write(NumNonDbaLinks);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The number of bytes read comes from the list's current length, not from the stream;
            // existing elements are overwritten in place without going through the NumPriLinks
            // setter.
            try { for (int idx = 0; idx < NumPriLinks.Count; idx++) NumPriLinks[idx] = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("NumPriLinks");}
            // Assigned through the property, so a changed value raises PropertyChanged.
            try { NumNonDbaLinks = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("NumNonDbaLinks");}
        }
	}
}
