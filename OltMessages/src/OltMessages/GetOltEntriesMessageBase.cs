/*
 * Get message that lists the MAC entries known for one logical link, where the reply may come in
 * several messages. linkToGet must be set before Pack, which writes it as the whole payload.
 * Unpack decodes the first reply and UnpackMore appends each further one. Both throw when the link
 * label echoed in a reply differs from linkToGet.
 */
using System;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;

namespace OltMessages
{
    /// <summary>
    /// A get message that can cause multiple responses be sent back to the host.  Handy for ONUs with lots of entries.
    /// For those messages it is useful to assign this base class for the responses.  It will appropriately grab this
    /// data if after the initial request more data is on its way.
    /// </summary>
    public class GetOltEntriesMessageBase : Message, IGetMessage, ILinkLabel, ICanUnpackMoreThanOnce
    {
        public OltCommunicationLib.LogicalLinkLabel linkToGet;        

        #region IPackable Members

        public override byte[] Pack(UInt16 corrTag)
        {
            this.corrTag = corrTag;
            System.IO.MemoryStream array = new System.IO.MemoryStream();
            Utilities.BigEndianBinaryWriter message = new BigEndianBinaryWriter(array);
            linkToGet.Pack(message);
            
            return base.Pack(corrTag, array.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            System.IO.BinaryReader message;
            base.Unpack(data, out message);
            LogicalLinkLabel link = new LogicalLinkLabel(message);
            // The echoed link is checked against the requested one so that entries for another
            // link are never taken in.
            if (link != linkToGet)
                throw new Exception("Returned link label was not the same as the one we sent");

            ushort numEntries = message.ReadUInt16();

            // Replaces any earlier entries; a count of 0 leaves an empty array.
            entries = new MacAddress[numEntries];
            for (int i = 0; i < entries.Length; i++)
            {
                entries[i] = new MacAddress(message);
            }
        }

        #endregion

        public MacAddress[] entries = new MacAddress[0];        

        public override string MessageData()
        {
            string ret = "Entries for " + linkToGet + "\n";
            foreach (MacAddress x in entries)
            {
                ret = ret + "\t" + x + "\n";
            }
            return ret;
        }

        #region IGetMessage Members

        public void SetToGetMessage()
        {
        }

        #endregion

        #region ILinkLabel Members

        public MacAddress LinkLabel
        {
            get { return linkToGet.linkMac; }
            set { linkToGet = new LogicalLinkLabel(value); }
        }

        #endregion

        #region ICanUnpackMoreThanOnce Members

        public void UnpackMore(byte[] data)
        {
            System.IO.BinaryReader message;
            base.Unpack(data, out message);
            LogicalLinkLabel link = new LogicalLinkLabel(message);
            if (link != linkToGet)
                throw new Exception("Returned link label was not the same as the one we sent");

            ushort numEntries = message.ReadUInt16();

            // Grows the array by the new count and reads the new MACs after the old ones; with 3
            // entries and a count of 2, the old ones keep indices 0 to 2 and the new ones fill 3
            // and 4.
            MacAddress[] combined = new MacAddress[entries.Length + numEntries];
            entries.CopyTo(combined, 0);
            for (int i = entries.Length; i < combined.Length; i++)
            {
                combined[i] = new MacAddress(message);
            }
            entries = combined;
        }

        #endregion
    }
}
