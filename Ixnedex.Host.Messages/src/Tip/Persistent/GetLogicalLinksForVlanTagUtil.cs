/*
 * Holds a network VLAN tag and a bounded list of MAC addresses, and fills them by sending a
 * GetLogicalLinksForVlanTagRequest over an OLT connection. The connection comes from the
 * constructor or from ReInitializeOltConnection, and TryGet uses it without checking it. On
 * success, TryGet copies the response's tag and list into this object, raising change
 * notifications. Pack and Unpack give the object its own wire form: the tag, then a two-byte
 * count, then each MAC address in order.
 */
using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetLogicalLinksForVlanTagUtil : PackableNotifyBase, ICloneable, IEquatable<GetLogicalLinksForVlanTagUtil>
    {
        /// <summary>
        /// Null when built with the parameterless constructor; it stays null until
        /// ReInitializeOltConnection supplies a connection.
        /// </summary>
        OltCommunicationLib.OltCommunication olt;
        VlanTag networkVlan;
        BoundedList<MacAddress> links;

        
        public GetLogicalLinksForVlanTagUtil(OltCommunicationLib.OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.networkVlan = new VlanTag();
            this.links = new BoundedList<MacAddress>();
        }

        public GetLogicalLinksForVlanTagUtil()
            : this(null)
        {

        }

        public VlanTag NetworkVlan
        {
            get
            {
                return networkVlan;
            }
            set
            {
                // An equal value returns early without raising PropertyChanged; a null that
                // differs from the current tag throws.
                if (value == this.NetworkVlan) return;
                if (value == null) throw new ArgumentNullException();
                networkVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
            }
        }

        /// <summary>
        /// The cast keeps only the low 16 bits of the count, which matches the two-byte count field
        /// that Pack writes.
        /// </summary>
        public ushort LinksCount { get { return (ushort)Links.Count; } }

        public BoundedList<MacAddress> Links
        {
            get
            {
                return links;
            }
            set
            {
                if (value == this.Links) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement list must keep the same entry bounds, so a response list built
                // with other bounds makes TryGet throw ArgumentException here.
                if (value.MinimumEntries != links.MinimumEntries ||
                    value.MaximumEntries != links.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                links = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Links"));
            }
        }




        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }



        public void Get()
        {
            // TryGet reports failure in its result; Get turns those errors into exceptions.
            this.TryGet().ThrowErrorExceptions();
        }

        public GetLogicalLinksForVlanTagRequest.SendResult TryGet()
        {


            var request = new GetLogicalLinksForVlanTagRequest();

            request.NetworkVlan = this.NetworkVlan;

            // On failure nothing below runs, so the tag and list keep their previous values.
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                //Success! Update the structure from the response
                this.NetworkVlan = result.Response.NetworkVlan;
                // This assigns the response's own list, not a copy, so the object and the response
                // then share one list.
                this.Links = result.Response.Links;
            }

            return result;
        }


        public GetLogicalLinksForVlanTagUtil Clone()
        {
            var result = new GetLogicalLinksForVlanTagUtil(olt);
            // The tag and list are cloned, but the clone shares the same OLT connection reference.
            result.NetworkVlan = (VlanTag)this.NetworkVlan.Clone();
            result.Links = (BoundedList<MacAddress>)this.Links.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetLogicalLinksForVlanTagUtil other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                // The connection is not compared; two objects are equal when their tags match and
                // their lists hold equal entries.
                return NetworkVlan.Equals(other.NetworkVlan) &&

                (Links.EntriesEqual(other.Links));
            }
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {

            NetworkVlan.Pack(writer);
            writer.Write(LinksCount);
            for (int i=0; i<Links.Count; i++)
            {
                Links[i].Pack(writer);
            }
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                NetworkVlan.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NetworkVlan");
            }

            // Each stage is wrapped separately, so a failure reports which field (NetworkVlan,
            // LinksCount or Links) could not be read.
            UInt16 linksCount = 0;
            try
            {
                linksCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinksCount");
            }

            try
            {
                // The list is cleared before reading, so an exception part way through leaves only
                // the entries read so far, and then a MessageUnpackException("Links") is thrown.
                Links.Clear();
                while (Links.Count < linksCount)
                {
                    var listItem = new MacAddress();
                    listItem.Unpack(reader);
                    Links.Add(listItem);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Links");
            }
            

        }
    }
}
