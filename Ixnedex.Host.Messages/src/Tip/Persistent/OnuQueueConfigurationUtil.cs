using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Convenience class for sending Get Onu Queue Configuration/Set Onu Queue Configuration.
    /// </summary>
    public class OnuQueueConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<OnuQueueConfigurationUtil>
    {
        /// <summary>
        /// Null is accepted here; the connection is only used when TryGet or TrySet sends, so an
        /// instance built without one can still be packed, cloned and compared.
        /// </summary>
        private OltCommunication olt;
        private MacAddress onuMac;
        private BoundedList<OnuQueueConfigGroup> upLinks;
        private BoundedList<OnuQueueConfigGroup> dnPorts;
        private BoundedList<byte> floodingQueueSizes;

        /// <summary>
        /// Creates a new instance using the given connection.
        /// </summary>
        public OnuQueueConfigurationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            onuMac = new MacAddress();
            // The bounds are fixed at construction: UpLinks holds at most 8 groups, DnPorts at
            // most 4 and FloodingQueueSizes at most 1. The collection setters reject any list
            // whose bounds differ from these.
            upLinks = new BoundedList<OnuQueueConfigGroup>(-1, 8);
            dnPorts = new BoundedList<OnuQueueConfigGroup>(-1, 4);
            floodingQueueSizes = new BoundedList<byte>(-1, 1);
        }

        /// <summary>
        /// Creates a new instance without using a connection.
        /// </summary>
        public OnuQueueConfigurationUtil()
            : this(null)
        {
        }

        #region Public properties
        /// <summary>
        /// Gets/sets the ONU mac address.
        /// See {@link com.ixnedex.ngpon.enums.Tip.GetOltOnuQueueConfigurationCommand} for usage information.
        /// </summary>
        public Utilities.MacAddress OnuMac
        {
            get
            {
                return this.onuMac;
            }

            set
            {
                if (value == OnuMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }


                this.onuMac = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Gets the number of entries in the UpLinks collection.
        /// </summary>
        public byte UpLinksCount
        {
            get
            {
                return (byte)UpLinks.Count;
            }
        }

        /// <summary>
        /// Gets/sets the UpLinks collection.
        /// See {@link com.ixnedex.ngpon.enums.Tip.GetOltOnuQueueConfigurationCommand} for usage information.
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<OnuQueueConfigGroup> UpLinks
        {
            get
            {
                return this.upLinks;
            }

            set
            {
                if ((object)value == UpLinks)
                {
                    return;
                }

                if ((object)value == null)
                {
                    throw new System.ArgumentNullException();
                }

                if (value.MinimumEntries != this.upLinks.MinimumEntries || value.MaximumEntries != this.upLinks.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.upLinks = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("UpLinks"));
            }
        }

        /// <summary>
        /// Gets the number of entries in the DnPorts collection.
        /// </summary>
        public byte DnPortsCount
        {
            get
            {
                return (byte)DnPorts.Count;
            }
        }

        /// <summary>
        /// Gets/sets the DnPorts collection.
        /// See {@link com.ixnedex.ngpon.enums.Tip.GetOltOnuQueueConfigurationCommand} for usage information.
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<OnuQueueConfigGroup> DnPorts
        {
            get
            {
                return this.dnPorts;
            }

            set
            {
                if ((object)value == DnPorts)
                {
                    return;
                }

                if ((object)value == null)
                {
                    throw new System.ArgumentNullException();
                }

                if (value.MinimumEntries != this.dnPorts.MinimumEntries || value.MaximumEntries != this.dnPorts.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.dnPorts = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("DnPorts"));
            }
        }

        /// <summary>
        /// Gets the number of entries in the FloodingQueueSizes collection.
        /// </summary>
        public byte FloodingQueueSizesCount
        {
            get
            {
                return (byte)FloodingQueueSizes.Count;
            }
        }

        /// <summary>
        /// Gets/sets the FloodingQueueSizes collection.
        /// See {@link com.ixnedex.ngpon.enums.Tip.GetOltOnuQueueConfigurationCommand} for usage information.
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<byte> FloodingQueueSizes
        {
            get
            {
                return this.floodingQueueSizes;
            }

            set
            {
                if ((object)value == FloodingQueueSizes)
                {
                    return;
                }

                if ((object)value == null)
                {
                    throw new System.ArgumentNullException();
                }

                if (value.MinimumEntries != this.floodingQueueSizes.MinimumEntries || value.MaximumEntries != this.floodingQueueSizes.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.floodingQueueSizes = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("FloodingQueueSizes"));
            }
        }
        #endregion

        /// <summary>
        /// Changes the OltCommunication instance used to send messages.
        /// </summary>
        /// <param name="olt">The new OltCommunication instance to use.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        /// <summary>
        /// Sends a Get Onu Queue Configuration request.
        /// </summary>
        /// <exception cref="OltResponseErrorException">Thrown if the OLT attached to this instance reports error. Call TryGet to send without throwing.</exception>
        /// <exception cref="MessageTimeoutException">Thrown if then time allotted (based on the connection's send timeout configuration) elapsed without a response received. Call TryGet to send without throwing.</exception>
        public void Get()
        {
            // Sends once and turns a timeout or an OLT error code into an exception. Local fields
            // are left untouched when it throws, because TryGet copies only on success.
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Sends a Get Onu Queue Configuration request.
        /// </summary>
        public GetOnuQueueConfigurationRequest.SendResult TryGet()
        {
            GetOnuQueueConfigurationRequest request = new GetOnuQueueConfigurationRequest();

            GetOnuQueueConfigurationRequest.SendResult result;


            // Only the MAC goes into the request; the collections held here are replaced by the
            // response, not sent.
            request.OnuMac = this.OnuMac;

            result = request.TrySend(this.olt);


            // On failure the previous configuration stays in place, so a failed Get never leaves
            // the instance half-updated.
            if (result.IsSuccess)
            {
                this.OnuMac = result.Response.OnuMac;

                // The response's own lists are adopted by reference, not copied. The setter
                // accepts them only if their bounds match the ones set in the constructor.
                this.UpLinks = result.Response.UpLinks;

                this.DnPorts = result.Response.DnPorts;

                this.FloodingQueueSizes = result.Response.FloodingQueueSizes;

            }

            return result;
        }
        /// <summary>
        /// Sends a Set Onu Queue Configuration request.
        /// </summary>
        /// <exception cref="OltResponseErrorException">Thrown if the OLT attached to this instance reports error. Call TrySet to send without throwing.</exception>
        /// <exception cref="MessageTimeoutException">Thrown if then time allotted (based on the connection's send timeout configuration) elapsed without a response received. Call TrySet to send without throwing.</exception>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Sends a Set Onu Queue Configuration request.
        /// </summary>
        public SetOnuQueueConfigurationRequest.SendResult TrySet()
        {
            SetOnuQueueConfigurationRequest request = new SetOnuQueueConfigurationRequest();

            SetOnuQueueConfigurationRequest.SendResult result;



            request.OnuMac = this.OnuMac;

            // These are the same list objects this instance holds, not copies, so changing them
            // before the send completes changes what is packed.
            request.UpLinks = this.UpLinks;

            request.DnPorts = this.DnPorts;

            request.FloodingQueueSizes = this.FloodingQueueSizes;


            result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // Only the MAC is taken back from a Set response. The queue collections keep the
                // values that were sent.
                this.OnuMac = result.Response.OnuMac;

            }

            return result;
        }

        /// <summary>
        /// Makes a copy of this instance.
        /// </summary>
        /// <returns>The copy.</returns>
        public OnuQueueConfigurationUtil Clone()
        {
            // The connection is shared with the clone, but the MAC and the three lists are cloned
            // so that editing the copy does not affect this instance.
            OnuQueueConfigurationUtil clone = new OnuQueueConfigurationUtil(this.olt); // Copy olt

            clone.OnuMac = this.OnuMac.Clone();

            clone.UpLinks = this.UpLinks.Clone();

            clone.DnPorts = this.DnPorts.Clone();

            clone.FloodingQueueSizes = this.FloodingQueueSizes.Clone();


            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Determines if this instance and another specified instance have the same value.
        /// </summary>
        /// <param name="other">The another specified instance to check.</param>
        /// <returns>If other has the same value as this instance, true; else false.</returns>
        public bool Equals(OnuQueueConfigurationUtil other)
        {
            // The connection is not compared: two instances pointing at different OLTs with the
            // same data are equal.
            if (other == null)
            {
                return false;
            }

            // Lists are compared entry by entry with EntriesEqual, not by reference, so clones
            // compare equal.
            return OnuMac.Equals(other.OnuMac)

                && UpLinks.EntriesEqual(other.UpLinks)

                && DnPorts.EntriesEqual(other.DnPorts)

                && FloodingQueueSizes.EntriesEqual(other.FloodingQueueSizes);
        }
        /// <summary>
        /// Writes this instance to the given stream in binary format.
        /// </summary>
        /// <param name="writer">Binary stream to write to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            OnuMac.Pack(writer);

            // Each count is written as a single byte just before its entries; Unpack depends on
            // this order: MAC, then count and entries for each list in turn.
            writer.Write(UpLinksCount);

            for (int i = 0; i < UpLinks.Count; ++i)
            {
                UpLinks[i].Pack(writer);
            }

            writer.Write(DnPortsCount);

            for (int i = 0; i < DnPorts.Count; ++i)
            {
                DnPorts[i].Pack(writer);
            }

            writer.Write(FloodingQueueSizesCount);

            for (int i = 0; i < FloodingQueueSizes.Count; ++i)
            {
                writer.Write(FloodingQueueSizes[i]);
            }
        }
        /// <summary>
        /// Reads a packed instance from the given stream, overwriting this instance.
        /// </summary>
        /// <param name="reader">Binary stream to read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                // The MAC is unpacked into the existing instance rather than replaced, so no
                // property change is raised for it.
                OnuMac.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }


            byte upLinksCount = 0;
            try
            {
                upLinksCount = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("UpLinksCount");
            }

            try
            {
                // The list is cleared before reading, so a partial read leaves it holding only the
                // entries unpacked so far.
                UpLinks.Clear();

                // The count comes from the stream and can be as high as 255. Adding past the
                // list's maximum is left to BoundedList.
                while (UpLinks.Count < upLinksCount)
                {
                    OnuQueueConfigGroup element = new OnuQueueConfigGroup();

                    element.Unpack(reader);

                    UpLinks.Add(element);
                }
            }
            catch (MessageUnpackException exc)
            {
                throw new MessageUnpackException("UpLinks", exc.FailurePath);
            }

            byte dnPortsCount = 0;
            try
            {
                dnPortsCount = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("DnPortsCount");
            }

            try
            {
                DnPorts.Clear();

                while (DnPorts.Count < dnPortsCount)
                {
                    OnuQueueConfigGroup element = new OnuQueueConfigGroup();

                    element.Unpack(reader);

                    DnPorts.Add(element);
                }
            }
            catch (MessageUnpackException exc)
            {
                throw new MessageUnpackException("DnPorts", exc.FailurePath);
            }

            byte floodingQueueSizesCount = 0;
            try
            {
                floodingQueueSizesCount = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("FloodingQueueSizesCount");
            }

            try
            {
                FloodingQueueSizes.Clear();

                while (FloodingQueueSizes.Count < floodingQueueSizesCount)
                {
                    byte element = reader.ReadByte();

                    FloodingQueueSizes.Add(element);
                }
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("FloodingQueueSizes");
            }
        }
    }
}
