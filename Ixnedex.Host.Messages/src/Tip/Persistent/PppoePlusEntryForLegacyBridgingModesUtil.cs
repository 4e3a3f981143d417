/*
 * Keeps a local copy of the PPPoE+ entry for one OLT link and synchronises it with an OLT through
 * the legacy-bridging-mode get and set messages. TryGet asks for the current OltLink and, on
 * success, adopts the reply's OltLink and TagValue. TrySet sends both fields and refreshes only
 * OltLink. Pack writes the MAC address, a one-byte count and the tag bytes, and Unpack reads the
 * same layout back into the existing objects.
 */
using System;
using MessageFramework = Ixnedex.Host.MessageFramework;
using Structures = Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    [Serializable]
    public class PppoePlusEntryForLegacyBridgingModesUtil : MessageFramework.PackableNotifyBase, ICloneable, IEquatable<PppoePlusEntryForLegacyBridgingModesUtil>
    {
        /// <summary>
        /// The connection is used by TryGet and TrySet. It is left out of Equals and Pack, and
        /// Clone hands the same reference on.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        private MacAddress oltLink;
        private MessageFramework.BoundedList<Byte> tagValue;

        public PppoePlusEntryForLegacyBridgingModesUtil(OltCommunicationLib.OltCommunication olt)
            : this()
        {
            ReInitializeOltConnection(olt);
        }
        public PppoePlusEntryForLegacyBridgingModesUtil()
            : base()
        {
            this.oltLink = new MacAddress(); 
            // This list's bounds become fixed, because the TagValue setter accepts only lists with
            // the same MinimumEntries and MaximumEntries.
            this.tagValue = new MessageFramework.BoundedList<Byte>();
        }

        public MacAddress OltLink
        {
            get { return oltLink; }
            set
            {
                if(value == OltLink) { return; }
                if(value == null) { throw new ArgumentNullException(); }
                oltLink = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OltLink"));
            }
        }

        /// <summary>
        /// Derived from the list rather than stored. In the default unchecked context the cast
        /// keeps only the low eight bits, so a list of 300 entries would report 44.
        /// </summary>
        public Byte TagValueCount
        {
            get { return (Byte)TagValue.Count; }
        }

        public MessageFramework.BoundedList<Byte> TagValue
        {
            get { return tagValue; }
            set
            {
                if((object)value == (object)TagValue) { return; }
                if((object)value == null) { throw new ArgumentNullException(); }
                // A list with other bounds throws ArgumentException, so TryGet also throws here if
                // the reply's list was built with different bounds.
                if(value.MinimumEntries != tagValue.MinimumEntries || value.MaximumEntries != tagValue.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                tagValue = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TagValue"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        { this.olt = olt; }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Error results are returned without throwing. OltLink and TagValue are replaced only when
        /// IsSuccess is true, and the reply's list goes through the bounds-checked setter.
        /// </summary>
        public GetPppoePlusEntryForLegacyBridgingModesRequest.SendResult TryGet()
        {
            GetPppoePlusEntryForLegacyBridgingModesRequest request = new GetPppoePlusEntryForLegacyBridgingModesRequest();
            request.OltLink = OltLink;
            GetPppoePlusEntryForLegacyBridgingModesRequest.SendResult result = request.TrySend(olt);
            if(result.IsSuccess)
            {
                this.OltLink = result.Response.OltLink;
                this.TagValue = result.Response.TagValue;
            }
            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// TagValue is sent as is and not read back. After success only OltLink is refreshed from
        /// the reply.
        /// </summary>
        public SetPppoePlusEntryForLegacyBridgingModesRequest.SendResult TrySet()
        {
            SetPppoePlusEntryForLegacyBridgingModesRequest request = new SetPppoePlusEntryForLegacyBridgingModesRequest();
            request.OltLink = OltLink;
            request.TagValue = TagValue;
            SetPppoePlusEntryForLegacyBridgingModesRequest.SendResult result = request.TrySend(olt);
            if(result.IsSuccess)
            {
                this.OltLink = result.Response.OltLink;
            }
            return result;
        }

        public PppoePlusEntryForLegacyBridgingModesUtil Clone()
        {
            PppoePlusEntryForLegacyBridgingModesUtil clone = new PppoePlusEntryForLegacyBridgingModesUtil(olt);
            clone.OltLink = OltLink.Clone();
            clone.TagValue = TagValue.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Compares list contents with EntriesEqual rather than list identity, and ignores the
        /// connection.
        /// </summary>
        public bool Equals(PppoePlusEntryForLegacyBridgingModesUtil other)
        {
            if(other == null) { return false; }
            return OltLink.Equals(other.OltLink)
                && TagValue.EntriesEqual(other.TagValue)
                ;
        }

        /// <summary>
        /// The layout is OltLink, one count byte, then that many bytes. For example, the three
        /// entries 0x0A, 0x0B and 0x0C are written as 03 0A 0B 0C after the address.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.OltLink.Pack(writer);
            writer.Write(((byte)this.TagValue.Count));
            for(Int32 index1 = 0; index1 < this.TagValue.Count; index1++)
            {
                writer.Write(this.TagValue[index1]);
            }
        }
        /// <summary>
        /// Reads into the existing OltLink and TagValue objects, so the TagValue setter and its
        /// change event are bypassed. Any exception in a step becomes a MessageUnpackException that
        /// names only that field.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                 OltLink.Unpack(reader);
            }
            catch(Exception ex)
            {
                throw new MessageFramework.MessageUnpackException("OltLink");
            }
            Byte localTagValueCount = 0;
            try
            {
                localTagValueCount = reader.ReadByte();
            }
            catch(Exception ex)
            {
                throw new MessageFramework.MessageUnpackException("TagValueCount");
            }
            try
            {
                // The list is cleared first so no earlier entries are kept. A count of zero leaves
                // it empty.
                this.TagValue.Clear();
                while(TagValue.Count < localTagValueCount)
                {
                    Byte item1 = reader.ReadByte();
                     TagValue.Add(item1);
                }
            }
            catch(Exception ex)
            {
                throw new MessageFramework.MessageUnpackException("TagValue");
            }
        }
    }
}
