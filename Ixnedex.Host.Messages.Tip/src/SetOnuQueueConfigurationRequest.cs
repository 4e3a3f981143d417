/*
 * Holds the Set ONU queue configuration message 0x0058: the target ONU's MAC, two bounded lists of
 * queue configuration groups and a bounded list of flooding queue sizes. Pack and Unpack write and
 * read the same layout, with the MAC first and then each list as a count byte followed by its
 * entries, and GetByteLength must agree with that layout. Send passes the request and a new
 * SetOnuQueueConfigurationResponse to an OltCommunication and wraps the outcome in SendResult,
 * which on success requires the response to echo the request's MAC. Clone and ToGetResponse copy
 * every field into a new Set request or a Get response.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOnuQueueConfigurationRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetOnuQueueConfigurationRequest>
    {
        /// <summary>
        /// The constructor sets all four fields, and the setters refuse null afterward; the list
        /// setters also refuse a list with different bounds.
        /// </summary>
        private MacAddress onuMac;
        private BoundedList<Structures.OnuQueueConfigGroup> upLinks;
        private BoundedList<Structures.OnuQueueConfigGroup> dnPorts;
        private BoundedList<byte> floodingQueueSizes;

        #region Constructors

        /// <summary>
        /// Creates empty lists with the bounds (-1, 8), (-1, 4) and (-1, 1). These bounds stay
        /// fixed for the life of the object, because every list setter compares new lists against
        /// them.
        /// </summary>
        public SetOnuQueueConfigurationRequest()
        {
            onuMac=new MacAddress();
            upLinks=new BoundedList<Structures.OnuQueueConfigGroup>(-1, 8);
            dnPorts=new BoundedList<Structures.OnuQueueConfigGroup>(-1, 4);
            floodingQueueSizes=new BoundedList<byte>(-1, 1);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the bounded lists exist, then appends the
        /// given entries to those lists instead of adopting the caller's collections.
        /// </summary>
        public SetOnuQueueConfigurationRequest(MacAddress onuMac, IEnumerable<Structures.OnuQueueConfigGroup> upLinks, IEnumerable<Structures.OnuQueueConfigGroup> dnPorts, IEnumerable<byte> floodingQueueSizes)
            : this()
        {
            OnuMac = onuMac;
            UpLinks.AddRange(upLinks);
            DnPorts.AddRange(dnPorts);
            FloodingQueueSizes.AddRange(floodingQueueSizes);
        }

        #endregion // Constructors

        #region Fields

        public MacAddress OnuMac
        {
            get {return onuMac;}
            set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    onuMac = value;
                }
        }

        public byte UpLinksCount
        {
            // The cast keeps only the low 8 bits of Count, which matches the single count byte
            // that Pack writes.
            get {return (byte) UpLinks.Count;}
        }

        public BoundedList<Structures.OnuQueueConfigGroup> UpLinks
        {
            get {return upLinks;}
            set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    // Bounds are compared with the current list, so a replacement cannot change
                    // what the message allows. For example, a list built as (-1, 4) is rejected
                    // here because UpLinks uses (-1, 8).
                    if (value.MinimumEntries != upLinks.MinimumEntries || value.MaximumEntries != upLinks.MaximumEntries)
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }
                    upLinks = value;
                }
        }

        public byte DnPortsCount
        {
            get {return (byte) DnPorts.Count;}
        }

        public BoundedList<Structures.OnuQueueConfigGroup> DnPorts
        {
            get {return dnPorts;}
            set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    if (value.MinimumEntries != dnPorts.MinimumEntries || value.MaximumEntries != dnPorts.MaximumEntries)
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }
                    dnPorts = value;
                }
        }

        public byte FloodingQueueSizesCount
        {
            get {return (byte) FloodingQueueSizes.Count;}
        }

        public BoundedList<byte> FloodingQueueSizes
        {
            get {return floodingQueueSizes;}
            set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    if (value.MinimumEntries != floodingQueueSizes.MinimumEntries || value.MaximumEntries != floodingQueueSizes.MaximumEntries)
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }
                    floodingQueueSizes = value;
                }
        }

        #endregion // Fields

        #region IMessagePart implementation

        ushort IMessagePart.MessageID
        {
            // This differs from the Get message's 0x0057 in GetOnuQueueConfigurationDescriptor.
            get { return 0x0058; }
        }

        #endregion // IMessagePart implementation

        #region Send Methods

        /// <summary>
        /// Each overload sends this request with a new SetOnuQueueConfigurationResponse as the
        /// reply object; the overloads differ only in the timeout argument.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuQueueConfigurationResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuQueueConfigurationResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuQueueConfigurationResponse(), timeoutMs));
        }

        #endregion // Send Method

        #region Equality

        public bool Equals(SetOnuQueueConfigurationRequest other)
        {
            if (other == null) {return false;}
            // Compares the MAC, then each list entry by entry through EntriesEqual; a null other
            // counts as unequal.
            return OnuMac.Equals(other.OnuMac) && UpLinks.EntriesEqual(other.UpLinks) && DnPorts.EntriesEqual(other.DnPorts) && FloodingQueueSizes.EntriesEqual(other.FloodingQueueSizes);
        }
        #endregion // Equality

        #region Serialization

        /// <summary>
        /// The layout is the MAC, then the UpLinks count byte and groups, the DnPorts count byte
        /// and groups, and the FloodingQueueSizes count byte with one byte per size. Unpack and
        /// GetByteLength depend on this exact order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
            writer.Write(UpLinksCount);
            for (int upLinksIndex = 0; upLinksIndex < UpLinks.Count; upLinksIndex++)
            {
                UpLinks[upLinksIndex].Pack(writer);
            }
            writer.Write(DnPortsCount);
            for (int dnPortsIndex = 0; dnPortsIndex < DnPorts.Count; dnPortsIndex++)
            {
                DnPorts[dnPortsIndex].Pack(writer);
            }
            writer.Write(FloodingQueueSizesCount);
            for (int floodingqueuesizesIndex = 0; floodingqueuesizesIndex < FloodingQueueSizes.Count; floodingqueuesizesIndex++)
            {
                writer.Write(FloodingQueueSizes[floodingqueuesizesIndex]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            // The MAC is unpacked into the existing MacAddress object instead of a new one.
            OnuMac.Unpack(reader);
            byte upLinksUpLinksPartCount = reader.ReadByte();
            // Each list is cleared first, so unpacking into a used object replaces its entries
            // instead of adding to them. The loop then reads exactly as many entries as the count
            // byte says.
            UpLinks.Clear();
            while(UpLinks.Count<upLinksUpLinksPartCount)
            {
                Structures.OnuQueueConfigGroup upLinksNewPart = new Structures.OnuQueueConfigGroup();
                upLinksNewPart.Unpack(reader);
                UpLinks.Add(upLinksNewPart);
            }
            byte dnPortsDnPortsPartCount = reader.ReadByte();
            DnPorts.Clear();
            while(DnPorts.Count<dnPortsDnPortsPartCount)
            {
                Structures.OnuQueueConfigGroup dnPortsNewPart = new Structures.OnuQueueConfigGroup();
                dnPortsNewPart.Unpack(reader);
                DnPorts.Add(dnPortsNewPart);
            }
            byte floodingQueueSizesFloodingQueueSizesPartCount = reader.ReadByte();
            FloodingQueueSizes.Clear();
            while(FloodingQueueSizes.Count<floodingQueueSizesFloodingQueueSizesPartCount)
            {
                byte floodingQueueSizesNewPart = reader.ReadByte();
                FloodingQueueSizes.Add(floodingQueueSizesNewPart);
            }
        }

        public int GetByteLength()
        {
            int retVal = 0;
            // Counts 6 bytes for the MAC, then one count byte per list. For example, with no
            // groups and one flooding size the total is 6 + 1 + 1 + 1 + 1 = 10.
            retVal += 6;
            retVal += 1;
            for (int upLinksIndex = 0; upLinksIndex < UpLinks.Count; upLinksIndex++)
            {
                retVal += UpLinks[upLinksIndex].GetByteLength();
            }
            retVal += 1;
            for (int dnPortsIndex = 0; dnPortsIndex < DnPorts.Count; dnPortsIndex++)
            {
                retVal += DnPorts[dnPortsIndex].GetByteLength();
            }
            retVal += 1;
            // Each flooding size takes one byte, so their total equals the entry count.
            retVal += FloodingQueueSizes.Count;
            return retVal;
        }
        #endregion // Serialization

        #region Clonability

        public SetOnuQueueConfigurationRequest Clone()
        {
            // The copies go through the property setters, so each cloned list must keep the bounds
            // of the new object's lists or the setter throws.
            SetOnuQueueConfigurationRequest retVal = new SetOnuQueueConfigurationRequest();
            retVal.OnuMac=OnuMac.Clone();
            retVal.UpLinks = UpLinks.Clone();
            retVal.DnPorts = DnPorts.Clone();
            retVal.FloodingQueueSizes = FloodingQueueSizes.Clone();
            return retVal;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion // Clonability

        #region Response Method

        /// <summary>
        /// Builds a Get response with a copy of this request's MAC and lists, the opposite
        /// direction to the descriptor's response converter.
        /// </summary>
        public GetOnuQueueConfigurationResponse ToGetResponse()
        {
            GetOnuQueueConfigurationResponse retVal = new GetOnuQueueConfigurationResponse();
            retVal.OnuMac=OnuMac.Clone();
            retVal.UpLinks = UpLinks.Clone();
            retVal.DnPorts = DnPorts.Clone();
            retVal.FloodingQueueSizes = FloodingQueueSizes.Clone();
            return retVal;
        }

        #endregion // Response Method

        #region Send Result

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            #region Constructors

            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange is checked. If the OnuMac ID field comes back
                // changed, the constructor throws IDFieldMismatchException, so Send throws instead
                // of returning a result.
                if(IsSuccess && !Request.OnuMac.Equals (Response.OnuMac))
                {
                    throw new IDFieldMismatchException("ID field mismatch! OnuMac value was " + (Request.OnuMac) + ", is now " + Response.OnuMac);
                }
            }

            #endregion // Constructors

            #region Data

            /// <summary>
            /// Hides the base property with a typed request; the cast holds because Send always
            /// passes this request.
            /// </summary>
            public new SetOnuQueueConfigurationRequest Request
            {
                get { return ((SetOnuQueueConfigurationRequest) base.Request); }
            }

            public new SetOnuQueueConfigurationResponse Response
            {
                get { return ((SetOnuQueueConfigurationResponse) base.Response); }
            }
            #endregion // Data
        }
        #endregion // Send Result
    }
}
