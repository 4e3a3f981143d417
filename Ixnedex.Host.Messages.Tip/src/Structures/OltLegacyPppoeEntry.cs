/*
 * Models one legacy PPPoE table entry, made of a client MAC, a session ID and a VLAN ID, with
 * fixed-size binary packing, cloning and equality. A descriptor exposes its three fields to the
 * message framework. Pack, Unpack and GetByteLength all follow the same order: 6 MAC bytes, then
 * SessionId and Vid as little-endian 16-bit values, 10 bytes in all. The nested field descriptors
 * reach the entry through its public properties, so the null check on ClientMac also applies to
 * edits made through the framework.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OltLegacyPppoeEntry : PackableBase, ICustomType, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<OltLegacyPppoeEntry>
    {
        private MacAddress clientMac;

        private UInt16 sessionId;

        private UInt16 vid;

        /// <summary>
        /// Starts with a new MacAddress and zero session and VLAN IDs. ClientMac is therefore never
        /// null, and Unpack has an object to read into.
        /// </summary>
        public OltLegacyPppoeEntry()
        {
            clientMac = new MacAddress();
            sessionId = 0;
            vid = 0;
        }

        /// <summary>
        /// Runs the default constructor first, then assigns through the properties. A null
        /// clientMac throws ArgumentNullException, and the MAC is stored by reference.
        /// </summary>
        public OltLegacyPppoeEntry(MacAddress clientMac, UInt16 sessionId, UInt16 vid) : this()
        {
            ClientMac = clientMac;
            SessionId = sessionId;
            Vid = vid;
        }

        /// <summary>
        ///  PPPoE client MAC address
        /// </summary>
        public MacAddress ClientMac
        {
            get
            {
                return clientMac;
            }

            set
            {
                // Rejecting null keeps ClientMac non-null, which Pack, Clone, Equals and Unpack
                // all rely on because they dereference it without checking.
                if (value == null) throw new ArgumentNullException();

                clientMac = value;
            }
        }

        /// <summary>
        ///  PPPoE session ID
        /// </summary>
        public UInt16 SessionId
        {
            get
            {
                return sessionId;
            }

            set
            {
                sessionId = value;
            }
        }

        /// <summary>
        ///  Network VLAN ID
        /// </summary>
        public UInt16 Vid
        {
            get
            {
                return vid;
            }

            set
            {
                vid = value;
            }
        }

        /// <summary>
        /// Compares field by field and stops at the first mismatch. A null argument returns false.
        /// </summary>
        public bool Equals(OltLegacyPppoeEntry other)
        {
            if (other == null) return false;
            if (!ClientMac.Equals(other.ClientMac)) return false;
            if (!SessionId.Equals(other.SessionId)) return false;
            if (!Vid.Equals(other.Vid)) return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            ClientMac.Pack(writer);
            // Each UInt16 goes out as two bytes, low byte first, so a SessionId of 0x1234 is
            // written as 34 12.
            writer.Write(SessionId);
            writer.Write(Vid);
        }

        public OltLegacyPppoeEntry Clone()
        {
            var result = new OltLegacyPppoeEntry();

            // ClientMac is copied through MacAddress.Clone, while the two UInt16 fields are value
            // types and copy by plain assignment.
            result.ClientMac = ClientMac.Clone();
            result.SessionId = SessionId;
            result.Vid = Vid;

            return result;
        }

        /// <summary>
        /// The result is always 10, because every part has a fixed size. It must stay in step with
        /// Pack if a field is added.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 result = 0;

            result += 6; // ClientMac
            result += 2; // SessionId
            result += 2; // Vid

            return result;
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads in the same order Pack writes, filling ClientMac on the existing object. If
            // the stream ends early, the ReadUInt16 calls throw EndOfStreamException after earlier
            // fields have already been changed.
            ClientMac.Unpack(reader);
            SessionId = reader.ReadUInt16();
            Vid = reader.ReadUInt16();
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Describes OltLegacyPppoeEntry under the PPPoE category. GetFields lists the fields in the
    /// same order Pack writes them.
    /// </summary>
    internal sealed class OltLegacyPppoeEntryDescriptor : StructureDescriptor<OltLegacyPppoeEntry>
    {
        // Static "object" members

        public override string ShortName { get { return "OltLegacyPppoeEntry"; } }
        public override string LongName { get { return "OLT Legacy Pppoe Entry"; } }
        public override string Description { get { return "Single PPPoE entry"; } }

        public override ICategory Category { get { return Categories.Pppoe; } }

        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new ClientMacFieldDescriptor(),
                    new SessionIdFieldDescriptor(),
                    new VidFieldDescriptor(),
                };
        }

        private class ClientMacFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "ClientMac"; } }
            public override string LongName { get { return "Client MAC"; } }
            public override string Description { get { return "PPPoE client MAC address"; } }

            public override MacAddress GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Because OltLegacyPppoeEntry is sealed, IsAssignableFrom matches only that exact
                // type, so the cast that follows cannot fail.
                if (parent != null && typeof(OltLegacyPppoeEntry).IsAssignableFrom(parent.GetType())) return ((OltLegacyPppoeEntry)parent).ClientMac;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // The assignment goes through the ClientMac property, so a null value throws
                // ArgumentNullException from the entry's setter.
                if (parent != null && typeof(OltLegacyPppoeEntry).IsAssignableFrom(parent.GetType())) ((OltLegacyPppoeEntry)parent).ClientMac = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class SessionIdFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "SessionId"; } }
            public override string LongName { get { return "Session ID"; } }
            public override string Description { get { return "PPPoE session ID"; } }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltLegacyPppoeEntry).IsAssignableFrom(parent.GetType())) return ((OltLegacyPppoeEntry)parent).SessionId;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Any UInt16 is accepted for SessionId; no range is enforced here.
                if (parent != null && typeof(OltLegacyPppoeEntry).IsAssignableFrom(parent.GetType())) ((OltLegacyPppoeEntry)parent).SessionId = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class VidFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "Vid"; } }
            public override string LongName { get { return "Vid"; } }
            public override string Description { get { return "Network VLAN ID"; } }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltLegacyPppoeEntry).IsAssignableFrom(parent.GetType())) return ((OltLegacyPppoeEntry)parent).Vid;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Vid is stored exactly as given. The full 0 to 65535 range is accepted, with no
                // VLAN range check.
                if (parent != null && typeof(OltLegacyPppoeEntry).IsAssignableFrom(parent.GetType())) ((OltLegacyPppoeEntry)parent).Vid = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
