/*
 * Holds a list of destination IDs and deletes them on the OLT by copying the list into a
 * DeleteDestinationsRequest and sending it. The OLT connection is set at construction or later
 * through ReInitializeOltConnection, and TryDelete and Delete use whichever connection was set
 * last. The parameterless constructor leaves it null. The list can also be packed and unpacked as
 * raw UInt16 values.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DeleteDestinationsUtil :
        PackableNotifyBase,
        ICloneable,
        IEquatable<DeleteDestinationsUtil>
    {
        OltCommunication olt;
        private BoundedList<UInt16> dests;

        public DeleteDestinationsUtil(OltCommunication olt)
        {
        	ReInitializeOltConnection(olt);
            dests = new BoundedList<UInt16>();
        }

        public DeleteDestinationsUtil()
            : this(null)
        {
        }

        public BoundedList<UInt16> Dests
        {
            get { return dests; }
            set
            {
                if (value == Dests) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != dests.MinimumEntries || value.MaximumEntries != dests.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                dests = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dests"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
        	this.olt = olt;
        }

        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        public DeleteDestinationsRequest.SendResult TryDelete()
        {
            var r = new DeleteDestinationsRequest();

            // The request receives this object's list itself, not a clone. Its setter accepts it
            // only if the bounds match the request's default list.
            r.Dests = this.Dests;

            var result = r.TrySend(olt);


            return result;

        }


        public DeleteDestinationsUtil Clone()
        {
            var newObj = new DeleteDestinationsUtil(olt);

            newObj.Dests = this.Dests.Clone();


            return newObj;

        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(DeleteDestinationsUtil other)
        {
            if (other == null)
            {
                return false;
            }

            return this.Dests.EntriesEqual(other.Dests);
        }

        public override void Pack(BinaryWriter writer)
        {
            // No count is written: three destinations 1, 2 and 3 become six bytes, and Unpack
            // relies on the stream end to find the last entry.
            for (int i = 0; i < this.Dests.Count; i++) writer.Write(this.Dests[i]);

        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {

                this.Dests.Clear();
                // Reads pairs of bytes from the current position to the stream end. A five-byte
                // body yields two entries and then a failed read, leaving Dests holding those two
                // when MessageUnpackException is thrown.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var collection_item_temp = reader.ReadUInt16();
                    this.Dests.Add(collection_item_temp);
                }


            }
            catch (Exception)
            {
                throw new MessageUnpackException("Dests");
            }

        }

    }
}
