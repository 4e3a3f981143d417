/*
 * Holds the notification that the OLT sends when a dynamic IP/MAC binding completes, and converts
 * it to and from its 22-byte wire form. Pack writes Link, ClientMac, ClientIp and Vid in that
 * order. Unpack fills the existing Link, ClientMac and ClientIp objects in place and sets Vid
 * through its property. The property setters reject null and skip PropertyChanged when the new
 * value matches the current one. Clone and Equals work field by field.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Sent by the OLT when a dynamic IP/MAC binding has completed
    /// </summary>
    public class L3DynamicIPBindMessage : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<L3DynamicIPBindMessage>
    {
        /// <summary>
        /// The constructor sets all four fields and the setters refuse null, so Pack, Unpack,
        /// Equals and Clone dereference these fields without checks.
        /// </summary>
        private LogLink m_Link; // LogLink
        private MacAddress m_ClientMac; // MacAddress
        private IpAddress m_ClientIp; // IpAddress
        private ushort m_Vid; // UInt16
        
        /// <summary>
        /// Initializes a new instance of L3DynamicIPBindMessage
        /// </summary>
        public L3DynamicIPBindMessage()
        {
            m_Link = new LogLink();
            m_ClientMac = new MacAddress();
            m_ClientIp = new IpAddress();
            m_Vid = Convert.ToUInt16(0); // Default value
        }
        
        #region Public Properties
        
        /// <summary>
        /// OLT logical link associated with client
        /// </summary>
        public LogLink Link
        {
            get
            {
                return m_Link;
            }
            set
            {
                // Compares by reference only, so assigning a distinct LogLink object, even an
                // equal one, replaces the field and raises PropertyChanged. A null value fails
                // this test and reaches the throw below.
                if (object.ReferenceEquals(value, Link))
                    return;

                if (object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                m_Link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        
        /// <summary>
        /// Client MAC address
        /// </summary>
        public MacAddress ClientMac
        {
            get
            {
                return m_ClientMac;
            }
            set
            {
                // Skips the event when the value equals the current one, as judged by the == that
                // MacAddress provides.
                if (value == ClientMac)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                m_ClientMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientMac"));
            }
        }
        
        /// <summary>
        /// Client IP address
        /// </summary>
        public IpAddress ClientIp
        {
            get
            {
                return m_ClientIp;
            }
            set
            {
                if (value == ClientIp)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                m_ClientIp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientIp"));
            }
        }
        
        /// <summary>
        /// Network VLAN ID
        /// </summary>
        public ushort Vid
        {
            get
            {
                return m_Vid;
            }
            set
            {
                // Compares the ushort by value, so only an actual change raises PropertyChanged.
                if (value == Vid)
                    return;

                m_Vid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
            }
        }
        
        /// <summary>
        /// Message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x8007; }
        }
        
        #endregion
        #region Public Methods

        public bool Equals(L3DynamicIPBindMessage other)
        {
            if ((object)other == null)
                return false;

            // Link, ClientMac and ClientIp use their own Equals; the && chain stops at the first
            // mismatch.
            return Link.Equals(other.Link)
                && ClientMac.Equals(other.ClientMac)
                && ClientIp.Equals(other.ClientIp)
                && Vid.Equals(other.Vid);
        }

        #endregion
        #region Messaging


        /// <summary>
        /// The order must match Unpack and GetByteLength. Vid is written last as two bytes,
        /// little-endian, as BinaryWriter always writes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            (this.Link as PackableBase).Pack(writer); // LogLink
            this.ClientMac.Pack(writer); // MacAddress
            this.ClientIp.Pack(writer); // IpAddress
            writer.Write(this.Vid);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // For Link only MessageUnpackException is caught, and its FailurePath is passed on
            // with "Link" so the nested location is kept; any other exception from Link passes
            // through unchanged. The later fields catch any exception and report only their own
            // name.
            try { (this.Link as PackableBase).Unpack(reader); } // Link
            catch (MessageUnpackException e) { throw new MessageUnpackException("Link", e.FailurePath); }
            try { this.ClientMac.Unpack(reader); } // ClientMac
            catch (Exception) { throw new MessageUnpackException("ClientMac"); }
            try { this.ClientIp.Unpack(reader); } // ClientIp
            catch (Exception) { throw new MessageUnpackException("ClientIp"); }
            // Vid is set through the property, so it can raise PropertyChanged, while the three
            // objects above are filled in place without their setters running. A failure part way
            // through leaves the earlier fields already overwritten.
            try { this.Vid = reader.ReadUInt16(); } // Vid
            catch (Exception) { throw new MessageUnpackException("Vid"); }
        }

        public virtual int GetByteLength()
        {
            int len = 0;
            // Link takes 4 + 2 + 4 = 10 bytes; adding 6, 4 and 2 gives 22 in total, which must
            // stay equal to what Pack writes.
            len += 4 + 2 + 4; // Link
            len += 6; // ClientMac
            len += 4; // ClientIp
            len += 2; // Vid
            return len;
        }

        public L3DynamicIPBindMessage Clone()
        {
            L3DynamicIPBindMessage ret = new L3DynamicIPBindMessage();
            // Each object field is replaced by its own Clone result through the property setters;
            // Vid is a value type and is assigned directly.
            ret.Link = this.Link.Clone();
            ret.ClientMac = this.ClientMac.Clone();
            ret.ClientIp = this.ClientIp.Clone();
            ret.Vid = this.Vid;
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
