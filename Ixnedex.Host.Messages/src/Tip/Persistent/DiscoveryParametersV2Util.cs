/*
 * Keeps a local copy of the discovery parameters for one port and moves them to and from the OLT
 * with the V2 get and set messages. The OLT connection is set by the constructor or by
 * ReInitializeOltConnection. TryGet and TrySet use that connection and build their requests from
 * Port, with TrySet also sending DiscoveryProcesses. A successful get overwrites both local values
 * from the reply, while a successful set copies back only Port. Pack writes the port, a 16-bit
 * count and then each process, and Unpack reads the same layout back into the existing list.
 */
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;

    public class DiscoveryParametersV2Util : PackableNotifyBase, ICloneable, IEquatable<DiscoveryParametersV2Util>
    {
        /// <summary>
        /// This can be null after the parameterless constructor, so ReInitializeOltConnection must
        /// supply a connection before Get, TryGet, Set or TrySet are used.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        private PortLabel port;
        private BoundedList<DiscoveryProcess> discoveryProcesses;

        public DiscoveryParametersV2Util(OltCommunicationLib.OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.port = new PortLabel();
            // Created with bounds (-1, 4), and the DiscoveryProcesses setter accepts only lists
            // with these same bounds.
            this.discoveryProcesses = new BoundedList<DiscoveryProcess>(-1, 4);
        }

        public DiscoveryParametersV2Util()
            : this(null)
        {
        }

        public PortLabel Port
        {
            get
            {
                return this.port;
            }

            set
            {
                if (value == this.Port)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.port = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public ushort DiscoveryProcessesCount
        {
            get
            {
                // Derived from the list rather than stored. It is cast to ushort because Pack
                // writes it as a 2-byte count.
                return (ushort)this.DiscoveryProcesses.Count;
            }
        }

        public BoundedList<DiscoveryProcess> DiscoveryProcesses
        {
            get
            {
                return this.discoveryProcesses;
            }

            set
            {
                if (object.ReferenceEquals(value, this.DiscoveryProcesses))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Any replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one, so the bounds set in the constructor carry over to every later
                // list.
                if (value.MinimumEntries != this.discoveryProcesses.MinimumEntries || value.MaximumEntries != this.discoveryProcesses.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.discoveryProcesses = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DiscoveryProcesses"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetDiscoveryParametersV2Request.SendResult TryGet()
        {
            GetDiscoveryParametersV2Request req = new GetDiscoveryParametersV2Request();

            // Only the port is sent, and the reply supplies the processes.
            req.Port = this.Port;

            GetDiscoveryParametersV2Request.SendResult sendResult = req.TrySend(this.olt);

            if (sendResult.IsSuccess)
            {
                this.Port = sendResult.Response.Port;
                // The setter stores the reply's list object and throws ArgumentException if its
                // bounds differ from the current list's. By that point Port has already been
                // replaced.
                this.DiscoveryProcesses = sendResult.Response.DiscoveryProcesses;
            }

            return sendResult;
        }

        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        public SetDiscoveryParametersV2Request.SendResult TrySet()
        {
            SetDiscoveryParametersV2Request req = new SetDiscoveryParametersV2Request();

            req.Port = this.Port;
            // The current list object itself is assigned to the request; it is not cloned here.
            req.DiscoveryProcesses = this.DiscoveryProcesses;

            SetDiscoveryParametersV2Request.SendResult sendResult = req.TrySend(this.olt);

            if (sendResult.IsSuccess)
            {
                // Only Port is read back from the set reply, so DiscoveryProcesses stays as it was
                // sent.
                this.Port = sendResult.Response.Port;
            }

            return sendResult;
        }

        public DiscoveryParametersV2Util Clone()
        {
            // The copy shares the OLT connection but gets cloned Port and list objects.
            DiscoveryParametersV2Util ret = new DiscoveryParametersV2Util(this.olt);
            ret.Port = this.Port.Clone();
            ret.DiscoveryProcesses = this.DiscoveryProcesses.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(DiscoveryParametersV2Util other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }

            // The lists are compared entry by entry with EntriesEqual, and the connection is not
            // part of equality.
            return this.Port.Equals(other.Port) && this.DiscoveryProcesses.EntriesEqual(other.DiscoveryProcesses);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            // The count comes before the entries. For 3 processes the output is the port, then the
            // value 3 as two bytes, then the 3 packed DiscoveryProcess entries.
            writer.Write(this.DiscoveryProcessesCount);
            for (int i = 0; i < this.DiscoveryProcesses.Count; ++i)
            {
                this.DiscoveryProcesses[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }

            ushort _DiscoveryProcessesCount = 0;
            try
            {
                _DiscoveryProcessesCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiscoveryProcessesCount");
            }

            try
            {
                // The list is cleared before reading, so if an entry fails partway, the list holds
                // only the entries read before the failure.
                this.DiscoveryProcesses.Clear();
                // Reads until the list holds the count read above, so a count of 0 leaves the list
                // empty.
                while (this.DiscoveryProcesses.Count < _DiscoveryProcessesCount)
                {
                    DiscoveryProcess tmp = new DiscoveryProcess();
                    tmp.Unpack(reader);
                    this.DiscoveryProcesses.Add(tmp);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException from DiscoveryProcess.Unpack is caught, and its path
                // is nested under DiscoveryProcesses.
                throw new MessageUnpackException("DiscoveryProcesses", ex.FailurePath);
            }
        }
    }
}
