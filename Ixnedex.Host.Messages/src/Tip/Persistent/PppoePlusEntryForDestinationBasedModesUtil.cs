/*
 * Keeps a local copy of one destination-based PPPoE+ entry (DestID and tag bytes), bound to an OLT
 * connection. TryGet sends a Get request keyed by the current DestID and, on success, copies the
 * reply's values into this object. TrySet sends the current values and reads back only DestID.
 * Property setters raise change events. The object also packs itself as a 2-byte DestID, a 1-byte
 * count and then the tag bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class PppoePlusEntryForDestinationBasedModesUtil : PackableNotifyBase, ICloneable,
        IEquatable<PppoePlusEntryForDestinationBasedModesUtil>
    {
        /// <summary>
        /// May be null after the parameterless constructor; it must be set with
        /// ReInitializeOltConnection before Get or Set, since TrySend calls Send on it.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Starts with DestID 0 and an empty tag list; that list's entry bounds then fix the bounds
        /// every later TagValue must match.
        /// </summary>
        public PppoePlusEntryForDestinationBasedModesUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            this.destID = 0x0;
            this.tagValue = new BoundedList<byte>();
        }

        public PppoePlusEntryForDestinationBasedModesUtil()
            : this(null)
        { }

        #region Implementation of Properties and Fields

        private ushort destID;
        public ushort DestID
        {
            get { return this.destID; }
            set
            {
                if (value == DestID)
                    return;

                this.destID = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        /// <summary>
        /// Narrowed to byte, so a list with more than 255 entries would wrap; for example, 300
        /// entries would report 44.
        /// </summary>
        public byte TagValueCount { get { return (byte)TagValue.Count; } }
        
        private BoundedList<byte> tagValue;
        public BoundedList<byte> TagValue
        {
            get { return this.tagValue; }
            set
            {
                // Assigning the same list returns before the null and bounds checks.
                if (value == TagValue)
                    return;

                if (value == null) throw new ArgumentNullException();

                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one, or ArgumentException is thrown.
                if (value.MinimumEntries != this.tagValue.MinimumEntries || value.MaximumEntries != this.tagValue.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.tagValue = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TagValue"));
            }
        }
        #endregion

        /// <summary>
        /// Lets the connection be set or swapped after construction, for example on an object built
        /// with the parameterless constructor.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        #region Get/Set methods

        public void Get()
        {
            GetPppoePlusEntryForDestinationBasedModesRequest.SendResult result = TryGet();
            result.ThrowErrorExceptions();
        }

        /// <summary>
        /// The request is keyed by the current DestID. On success the reply's list object itself
        /// becomes TagValue, through the setter's bounds check, and each property raises
        /// PropertyChanged only if its value changed.
        /// </summary>
        public GetPppoePlusEntryForDestinationBasedModesRequest.SendResult TryGet()
        {

            GetPppoePlusEntryForDestinationBasedModesRequest request = new GetPppoePlusEntryForDestinationBasedModesRequest();

            request.DestID = DestID;
            
            GetPppoePlusEntryForDestinationBasedModesRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                DestID = result.Response.DestID;
                
                TagValue = result.Response.TagValue;
                
            }
            return result;
        }

        public void Set()
        {
            SetPppoePlusEntryForDestinationBasedModesRequest.SendResult result = TrySet();
            result.ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the TagValue list object itself, not a copy. Only DestID is read back from a
        /// successful reply.
        /// </summary>
        public SetPppoePlusEntryForDestinationBasedModesRequest.SendResult TrySet()
        {
            SetPppoePlusEntryForDestinationBasedModesRequest request = new SetPppoePlusEntryForDestinationBasedModesRequest();

                request.DestID = DestID;
                request.TagValue = TagValue;
                
            SetPppoePlusEntryForDestinationBasedModesRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                DestID = result.Response.DestID;
                
		    }
            return result;
        }    

        /// <summary>
        /// The clone shares the same OLT connection object but gets its own copy of the tag list,
        /// which must pass the bounds check against the clone's fresh empty list.
        /// </summary>
        public PppoePlusEntryForDestinationBasedModesUtil Clone()
        {
            PppoePlusEntryForDestinationBasedModesUtil clone = new PppoePlusEntryForDestinationBasedModesUtil(olt);
            
            clone.DestID = DestID;
            
            clone.TagValue = TagValue.Clone();
            
            
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Compares DestID and the list entries through EntriesEqual; the connection takes no part
        /// in equality.
        /// </summary>
        public bool Equals(PppoePlusEntryForDestinationBasedModesUtil other)
        {
            if (other == null)
                return false;
            
            return DestID.Equals(other.DestID) &&       
                    TagValue.EntriesEqual(other.TagValue);
        }

        #region Overrides of PackableNotifyBase

        /// <summary>
        /// Example: DestID 3 with tags {0xAA, 0xBB} writes 03 00 02 AA BB, since BinaryWriter
        /// writes the ushort little-endian.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
            writer.Write(TagValueCount);
            for (int count = 0; count < TagValue.Count; count++)
            {
                writer.Write(TagValue[count]);
            }
        }

        #endregion

        #region Overrides of PackableNotifyBase

        /// <summary>
        /// Each read is wrapped so that a failure names the field it broke on. DestID is already
        /// updated if a later field fails.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { DestID = reader.ReadUInt16(); }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
            //temp variables
            byte tempTagValueCount = 0;
            // The count goes into a local variable because TagValueCount is derived from the list
            // and cannot be set.
            try { tempTagValueCount = reader.ReadByte(); }
            catch (Exception)
            {
                throw new MessageUnpackException("TagValueCount");
            }
            
            try
            {
                // Clears first so entries left from earlier data are not kept; any exception from
                // reading or adding a byte is reported as TagValue.
                TagValue.Clear();
                while (TagValue.Count < tempTagValueCount)
                {
                    byte tempTagValue = reader.ReadByte();
                    TagValue.Add(tempTagValue);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TagValue");
            }

        }

        #endregion
    }
}
