/*
 * Keeps a local copy of a port and its static MAC list that TryGet refreshes from the device.
 * TryGet builds a message-52 request from Port and sends it over the stored OltCommunication. On
 * success, it replaces Port and StaticMacs with the response's values; Get does the same but
 * throws on error. The connection must be supplied, through the constructor or
 * ReInitializeOltConnection, before TryGet is called. Pack and Unpack use the same byte layout as
 * the response message and leave the connection out.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.Messages.Version1.Persistent;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetOnuStaticBridgingEntriesObsolete30Util : 
        PackableNotifyBase, ICloneable, IEquatable<GetOnuStaticBridgingEntriesObsolete30Util>
    {
        private OltCommunication olt;
        private PortLabel port;
        private BoundedList<MacAddress> staticMacs;

        /// <summary>
        /// The connection is stored first, then the port and list start non-null so the setters'
        /// null checks hold from the outset.
        /// </summary>
        public GetOnuStaticBridgingEntriesObsolete30Util(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            port = new PortLabel();
            staticMacs = new BoundedList<MacAddress>();
        }

        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection must be called before TryGet or
        /// Get.
        /// </summary>
        public GetOnuStaticBridgingEntriesObsolete30Util() : this(null) { }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == Port) return;
                if (value == null) throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public UInt16 StaticMacsCount { get { return (UInt16)StaticMacs.Count; } }

        public BoundedList<MacAddress> StaticMacs
        {
            get { return staticMacs; }
            set
            {
                if (value == StaticMacs) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != staticMacs.MinimumEntries || value.MaximumEntries != staticMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                staticMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StaticMacs"));
            }
        }

        /// <summary>
        /// Replaces the connection that later TryGet calls send through, without touching Port or
        /// StaticMacs.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt) { this.olt = olt; }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request receives the current Port object itself, not a copy. Only on success are
        /// Port and StaticMacs replaced with the response's objects. The StaticMacs setter throws
        /// ArgumentException if the response list's bounds differ from the current ones. On
        /// failure, both properties keep their old values.
        /// </summary>
        public GetOnuStaticBridgingEntriesObsolete30Request.SendResult TryGet()
        {
            GetOnuStaticBridgingEntriesObsolete30Request request = new GetOnuStaticBridgingEntriesObsolete30Request();
            request.Port = Port;

            GetOnuStaticBridgingEntriesObsolete30Request.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                Port = result.Response.Port;
                StaticMacs = result.Response.StaticMacs;
            }
            return result;
        }

        /// <summary>
        /// The clone shares the same connection object, while Port and StaticMacs are cloned.
        /// </summary>
        public GetOnuStaticBridgingEntriesObsolete30Util Clone()
        {
            GetOnuStaticBridgingEntriesObsolete30Util result = new GetOnuStaticBridgingEntriesObsolete30Util(olt);
            result.Port = Port.Clone();
            result.StaticMacs = StaticMacs.Clone();
            return result;
        }

        object ICloneable.Clone() { return this.Clone(); }



        /// <summary>
        /// Ignores the connection and compares only Port and the list entries.
        /// </summary>
        public bool Equals(GetOnuStaticBridgingEntriesObsolete30Util other)
        {
            if (other == null) return false;
            return Port.Equals(other.Port)
                && StaticMacs.EntriesEqual(other.StaticMacs);
        }

        /// <summary>
        /// Writes the same layout as the message-52 response (port, 16-bit count, MACs); the
        /// connection is not serialised.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write(StaticMacsCount);

            for (int i = 0; i < StaticMacs.Count; i++)
            {
                StaticMacs[i].Pack(writer);
            }
        }

        /// <summary>
        /// Reads in Pack's order and clears the list first; a failure inside the MAC loop is
        /// reported only as "StaticMacs".
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                Port.Unpack(reader);
            }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Port", ex.FailurePath); }

            UInt16 localStaticMacsCount = 0;
            try
            {
                localStaticMacsCount = reader.ReadUInt16();
            }
            catch (Exception) { throw new MessageUnpackException("StaticMacsCount"); }

            try
            {
                StaticMacs.Clear();
                while (StaticMacs.Count < localStaticMacsCount)
                {
                    MacAddress tempStaticMacs = new MacAddress();
                    tempStaticMacs.Unpack(reader);
                    StaticMacs.Add(tempStaticMacs);
                }
            }
            catch (Exception) { throw new MessageUnpackException("StaticMacs"); }
        }
    }
}
