/*
 * Holds the reply to the IGMP CAC status request: a bounded list of 32-bit bandwidth values. On
 * the wire it is a 16-bit count followed by that many 32-bit values. Pack writes that layout from
 * the list, Unpack rebuilds the list from it, and GetByteLength predicts its size. The count is
 * never stored, only derived from the list, so it always matches what Pack writes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Utilities;




namespace Ixnedex.Host.Messages.Version1
{
    public partial class GetIgmpCacStatusResponse :
        PackableNotifyBase,
        IMessageResponse,
        IEquatable<GetIgmpCacStatusResponse>
    {
        private BoundedList<uint> bwForVlan;

        public GetIgmpCacStatusResponse()
        {
            bwForVlan = new BoundedList<uint>();
        }

        public ushort BwForVlanCount
        {
            get
            {
                // The unchecked cast keeps the low 16 bits, so a list of 65,536 entries would
                // report 0.
                return unchecked((ushort)BwForVlan.Count);
            }
        }

        public BoundedList<uint> BwForVlan
        {
            get
            {
                return bwForVlan;
            }
            // Assigning the instance already held returns without raising PropertyChanged. A
            // replacement must have the same entry bounds as the current list, so the bounds set
            // at construction carry over to every later list.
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

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x00BE;
            }
        }

        public bool Equals(GetIgmpCacStatusResponse other)
        {
            if (other == null)
            {
                return false;
            }


            return BwForVlan.EntriesEqual(other.BwForVlan);
        }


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
                // Clearing first makes the loop's Count test equal the number of values read; a
                // failure part way leaves the entries read so far in the list.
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

        public virtual int GetByteLength()
        {
            int returnValue = 0;

            returnValue += sizeof(ushort);
            // For example, three entries give 2 + 4 × 3 = 14 bytes.
            returnValue += (sizeof(uint) * BwForVlan.Count);
            return returnValue;
        }

        public GetIgmpCacStatusResponse Clone()
        {
            GetIgmpCacStatusResponse theClone = new GetIgmpCacStatusResponse();
            // The copy receives a cloned list rather than this response's list instance.
            theClone.BwForVlan = BwForVlan.Clone();
            return theClone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
