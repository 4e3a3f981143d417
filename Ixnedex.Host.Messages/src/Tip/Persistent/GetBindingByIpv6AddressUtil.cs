/*
 * Keeps the state of one IPv6 binding query between calls: ClientAddr is the input, Entries holds
 * the last result and olt is the connection used to send. TryGet builds a
 * GetBindingByIpv6AddressRequest from ClientAddr and sends it. On success it copies the response's
 * ClientAddr and Entries back, raising PropertyChanged for whatever changed. Get does the same and
 * throws on any error. Pack and Unpack use the same layout as GetBindingByIpv6AddressResponse, and
 * Clone and Equals cover only the two data fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Retrieves all bindings related to an IPv6 address
    /// </summary>
    public class GetBindingByIpv6AddressUtil : PackableNotifyBase, ICloneable, IEquatable<GetBindingByIpv6AddressUtil>
    {
        #region Members

        /// <summary>
        /// Shared with clones rather than copied, and not part of Equals, Pack or Unpack.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        private Ipv6Address clientAddr;
        private BoundedList<IPv6AddressBasedBinding> entries;

        #endregion Members

        #region Constructor

        public GetBindingByIpv6AddressUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            clientAddr = new Ipv6Address();
            entries = new BoundedList<IPv6AddressBasedBinding>();
        }

        /// <summary>
        /// Leaves olt null. ReInitializeOltConnection has to supply a connection before TryGet or
        /// Get, which pass olt straight to TrySend.
        /// </summary>
        public GetBindingByIpv6AddressUtil()
            : this(null)
        {
            //please call ReInitializeOltConnection
        }

        #endregion Constructor

        #region Properties

        public Ipv6Address ClientAddr
        {
            get { return clientAddr; }
            set
            {
                if (value == this.ClientAddr)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.clientAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientAddr"));
            }
        }

        public ushort EntriesCount => (ushort)Entries.Count;

        public BoundedList<IPv6AddressBasedBinding> Entries
        {
            get { return entries; }
            set
            {
                if (value == this.Entries)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // The replacement must have the same entry bounds as the current list, which
                // starts as the BoundedList created in the constructor.
                if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }
        #endregion Properties

        #region Public Methods

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Synchronously attempts to execute this with the provided olt settings
        /// Will block until function completion
        /// </summary>
        /// <returns></returns>
        /// <exception cref="MessageUnpackException">The message received back from the device was not as expected</exception>
        /// <exception cref="NoResponseException">A response from the device was expected but not received within the timeout period</exception>
        /// <exception cref="BadResponseException">A response was received from the device but it doesn't match the request (more details available in the exception)</exception>
        /// <exception cref="OltDisabledException">This utility was created using a disabled Olt connection object</exception>
        /// <exception cref="BusyException">Another operation using the same serial port is in progress</exception>
        public void Get()
        {
            // ThrowErrorExceptions turns a failed result into an exception. An ID mismatch throws
            // earlier, inside TrySend, when the SendResult is built.
            TryGet().ThrowErrorExceptions();
        }

        public GetBindingByIpv6AddressRequest.SendResult TryGet()
        {
            var request = new GetBindingByIpv6AddressRequest();

            // Passes this object's own Ipv6Address instance, not a copy, so the request shares it.
            request.ClientAddr = this.ClientAddr;
            var result = request.TrySend(olt);

            // On failure, ClientAddr and Entries keep their previous values.
            if (result.IsSuccess)
            {
                this.ClientAddr = result.Response.ClientAddr;
                // Takes over the response's list object. The setter's bounds check requires it to
                // have the same bounds as the current list.
                this.Entries = result.Response.Entries;
            }

            return result;
        }

        #endregion Public Methods

        #region Object Implementation

        public new GetBindingByIpv6AddressUtil Clone()
        {
            // The clone shares the same olt connection but gets its own copies of the address and
            // the entries.
            var ret = new GetBindingByIpv6AddressUtil(olt);
            ret.ClientAddr = this.ClientAddr.Clone();
            ret.Entries = this.Entries.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetBindingByIpv6AddressUtil other)
        {
            if ((object)other == null)
                return false;

            if (!this.ClientAddr.Equals(other.ClientAddr))
                return false;

            // Equality ignores the olt connection.
            if (!this.Entries.EntriesEqual(other.Entries))
                return false;

            return true;
        }


        #endregion Object Implementation

        #region PackableNotifyBase Implementation

        public override void Pack(BinaryWriter writer)
        {
            ClientAddr.Pack(writer);
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; i++)
                Entries[i].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing Ipv6Address in place, so this object raises no
                // PropertyChanged for ClientAddr.
                ClientAddr.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ClientAddr");
            }

            ushort entriesCount = 0;
            try
            {
                entriesCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }
            try
            {
                // Clearing first makes Unpack replace the list. A failure midway leaves the
                // records read so far, and only a MessageUnpackException is rewrapped with Entries
                // in its failure path.
                this.Entries.Clear();
                while (this.Entries.Count < entriesCount)
                {
                    var localEntries = new IPv6AddressBasedBinding();
                    localEntries.Unpack(reader);
                    this.Entries.Add(localEntries);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Entries", e.FailurePath);
            }
        }

        #endregion PackableNotifyBase Implementation
    }
}
