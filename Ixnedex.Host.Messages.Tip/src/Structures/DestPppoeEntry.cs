/*
 * Holds one destination entry made of three MAC addresses and a 16-bit session ID, and moves it to
 * and from a binary stream. Pack and Unpack walk the fields in the same order: client MAC, session
 * ID, server MAC, link MAC. GetByteLength adds up a size in that same order, so the three must
 * change together. The properties keep every MAC field non-null, and Pack, Unpack, Equals and
 * Clone rely on this when they call into those objects. DestPppoeEntryDescriptor gives the four
 * fields names and text, and reads or writes them on an instance passed in as a plain object,
 * routing writes through the same property setters.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A destination PPPoE entry.
    /// </summary>
    [Serializable]
    public sealed class DestPppoeEntry
        : PackableBase,
            ICustomType,
            IHasByteLength,
            ICloneable,
            IEquatable<DestPppoeEntry>
    {
        #region Fields

        /// <summary>
        /// The three MacAddress fields are never left null, so members below can call into them
        /// without checks. The default constructor fills them, and each property setter rejects
        /// null.
        /// </summary>
        private MacAddress clientMac;
        /// <summary>
        /// Any UInt16 value, 0 to 65535, is accepted, and nothing here restricts the range.
        /// </summary>
        private UInt16 sessionID;
        private MacAddress serverMac;
        private MacAddress linkMac;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new DestPppoeEntry instance
        /// </summary>
        public DestPppoeEntry()
        {
            // Starting with fresh MacAddress objects lets a new entry go straight to Unpack, which
            // fills these existing objects in place instead of creating new ones.
            this.clientMac = new MacAddress();
            this.sessionID = 0;
            this.serverMac = new MacAddress();
            this.linkMac = new MacAddress();
        }

        /// <summary>
        /// Creates a new DestPppoeEntry instance
        /// with the specified arguments.
        /// </summary>
        public DestPppoeEntry(
            MacAddress clientMac,
            UInt16 sessionID,
            MacAddress serverMac,
            MacAddress linkMac)
            : this()
        {
            // Assigning through the properties rather than the fields applies the null checks. A
            // null MAC therefore throws ArgumentNullException, even though this() has already
            // filled the fields.
            this.ClientMac = clientMac;
            this.SessionID = sessionID;
            this.ServerMac = serverMac;
            this.LinkMac = linkMac;
        }

        #endregion

        #region Properties

        /// <summary>
        /// A null value throws ArgumentNullException with no parameter name and leaves the current
        /// address unchanged. ServerMac and LinkMac below follow the same rule.
        /// </summary>
        public MacAddress ClientMac
        {
            get { return this.clientMac; }
            set { 
                if(value == null)
                {
                    throw new ArgumentNullException();
                }
                this.clientMac = value; 
            }
        }

        public UInt16 SessionID
        {
            get { return this.sessionID; }
            set { this.sessionID = value; }
        }

        public MacAddress ServerMac
        {
            get { return this.serverMac; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.serverMac = value; 
            }
        }

        public MacAddress LinkMac
        {
            get { return this.linkMac; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.linkMac = value; 
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Two entries are equal only when all four fields match; the nested ifs act as a chain of
        /// ANDs and stop at the first mismatch. For example, two entries with the same three MACs
        /// but session IDs 1 and 2 fail the second test and return false. MAC comparison is left to
        /// MacAddress.Equals.
        /// </summary>
        public bool Equals(DestPppoeEntry other)
        {
            // Casting to object makes this a plain reference check against null, so no == operator
            // defined for the type is involved. A null argument gives false rather than an
            // exception.
            if ((object)other == null) return false;

            if (this.ClientMac.Equals(other.ClientMac))
            if (this.SessionID.Equals(other.SessionID))
            if (this.ServerMac.Equals(other.ServerMac))
            if (this.LinkMac.Equals(other.LinkMac))
                return true;
            return false;
        }

        /// <summary>
        /// Writes the fields in wire order, which Unpack must read back exactly and GetByteLength
        /// must count the same way. BinaryWriter writes the UInt16 as two bytes, low byte first, so
        /// a session ID of 0x1234 goes out as 0x34 then 0x12.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.ClientMac.Pack(writer);
            writer.Write(this.SessionID);
            this.ServerMac.Pack(writer);
            this.LinkMac.Pack(writer);
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this DestPppoeEntry
        /// </summary>
        /// <returns>An identical DestPppoeEntry instance</returns>
        public DestPppoeEntry Clone()
        {
            // The copy starts from the default constructor, so its MAC fields are non-null before
            // they are replaced. Each address then goes through MacAddress.Clone instead of being
            // assigned directly from this entry.
            var copy = new DestPppoeEntry();
            copy.ClientMac = this.ClientMac.Clone();
            copy.SessionID = this.SessionID;
            copy.ServerMac = this.ServerMac.Clone();
            copy.LinkMac = this.LinkMac.Clone();
            return copy;
        }

        /// <summary>
        /// The interface form returns the typed Clone result as object, so both paths produce the
        /// same kind of copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IByteLength Members

        /// <summary>
        /// Adds a constant for each MAC field and sizeof(UInt16) for the session ID, in Pack order,
        /// for a total of 6 + 2 + 6 + 6 = 20. The value is fixed and ignores the field contents, so
        /// it must stay equal to the bytes Pack actually writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            var size = 0;
            size += 6;
            size += sizeof(UInt16);
            size += 6;
            size += 6;
            return size;
        }

        #endregion

        /// <summary>
        /// Reads in the same order Pack writes. The MAC fields are filled in place by calling
        /// Unpack on the existing objects, while the session ID is replaced with a new value.
        /// ReadUInt16 throws EndOfStreamException when fewer than two bytes remain, and fields read
        /// before a failing step keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.ClientMac.Unpack(reader);
            this.SessionID = reader.ReadUInt16();
            this.ServerMac.Unpack(reader);
            this.LinkMac.Unpack(reader);
        }

    }

    #region Descriptor

    /// <summary>
    /// Describes DestPppoeEntry to the message framework: its names, description and category. It
    /// also supplies the field descriptors that read and write each field on an instance given as
    /// object.
    /// </summary>
    internal sealed class DestPppoeEntryDescriptor
        : StructureDescriptor<DestPppoeEntry>
    {
        #region Overrides

        public override String ShortName
        {
            get { return "DestPppoeEntry"; }
        }

        public override String LongName
        {
            get { return "Dest Pppoe Entry"; }
        }

        public override String Description
        {
            get { return "Single destination-based PPPoE entry"; }
        }

        public override ICategory Category
        {
            get { return Categories.Pppoe; }
        }

        

        /// <summary>
        /// Returns null instead of a length field description for this structure.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds a new array on each call, listing the fields in the same order Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            { 
                new ClientMacFieldDescriptor(),
                new SessionIDFieldDescriptor(),
                new ServerMacFieldDescriptor(),
                new LinkMacFieldDescriptor()
            };
        }

        #endregion

        #region Field Descriptors

        /// <summary>
        /// Each field descriptor below follows one pattern. GetValue and SetValue take the owning
        /// entry as object and throw ArgumentNullException for null. They throw ArgumentException
        /// when the object is not a DestPppoeEntry, and otherwise go through the matching property.
        /// </summary>
        private class ClientMacFieldDescriptor
            : FieldDescriptor<MacAddress>
        {
            public override String ShortName
            {
                get { return "ClientMac"; }
            }

            public override String LongName
            {
                get { return "Client MAC"; }
            }

            public override String Description
            {
                get { return "PPPoE client MAC address"; }
            }

            /// <summary>
            /// IsAssignableFrom accepts any object whose runtime type is DestPppoeEntry; since that
            /// class is sealed, no other type passes. The null check comes first, so GetType only
            /// ever runs on a non-null parent.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestPppoeEntry).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestPppoeEntry)parent).ClientMac;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writing through the ClientMac property means a null value also throws
            /// ArgumentNullException, raised by the property setter.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestPppoeEntry).IsAssignableFrom(parent.GetType()))
                {
                    ((DestPppoeEntry)parent).ClientMac = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reads and writes the session ID; any UInt16 passes through with no range check.
        /// </summary>
        private class SessionIDFieldDescriptor
            : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "SessionID"; }
            }

            public override String LongName
            {
                get { return "Session I D"; }
            }

            public override String Description
            {
                get { return "PPPoE session ID"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestPppoeEntry).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestPppoeEntry)parent).SessionID;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestPppoeEntry).IsAssignableFrom(parent.GetType()))
                {
                    ((DestPppoeEntry)parent).SessionID = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for ServerMac. Null values are rejected by the property setter, as for
        /// ClientMac.
        /// </summary>
        private class ServerMacFieldDescriptor
            : FieldDescriptor<MacAddress>
        {
            public override String ShortName
            {
                get { return "ServerMac"; }
            }

            public override String LongName
            {
                get { return "Server MAC"; }
            }

            public override String Description
            {
                get { return "PPPoE server MAC address"; }
            }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestPppoeEntry).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestPppoeEntry)parent).ServerMac;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestPppoeEntry).IsAssignableFrom(parent.GetType()))
                {
                    ((DestPppoeEntry)parent).ServerMac = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for LinkMac, with the same parent checks and the same null rule for the value.
        /// </summary>
        private class LinkMacFieldDescriptor
            : FieldDescriptor<MacAddress>
        {
            public override String ShortName
            {
                get { return "LinkMac"; }
            }

            public override String LongName
            {
                get { return "Link MAC"; }
            }

            public override String Description
            {
                get { return "Logical Link MAC address"; }
            }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestPppoeEntry).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestPppoeEntry)parent).LinkMac;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestPppoeEntry).IsAssignableFrom(parent.GetType()))
                {
                    ((DestPppoeEntry)parent).LinkMac = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }

    #endregion
}
