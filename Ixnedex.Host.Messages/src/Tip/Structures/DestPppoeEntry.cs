using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// DestPppoeEntry
    /// </summary>
    public partial class DestPppoeEntry : PackableNotifyBase, ICustomType, ICloneable, IEquatable<DestPppoeEntry>
    {
        #region Private members

        private MacAddress clientMac;
        private UInt16 sessionID;
        private MacAddress serverMac;
        private MacAddress linkMac;

        #endregion

        #region Public properties
        /// <summary>
        /// PPPoE client MAC address
        /// </summary>
        public MacAddress ClientMac
        {
            get { return clientMac; }
            set
            {
                // Setting the same instance again raises no change event.
                if (value == ClientMac)
                    return;
                // The MAC fields are never null, so Pack, Unpack and Clone use them without
                // checks.
                if (value == null)
                    throw new System.ArgumentNullException();
                clientMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientMac"));
            }
        }
        /// <summary>
        /// PPPoE session ID
        /// </summary>
        public UInt16 SessionID
        {
            get { return sessionID; }
            set
            {
                // Raises a change event only when the value actually changes.
                if (value == SessionID)
                    return;
                sessionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionID"));
            }
        }
        /// <summary>
        /// PPPoE server MAC address
        /// </summary>
        public MacAddress ServerMac
        {
            get { return serverMac; }
            set
            {
                if (value == ServerMac)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                serverMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ServerMac"));
            }
        }
        /// <summary>
        /// Logical Link MAC address
        /// </summary>
        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                if (value == LinkMac)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }
        #endregion

        /// <summary>
        /// Initializes a new <see cref="DestPppoeEntry"/>
        /// </summary>
        public DestPppoeEntry()
        {
            // All fields start as defaults, so an entry built without arguments still packs to 20
            // bytes.
            clientMac = new MacAddress();
            sessionID = 0;
            serverMac = new MacAddress();
            linkMac = new MacAddress();
        }

        /// <summary>
        /// Initializes a new <see cref="DestPppoeEntry"/> with the specified field values
        /// </summary>
        /// <param name="clientMac">
        /// PPPoE client MAC address
        /// </param>
        /// <param name="sessionID">
        /// PPPoE session ID
        /// </param>
        /// <param name="serverMac">
        /// PPPoE server MAC address
        /// </param>
        /// <param name="linkMac">
        /// Logical Link MAC address
        /// </param>
        public DestPppoeEntry(MacAddress clientMac, UInt16 sessionID, MacAddress serverMac, MacAddress linkMac)
            : this()
        {
            // Goes through the setters, so a null MAC argument throws ArgumentNullException.
            ClientMac = clientMac;
            SessionID = sessionID;
            ServerMac = serverMac;
            LinkMac = linkMac;
        }

        #region IEquatable<DestPppoeEntry> Members

        /// <summary>
        /// Returns a value indiciating if the current instance is equal to another instance of the same type, <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The <see cref="DestPppoeEntry"/> to compare this instance with.</param>
        /// <returns>True if the two value instances have the same value, otherwise false.</returns>
        public bool Equals(DestPppoeEntry other)
        {
            // Every field must match, including the session ID.
            if (other == null)
                return false;
            if (!ClientMac.Equals(other.ClientMac))
                return false;
            if (!SessionID.Equals(other.SessionID))
                return false;
            if (!ServerMac.Equals(other.ServerMac))
                return false;
            if (!LinkMac.Equals(other.LinkMac))
                return false;
            return true;
        }

        #endregion

        #region PackableBase Members

        /// <summary>
        /// Packs the object to a writer
        /// </summary>
        /// <param name="writer">The writer to pack the object to</param>
        /// <exception cref="IOException">Thrown if there was a problem writing to the stream</exception>
        public override void Pack(BinaryWriter writer)
        {
            // Field order on the wire is client MAC, session ID, server MAC, link MAC; Unpack,
            // GetByteLength and the descriptor list use the same order.
            clientMac.Pack(writer);
            // BinaryWriter writes the 16-bit value little-endian in 2 bytes.
            writer.Write(sessionID);
            serverMac.Pack(writer);
            linkMac.Pack(writer);
        }

        /// <summary>
        /// Unpacks object data from a reader
        /// </summary>
        /// <param name="reader">The reader to unpack the object from</param>
        /// <exception cref="IOException">Thrown if there was a problem reading from the stream</exception>
        public override void Unpack(BinaryReader reader)
        {
            // The MACs are unpacked in place. If a later field fails, the fields before it keep
            // their new values.
            try { clientMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("ClientMac"); }
            // Assigned through the property, so a changed session ID raises a change event.
            try { SessionID = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("SessionID"); }
            try { serverMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("ServerMac"); }
            try { linkMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("LinkMac"); }
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public DestPppoeEntry Clone()
        {
            // The MACs are cloned, so the copy never shares instances with this entry.
            DestPppoeEntry copy = new DestPppoeEntry();
            // clone all internal fields
            copy.ClientMac = ClientMac.Clone();
            copy.SessionID = SessionID;
            copy.ServerMac = ServerMac.Clone();
            copy.LinkMac = LinkMac.Clone();
            return copy;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IByteLength Members

        /// <summary>
        /// Gets the length of the structure in bytes.
        /// </summary>
        /// <returns>
        /// The length of the structure in bytes.
        /// </returns>
        public int GetByteLength()
        {
            int byteLength = 0;

            // Total is 6 + 2 + 6 + 6 = 20 bytes, matching what Pack writes.
            byteLength += 6/*ClientMac*/;
            byteLength += 2/*SessionID*/;
            byteLength += 6/*ServerMac*/;
            byteLength += 6/*LinkMac*/;

            return byteLength;
        }
        #endregion


    }
}
