/*
 * Holds one PPPoE entry: a client MAC address, a session ID and a VLAN ID. It packs them in that
 * order and unpacks them in the same order, and GetByteLength counts a fixed 10 bytes. Setters
 * raise PropertyChanged only on real changes, and cloning copies the MAC through its own Clone.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Single PPPoE entry
    /// </summary>

    #region Class Definition

    public class OltLegacyPppoeEntry : PackableNotifyBase, ICustomType, IEquatable<OltLegacyPppoeEntry>
    {
        #region Fields
        private MacAddress clientMac;
        private UInt16 sessionId;
        private UInt16 vid;
        #endregion

        #region Constructors
        public OltLegacyPppoeEntry()
        {
            // Defaults are an empty MacAddress and zeros; with the setter rejecting null,
            // ClientMac is never null.
            clientMac = new MacAddress();
            sessionId = 0;
            vid = 0;
        }

        /// <summary>
        /// Chains to this() so the MAC default exists before the setters compare against it.
        /// </summary>
        public OltLegacyPppoeEntry(MacAddress clientMac, UInt16 sessionId, UInt16 vid) : this()
        {
            ClientMac = clientMac;
            SessionId = sessionId;
            Vid = vid;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// PPPoE client MAC address
        /// </summary>
        public MacAddress ClientMac
        {
            get { return clientMac; }
            set
            {
                // An unchanged value returns without an event; otherwise null throws
                // ArgumentNullException.
                if (value == ClientMac)
                    return;
                if(value == null)
                    throw new ArgumentNullException();
                clientMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientMac"));
            }
        }

        /// <summary>
        /// PPPoE session ID
        /// </summary>
        public UInt16 SessionId
        {
            get { return sessionId; }
            set
            {
                if (value == SessionId)
                    return;
                sessionId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionId"));
            }
        }

        /// <summary>
        /// Network VLAN ID
        /// </summary>
        public UInt16 Vid
        {
            get { return vid; }
            set
            {
                if (value == Vid)
                    return;
                vid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
            }
        }
        #endregion

        #region IEquatable<OltLegacyPppoeEntry> Members
        public bool Equals(OltLegacyPppoeEntry other)
        {
            if (other == null)
                return false;

            return this.ClientMac.Equals(other.ClientMac) &&
                this.SessionId.Equals(other.SessionId) &&
                this.Vid.Equals(other.Vid);
        }
        #endregion

        #region Overrides
        public override void Pack(BinaryWriter writer)
        {
            this.ClientMac.Pack(writer);
            // BinaryWriter writes each UInt16 as two little-endian bytes.
            writer.Write(this.SessionId);
            writer.Write(this.Vid);
        }
        #endregion

        #region IDeepCloneable<OltLegacyPppoeEntry> Members
        public OltLegacyPppoeEntry Clone()
        {
            OltLegacyPppoeEntry ret = new OltLegacyPppoeEntry();
            // The MAC is copied through its Clone so the two entries do not share one address
            // object.
            ret.ClientMac = this.ClientMac.Clone();
            ret.SessionId = this.SessionId;
            ret.Vid = this.Vid;
            return ret;
        }
        #endregion

        public Int32 GetByteLength()
        {
            Int32 total = 0;
            // 6 bytes for the MAC plus 2 each for the session and VLAN IDs gives 10.
            total += 6;
            total += 2;
            total += 2;
            return total;
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Any exception here, including running out of data, becomes a
                // MessageUnpackException naming the field, and the inner exception is not kept.
                // Each field has its own try so that the name points at the one that failed.
                this.ClientMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ClientMac");
            }
            try
            {
                // ReadUInt16 reads two little-endian bytes, matching how Pack wrote them.
                this.SessionId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SessionId");
            }
            try
            {
                this.Vid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Vid");
            }
        }

        #region ICloneable Members
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
    #endregion
}
