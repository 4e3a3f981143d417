/*
 * Response to message 118 holding the MAC address of every link the OLT reports. The body is just
 * the addresses back to back with no count. Pack writes each one in order, and Unpack reads
 * addresses until the stream ends, so the list must make up the whole body. GetByteLength counts
 * six bytes per address, and Clone copies the list through the list's own Clone.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
#pragma warning disable 109


namespace Ixnedex.Host.Messages.Version1
{
    public class GetListOfAllKnownLinksResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetListOfAllKnownLinksResponse>
    {
        /// <summary>
        /// Created in the constructor; its entry bounds are kept by every later replacement through
        /// the setter.
        /// </summary>
        private BoundedList<MacAddress> linkMacs;

        public GetListOfAllKnownLinksResponse():base()
        {
            this.linkMacs = new BoundedList<MacAddress>();
        }


        public BoundedList<MacAddress> LinkMacs
        {
            get
            {
                return this.linkMacs;
            }
            set
            {
                // Assigning the same list object is a no-op with no change event. A null list, or
                // one whose minimum or maximum entries differ from the current list, is rejected.
                if (value == this.LinkMacs) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != this.linkMacs.MinimumEntries || value.MaximumEntries != this.linkMacs.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.linkMacs = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
            }
        }

        ushort IMessagePart.MessageID { get { return 118; } }

        public bool Equals(GetListOfAllKnownLinksResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Compares through EntriesEqual on the two lists, not by list reference.
            if (!this.LinkMacs.EntriesEqual(other.LinkMacs)) return false;


            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
          GetListOfAllKnownLinksResponse outer = this;
          for (int ctr1 = 0; ctr1 < outer.LinkMacs.Count; ctr1++)
          {
            outer.LinkMacs[ctr1].Pack(writer);
          }
        }

        public override void Unpack(BinaryReader reader)
        {
          GetListOfAllKnownLinksResponse outer = this;
          // Any exception raised inside is replaced by a MessageUnpackException naming LinkMacs.
          try
          {
            // Cleared first so that a repeated Unpack does not append. If a read fails, the
            // addresses read before it stay in the list.
            outer.LinkMacs.Clear();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
              MacAddress item1 = new MacAddress();
              item1.Unpack(reader);
              outer.LinkMacs.Add(item1);
            }
          }
          catch (System.Exception) { throw new MessageUnpackException("LinkMacs"); }
        }


        public virtual Int32 GetByteLength()
        {
            Int32 ByteLength = 0;
            
              // Example: 3 links give 3 × 6 = 18 bytes.
              ByteLength += 6 * this.LinkMacs.Count;
              
            return ByteLength;
        }



        public GetListOfAllKnownLinksResponse Clone()
        {
            GetListOfAllKnownLinksResponse clone = new GetListOfAllKnownLinksResponse();

            clone.LinkMacs = this.LinkMacs.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
