/*
 * Keeps a local copy of the IGMP CAC bandwidth list and refreshes it from an OLT connection.
 * TryGet sends a new status request over the stored connection and, on success, adopts the
 * response's list through the BwForVlan setter. Get does the same but throws for error results.
 * Cloning shares the connection but copies the list, while equality and packing look only at the
 * list, using the same count-then-values layout as the response.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Utilities;





namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetIgmpCacStatusUtil :
        PackableNotifyBase,
        ICloneable,
        IEquatable<GetIgmpCacStatusUtil>
    {
        private OltCommunication olt;
        private BoundedList<uint> bwForVlan;

        public GetIgmpCacStatusUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            bwForVlan = new BoundedList<uint>();
        }

        /// <summary>
        /// Leaves the connection null; ReInitializeOltConnection must supply one before Get or
        /// TryGet sends anything.
        /// </summary>
        public GetIgmpCacStatusUtil() : this(null)
        {
        }

        public ushort BwForVlanCount
        {
            get
            {
                return unchecked((ushort)BwForVlan.Count);
            }
        }

        public BoundedList<uint> BwForVlan
        {
            get
            {
                return bwForVlan;
            }
            set
            {
                if (value == BwForVlan)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if ( (value.MinimumEntries != bwForVlan.MinimumEntries) ||
                     (value.MaximumEntries != bwForVlan.MaximumEntries) )
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                bwForVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BwForVlan"));
            }
        }

        /// <summary>
        /// Swaps only the stored connection and keeps the cached list.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetIgmpCacStatusRequest.SendResult TryGet()
        {
            GetIgmpCacStatusRequest request = new GetIgmpCacStatusRequest();
            GetIgmpCacStatusRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Takes the response's list instance itself, not a copy; the setter throws
                // ArgumentException if its entry bounds differ from those of the current list.
                BwForVlan = result.Response.BwForVlan;
            }
            return result;
        }


        #region ICloneable and IEquatable

        public GetIgmpCacStatusUtil Clone()
        {
            // The clone reuses the same connection object, so both instances send over it.
            GetIgmpCacStatusUtil theClone = new GetIgmpCacStatusUtil(olt);
            theClone.BwForVlan = BwForVlan.Clone();
            return theClone;
        }


        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(GetIgmpCacStatusUtil other)
        {
            if (other == null)
            {
                return false;
            }


            // The connection is not compared, so two utilities with equal lists are equal whatever
            // OLT they point to.
            return BwForVlan.EntriesEqual(other.BwForVlan);
        }
        #endregion ICloneable and IEquatable

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(BwForVlanCount);
            for (int i = 0; i < BwForVlan.Count; i++)
            {
                writer.Write(BwForVlan[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            ushort tempBwForVlanCount = 0;
            try
            {
                tempBwForVlanCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BwForVlanCount");
            }


            try
            {
                // Clearing first makes Count the number of values read so far. For example, a
                // count of 3 reads three 32-bit values, 12 bytes after the 2-byte count.
                BwForVlan.Clear();
                while (BwForVlan.Count < tempBwForVlanCount)
                {
                    uint temp = (uint)reader.ReadUInt32();
                    BwForVlan.Add(temp);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BwForVlan");
            }
        }
        #endregion IPackable Members
    }
}
