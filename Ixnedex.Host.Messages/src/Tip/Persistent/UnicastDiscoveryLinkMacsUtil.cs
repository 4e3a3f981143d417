/*
 * Keeps a local copy of the unicast discovery link MAC list for one OLT EPON port and moves it to
 * and from an OLT connection held in a field. Get and TryGet send the port and, on success, take
 * both the port and the MAC list from the response. Set and TrySet send the port and the current
 * list and take back only the port. Pack and Unpack use a layout of the packed port, a one-byte
 * entry count, then the packed MAC addresses. A connection has to be supplied before any send.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class UnicastDiscoveryLinkMacsUtil : PackableNotifyBase, ICloneable, IEquatable<UnicastDiscoveryLinkMacsUtil>
    {
        #region Private Members
        private OltCommunication olt = null;
        private PortLabel oltEponPort = null;
        private BoundedList<MacAddress> linkMacs = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Starts with a new PortLabel and an empty list, so neither property is null, and later
        /// list assignments must match this list's bounds.
        /// </summary>
        public UnicastDiscoveryLinkMacsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            oltEponPort = new PortLabel();
            linkMacs = new BoundedList<MacAddress>();
        }
        public UnicastDiscoveryLinkMacsUtil()
            : this((OltCommunication)null)
        { }
        #endregion

        #region Public Properties
        public PortLabel OltEponPort
        {
            get { return oltEponPort; }
            // Unlike the list setter, this setter has no bounds check: any non-null PortLabel is
            // accepted, and assigning the current value returns without an event.
            set
            {
                if (value == OltEponPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                oltEponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
            }
        }

        /// <summary>
        /// The count is narrowed to byte because the count Pack writes is one byte.
        /// </summary>
        public byte LinkMacsCount
        {
            get { return (byte)LinkMacs.Count; }
        }
        public BoundedList<MacAddress> LinkMacs
        {
            get { return linkMacs; }
            set
            {
                if (value == LinkMacs)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if ((value.MinimumEntries != linkMacs.MinimumEntries) || (value.MaximumEntries != linkMacs.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                linkMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
            }
        }
        #endregion

        #region Public Methods
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Only the port is sent; LinkMacs is read back from the response and replaces the local
        /// list only when the call succeeds.
        /// </summary>
        public GetUnicastDiscoveryLinkMacsRequest.SendResult TryGet()
        {
            GetUnicastDiscoveryLinkMacsRequest request = new GetUnicastDiscoveryLinkMacsRequest();
            request.OltEponPort = OltEponPort;
            GetUnicastDiscoveryLinkMacsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                OltEponPort = result.Response.OltEponPort;
                // The response's list instance is assigned directly, subject to the setter's null
                // and bounds checks.
                LinkMacs = result.Response.LinkMacs;
            }
            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Sends both the port and the list; the reply's list is not read, so LinkMacs keeps what
        /// was sent.
        /// </summary>
        public SetUnicastDiscoveryLinkMacsRequest.SendResult TrySet()
        {
            SetUnicastDiscoveryLinkMacsRequest request = new SetUnicastDiscoveryLinkMacsRequest();
            request.OltEponPort = OltEponPort;
            request.LinkMacs = LinkMacs;
            SetUnicastDiscoveryLinkMacsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                OltEponPort = result.Response.OltEponPort;
            }
            return result;
        }

        #endregion

        #region ICloneable Members

        public UnicastDiscoveryLinkMacsUtil Clone()
        {
            UnicastDiscoveryLinkMacsUtil result = new UnicastDiscoveryLinkMacsUtil(olt);
            // The port and the list are both cloned, while the connection is shared with the copy.
            result.OltEponPort = this.OltEponPort.Clone();
            result.LinkMacs = this.LinkMacs.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IEquatable<UnicastDiscoveryLinkMacsUtil> Members

        public bool Equals(UnicastDiscoveryLinkMacsUtil other)
        {
            if (other == null)
                return false;
            // Uses PortLabel.Equals for the port and EntriesEqual for the list; the connection is
            // not compared.
            if (!this.OltEponPort.Equals(other.OltEponPort))
                return false;
            if (!this.LinkMacs.EntriesEqual(other.LinkMacs))
                return false;
            return true;
        }

        #endregion

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // For a list of two MACs, the output is the packed port, the byte 2, then the two
            // packed addresses.
            OltEponPort.Pack(writer);
            writer.Write(LinkMacsCount);
            for (int i = 0; i < LinkMacs.Count; i++)
                LinkMacs[i].Pack(writer);
        }

        #endregion

        #region IUnpackable Members

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The port is unpacked into the existing PortLabel object, so the OltEponPort setter
            // is not called and this object raises no PropertyChanged for the port.
            try { OltEponPort.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OltEponPort"); }
            byte linkMacsCount = 0;
            try { linkMacsCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("LinkMacsCount"); }
            // Here any exception while reading the entries becomes a MessageUnpackException naming
            // LinkMacs with no inner failure path, unlike the status list in
            // GetTftpSessionStatusUtil.
            try
            {
                LinkMacs.Clear();
                while (LinkMacs.Count < linkMacsCount)
                {
                    MacAddress tmp = new MacAddress();
                    tmp.Unpack(reader);
                    LinkMacs.Add(tmp);
                }
            }
            catch (Exception) { throw new MessageUnpackException("LinkMacs"); }
        }

        #endregion
    }
}
