using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Access;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Keeps one subscriber unit's queue settings in step with the central terminal: Get overwrites
    /// the local lists from the response, Set sends them and copies back only the MAC. The
    /// connection may be null when built with the default constructor, so it must be supplied
    /// before Get or Set.
    /// </summary>
    public class OnuQueueConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<OnuQueueConfigurationUtil>
    {
        //Internal connection to the olt
        private OltCommunication olt;

        //
        // ID fields
        //

        /// <summary>
        /// The onu's mac.
        /// </summary>
        private MacAddress onuMac;

        //
        // Non-ID fields
        //

        /// <summary>
        /// Up-link and Down-Port configurations.
        /// </summary>
        private BoundedList<OnuQueueConfigGroup> upLinks;
        private BoundedList<OnuQueueConfigGroup> dnPorts;
        private BoundedList<byte> floodingQueueSizes;

        /// <summary>
        /// Create a new util class using the provided connection
        /// </summary>
        public OnuQueueConfigurationUtil(OltCommunication olt)
        {
            // The connection is stored as given, with no null check; a null one is only caught
            // when a request is sent.
            ReInitializeOltConnection(olt);
            onuMac = new MacAddress();
            // The bounds fixed here are the only ones the list setters will accept, so any list
            // assigned later must be built with the same minimum and maximum, for example (-1, 8)
            // for up-links.
            upLinks = new BoundedList<OnuQueueConfigGroup>(-1, 8);
            dnPorts = new BoundedList<OnuQueueConfigGroup>(-1, 4);
            floodingQueueSizes = new BoundedList<byte>(-1, 1);
        }

        /// <summary>
        /// Create a new Onu Queue Configuration util class.
        /// </summary>
        public OnuQueueConfigurationUtil()
            : this(null)
        { }

        /// <summary>
        /// The onu's mac.
        /// </summary>
        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                // The equality test runs before the null check, so assigning the same MAC raises
                // no change event.
                if (value == OnuMac)
                    return;
                if (value == null) throw new ArgumentNullException();
                onuMac = value;

                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Get the Up Links configuration count.
        /// </summary>
        public byte UpLinksCount
        {
            // The count is cast to a byte because it is written as a single count byte; with at
            // most 8 up-links it always fits.
            get { return (byte)UpLinks.Count; }
        }
        /// <summary>
        /// Up-link port configurations.
        /// </summary>
        public BoundedList<OnuQueueConfigGroup> UpLinks
        {
            get { return upLinks; }
            set
            {
                // The reference test returns before the bounds check, so reassigning the same list
                // is a silent no-op.
                if (value == UpLinks) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != upLinks.MinimumEntries || value.MaximumEntries != upLinks.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                upLinks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpLinks"));
            }
        }

        /// <summary>
        /// Get the Down Ports configuration count.
        /// </summary>
        public byte DnPortsCount
        {
            get { return (byte)DnPorts.Count; }
        }
        /// <summary>
        /// Down-port port configurations.
        /// </summary>
        public BoundedList<OnuQueueConfigGroup> DnPorts
        {
            get { return dnPorts; }
            set
            {
                if (value == DnPorts) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != dnPorts.MinimumEntries || value.MaximumEntries != dnPorts.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                dnPorts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DnPorts"));
            }
        }

        /// <summary>
        /// Get the Flooding Queue Sizes configuration count.
        /// </summary>
        public byte FloodingQueueSizesCount
        {
            get { return (byte)FloodingQueueSizes.Count; }
        }
        /// <summary>
        /// FloodingQueueSize[p] is the flooding queue size on priority level p.
        /// Priority level p equals to Profile[p].FecMode.
        /// It must be 0 for priority level 0 and equal to AllocBlocks, 
        /// 3*AllocBlocks, 0, ... for levels 1, 2, 3 up to 7. 
        /// If it is unchanged the AllocBlocks is used for levels  1 to 7 
        /// and 0 for level 0. It is measured in bytes. Size can be changed 
        /// to any value between 2 minutes and 16 minutes of delay  
        /// at line rate. Default is up to 16 minutes
        /// </summary>
        public BoundedList<byte> FloodingQueueSizes
        {
            get { return floodingQueueSizes; }
            set
            {
                // The flooding list is bounded at one entry, so at most one size byte travels on
                // the wire.
                if (value == FloodingQueueSizes) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != floodingQueueSizes.MinimumEntries || value.MaximumEntries != floodingQueueSizes.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                floodingQueueSizes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FloodingQueueSizes"));
            }
        }

        /// <summary>
        /// This is used to update the connection that this object uses
        /// </summary>
        /// <param name="olt">The new connection</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Update the data of this class to be the current value of the object on the olt.
        /// </summary>
        /// <exception cref="System.IO.IOException">There was a communication failure with the olt.</exception>
        /// <exception cref="PonLib.MessageResponseException">The response indicated an error condition.</exception>
        /// <exception cref="FieldMismatchException">One or more of the ID fields of the response did not match the request.</exception>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Try to update the data of this class to be the current value of the object on the olt.
        /// </summary>
        /// <exception cref="FieldMismatchException">One or more of the ID fields of the response did not match the request.</exception>
        public GetOnuQueueConfigurationRequest.SendResult TryGet()
        {
            var req = new GetOnuQueueConfigurationRequest();
            req.OnuMac = OnuMac;

            // A response whose MAC differs from the request is expected to surface as
            // FieldMismatchException; local fields change only on success, so a failed or erroring
            // Get leaves the previous values in place.
            GetOnuQueueConfigurationRequest.SendResult result = req.TrySend(olt);
            if (result.IsSuccess)
            {
                OnuMac = result.Response.OnuMac;
                // The response's lists are assigned by reference and must carry the same bounds as
                // the current lists, or the setter throws after the MAC has already been updated.
                UpLinks = result.Response.UpLinks;
                DnPorts = result.Response.DnPorts;
                FloodingQueueSizes = result.Response.FloodingQueueSizes;
            }
            return result;
        }

        /// <summary>
        /// Send this object's data to the olt.
        /// </summary>
        /// <exception cref="System.IO.IOException">There was a communication failure with the olt.</exception>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Attempt to send the contents of this object to the olt.
        /// </summary>
        /// <exception cref="FieldMismatchException">One or more of the ID fields of the response did not match the request.</exception>
        public SetOnuQueueConfigurationRequest.SendResult TrySet()
        {
            var req = new SetOnuQueueConfigurationRequest();
            req.OnuMac = OnuMac;
            // The request holds references to the same lists, so editing them before the send
            // completes changes what is sent.
            req.UpLinks = UpLinks;
            req.DnPorts = DnPorts;
            req.FloodingQueueSizes = FloodingQueueSizes;

            SetOnuQueueConfigurationRequest.SendResult result = req.TrySend(olt);
            if (result.IsSuccess)
            {
                OnuMac = result.Response.OnuMac;
            }
            return result;
        }

        #region PackableBase interface
        /// <summary>
        /// Create a new object that has the same values as this object.
        /// </summary>
        public OnuQueueConfigurationUtil Clone()
        {
            // The copy shares the same connection but gets its own MAC and lists, so changes to
            // the copy do not touch this object's data.
            var other = new OnuQueueConfigurationUtil(olt);
            other.OnuMac = OnuMac.Clone();
            other.UpLinks = UpLinks.Clone();
            other.DnPorts = DnPorts.Clone();
            other.FloodingQueueSizes = FloodingQueueSizes.Clone();
            return other;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(OnuQueueConfigurationUtil other)
        {
            if (other == null) return false;
            // Only the MAC and list entries are compared; the connection is ignored, so copies on
            // different connections compare equal.
            return OnuMac.Equals(other.OnuMac)
                && this.UpLinks.EntriesEqual(other.UpLinks)
                && this.DnPorts.EntriesEqual(other.DnPorts)
                && this.FloodingQueueSizes.EntriesEqual(other.FloodingQueueSizes);
        }


        /// <summary>
        /// Writes the contents of this object to a binary encoded stream.
        /// </summary>
        /// <param name="writer">The stream to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout: MAC, then a count byte followed by that many items for up-links,
            // down-ports and flooding sizes in turn. Two up-links, no down-ports and one flooding
            // size gives count bytes 2, 0 and 1.
            OnuMac.Pack(writer);
            writer.Write((byte)UpLinksCount);
            for (int i = 0; i < this.UpLinks.Count; i++)
            {
                this.UpLinks[i].Pack(writer);
            }
            writer.Write((byte)DnPortsCount);
            for (int i = 0; i < this.DnPorts.Count; i++)
            {
                this.DnPorts[i].Pack(writer);
            }
            writer.Write((byte)FloodingQueueSizesCount);
            for (int i = 0; i < this.FloodingQueueSizes.Count; i++)
            {
                writer.Write((byte)this.FloodingQueueSizes[i]);
            }

        }/// <summary>
        /// Reads data from a binary stream and places the data in 
        /// the properties of this class.
        /// </summary>
        /// <param name="reader">The stream to read from.</param>
        /// <exception cref="MessageUnpackException">The data in the stream was malformed in some way.</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is wrapped so a failure names the field that broke; the stream position
            // is not restored, so a partial read leaves the object half updated.
            try
            {
                OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }


            byte upLinksCount = 0;
            try
            {
                upLinksCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpLinksCount");
            }

            try
            {
                // The list is cleared before reading, so a read failure leaves it holding only the
                // items read so far.
                UpLinks.Clear();
                // A count byte above the list's maximum (for example 9 up-links) is passed
                // straight to Add; what happens then depends on the list's own bound handling.
                while (UpLinks.Count < upLinksCount)
                {
                    OnuQueueConfigGroup item = new OnuQueueConfigGroup();
                    item.Unpack(reader);
                    UpLinks.Add(item);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("UpLinks", e.FailurePath);
            }


            byte dnPortsCount = 0;
            try
            {
                dnPortsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DnPortsCount");
            }

            try
            {
                DnPorts.Clear();
                while (DnPorts.Count < dnPortsCount)
                {
                    OnuQueueConfigGroup item = new OnuQueueConfigGroup();
                    item.Unpack(reader);
                    DnPorts.Add(item);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("DnPorts", e.FailurePath);
            }


            byte floodingQueueSizesCount = 0;
            try
            {
                floodingQueueSizesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FloodingQueueSizesCount");
            }

            try
            {
                // A count of zero leaves the list empty.
                FloodingQueueSizes.Clear();
                while (FloodingQueueSizes.Count < floodingQueueSizesCount)
                {
                    byte item = reader.ReadByte();
                    FloodingQueueSizes.Add(item);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FloodingQueueSizes");
            }

        }
        #endregion

    }
}
