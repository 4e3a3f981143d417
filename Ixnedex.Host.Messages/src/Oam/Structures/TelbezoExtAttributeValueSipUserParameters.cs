/*
 * Holds the SIP user parameters extended attribute value and converts it to and from its binary
 * form. On the wire a length byte comes first, then a 16-byte account, a 32-byte name, a 16-byte
 * password and any trailing bytes that were not parsed. Unpacking stores the length byte in
 * widthCache. That cached value decides whether the three fields count as present for Width,
 * packing, byte length and equality: 128 or more means none are present. A new object starts with
 * widthCache at 0, so all fields count as present until unpacking or the Width setter changes it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO Ext Attribute Value - SIP User Parameter 
    /// </summary>
    public class TelbezoExtAttributeValueSipUserParameters : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueSipUserParameters>
    {
        /// <summary>
        /// Fixed-length byte lists: the constructor gives each equal minimum and maximum, and the
        /// setters only accept replacements with the same bounds.
        /// </summary>
        private BoundedList<Byte> account;
        private BoundedList<Byte> name;
        private BoundedList<Byte> password;
        /// <summary>
        /// Last length byte read by UnpackClassifiedFields or assigned through Width; 128 or more
        /// marks all three fields absent.
        /// </summary>
        private Byte widthCache;

        /// <summary>
        /// Bytes left over after the three fields during unpacking; empty by default and written
        /// back verbatim at the end of Pack.
        /// </summary>
        private ReadOnlyCollection<Byte> unparsedBytes = new ReadOnlyCollection<byte>(new Byte[0]);

        /// <summary>
        /// Create a new TelbezoExtAttributeValueSipUserParameters object.
        /// </summary>
        public TelbezoExtAttributeValueSipUserParameters()
        {
            account = new BoundedList<Byte>(16, 16);
            name = new BoundedList<Byte>(32, 32);
            password = new BoundedList<Byte>(16, 16);
            // Sets base.Leaf directly because the overriding Leaf setter below only validates and
            // never stores a value.
            base.Leaf = TelbezoLeafExtAttribute.SipUserParameters;
        }

        /// <summary>
        /// Create a new TelbezoExtAttributeValueSipUserParameters object.
        /// </summary>
        public TelbezoExtAttributeValueSipUserParameters(IList<Byte> account, IList<Byte> name, IList<Byte> password)
            : this()
        {
            // The lists built by this() already carry the 16/32/16 bounds, so each argument is
            // copied into a correctly bounded list rather than replacing it.
            Account.SetEntries(account);
            Name.SetEntries(name);
            Password.SetEntries(password);
        }

        /// <summary>
        /// User account,User phone number, and should use ASCII code.
        /// </summary>
        public BoundedList<Byte> Account
        {
            get
            {
                return account;
            }
            set
            {
                // When == reports the new list equal to the current one, the setter returns early
                // and no PropertyChanged event fires.
                if (value == Account)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Rejects lists built with other bounds, so Account keeps the 16-entry shape that
                // Pack and UnpackClassifiedFields iterate over; a BoundedList<Byte>(0, 16) throws
                // here.
                if ((value.MinimumEntries != account.MinimumEntries) || (value.MaximumEntries != account.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                account = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Account"));
            }
        }
        /// <summary>
        /// A cached width of 128 or more reports the account absent; any lower value, including the
        /// default 0, reports it present.
        /// </summary>
        public Boolean HasAccount
        {
            get
            {
                if (widthCache >= 128)  // Variable containers that were not parsed have 
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// User name, SIP port username,and should use ASCII code
        /// </summary>
        public BoundedList<Byte> Name
        {
            get
            {
                return name;
            }
            set
            {
                if (value == Name)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != name.MinimumEntries) || (value.MaximumEntries != name.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        /// <summary>
        /// Same width test as HasAccount, so Account, Name and Password are present or absent
        /// together.
        /// </summary>
        public Boolean HasName
        {
            get
            {
                if (widthCache >= 128)  // Variable containers that were not parsed have 
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// User password, SIP port password and should use ASCII code.
        /// </summary>
        public BoundedList<Byte> Password
        {
            get
            {
                return password;
            }
            set
            {
                if (value == Password)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != password.MinimumEntries) || (value.MaximumEntries != password.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                password = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Password"));
            }
        }
        public Boolean HasPassword
        {
            get
            {
                if (widthCache >= 128)  // Variable containers that were not parsed have 
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gives the length byte that Pack writes, counting only the bytes after it.
        /// </summary>
        public Byte Width
        {
            get
            {
                // A cached width of 128 or more is returned unchanged, so such a value read during
                // unpacking packs back as it came.
                if (widthCache >= 128)  // Variable containers that were not parsed have 
                {
                    return (Byte)widthCache;
                }

                // Example: with all three fields present and 10 unparsed bytes, value is 10 + 16 +
                // 32 + 16 = 74.
                var value = unparsedBytes.Count;
                if (HasAccount)
                {
                    value += 16;
                }
                if (HasName)
                {
                    value += 32;
                }
                if (HasPassword)
                {
                    value += 16;
                }

                // More than 128 bytes cannot be expressed in one length byte, so this throws
                // instead of returning a wrapped length.
                if (value > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }
                else if (value == 128)
                {
                    // 128 is encoded as 0, and UnpackClassifiedFields maps a width of 0 back to a
                    // 128-byte limit; with all fields present this happens at 64 unparsed bytes.
                    value = 0;
                }

                return (Byte)value;
            }
            set
            {
                // Only the cache is set: below 128 the getter ignores it and recomputes, while 128
                // or more is returned as is and hides all three fields.
                widthCache = value;
            }
        }

        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Accepts only SipUserParameters and then stores nothing, since the constructor
                // already set base.Leaf; any other value throws.
                if (value != TelbezoLeafExtAttribute.SipUserParameters)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SipUserParameters");
                }
            }
        }

        /// <summary>
        /// Returns the read-only collection itself; the descriptor's length-field info reaches the
        /// unparsed bytes through this method.
        /// </summary>
        public IList<Byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>
        /// Check equality for TelbezoExtAttributeValueSipUserParameters.
        /// </summary>
        public Boolean Equals(TelbezoExtAttributeValueSipUserParameters other)
        {
            if (other == null)
            {
                return false;
            }

            // Lists are compared by their entries rather than by reference, and only the presence
            // flags derived from widthCache are compared here, not the cache or the unparsed
            // bytes.
            if ((base.Equals(other))
                && (Account.EntriesEqual(other.Account))
                && (HasAccount == other.HasAccount)
                && (Name.EntriesEqual(other.Name))
                && (HasName == other.HasName)
                && (Password.EntriesEqual(other.Password))
                && (HasPassword == other.HasPassword)
                )
            {
                return true;
            }

            return false;
        }

        public override Boolean Equals(TelbezoExtAttributeValueBase other)
        {
            // IsAssignableFrom lets subclasses of this type reach the typed Equals; other value
            // types give false.
            return (other != null) && typeof(TelbezoExtAttributeValueSipUserParameters).IsAssignableFrom(other.GetType()) && Equals((TelbezoExtAttributeValueSipUserParameters)other);
        }

        /// <summary>
        /// Serializes the object into the provided BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter where the binary representation of this object will be serialized to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base writes its own fields first, then the length byte from Width, so a length
            // above 128 throws before any field bytes are written.
            base.Pack(writer);
            writer.Write(Width);
            // Fields are written only when present, matching how UnpackClassifiedFields reads
            // them; when absent, only the width byte and unparsed bytes follow.
            if (HasAccount)
            {
                for (int index = 0; index < Account.Count; index++)
                {
                    writer.Write(Account[index]);
                }
            }

            if (HasName)
            {
                for (int index = 0; index < Name.Count; index++)
                {
                    writer.Write(Name[index]);
                }
            }

            if (HasPassword)
            {
                for (int index = 0; index < Password.Count; index++)
                {
                    writer.Write(Password[index]);
                }
            }

            // Unparsed bytes go last, in the position they were read from.
            for (int index = 0; index < unparsedBytes.Count; index++)
            {
                writer.Write(unparsedBytes[index]);
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A clone of this instance.  All referenced data will be cloned.</returns>
        public TelbezoExtAttributeValueSipUserParameters CloneSpecific()
        {
            // A fresh object supplies new bounded lists, which the cloned lists below replace.
            var clone = new TelbezoExtAttributeValueSipUserParameters();

            // Clones keep the bounds, so the setters accept them; widthCache and unparsed bytes
            // are copied too.
            clone.Account = Account.Clone();
            clone.Name = Name.Clone();
            clone.Password = Password.Clone();
            clone.widthCache = widthCache;
            // The read-only collection instance is shared with the clone rather than copied.
            clone.unparsedBytes = unparsedBytes;

            return clone;
        }

        /// <summary>
        /// Gets the specific byte length.
        /// </summary>
        /// <returns></returns>
        protected override Int32 GetSpecificByteLength()
        {
            // Mirrors Width plus one for the width byte. With all fields present and no unparsed
            // bytes this is 1 + 16 + 32 + 16 = 65; with a cached width of 128 or more it is 1 plus
            // the unparsed count.
            Int32 width = 0;

            width += unparsedBytes.Count;

            // Add the length of Width
            width += 1;

            if (HasAccount)
            {
                width += 16;
            }

            if (HasName)
            {
                width += 32;
            }

            if (HasPassword)
            {
                width += 16;
            }

            return width;
        }

        /// <summary>
        /// Deserialize all the classified fields in the object by stripping them from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader where the binary representation of the classified fields will be unserialized from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            Byte width = 0;
            try
            {
                width = reader.ReadByte();
                // Builds a new reader of the same runtime type over a ConstrainedStream whose
                // limit comes from the width: 20 gives 20, 0 gives 128, and 128 or more gives 0. A
                // reader type without a single-stream constructor makes this throw, which is
                // reported as a Width failure.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new Utilities.ConstrainedStream(reader.BaseStream, (UInt32)(width != 0 ? (width < 128 ? width : 0) : 128)) });
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // Cached before the fields are read because HasAccount, HasName and HasPassword all
            // test it.
            widthCache = width;

            try
            {
                // Writes into the existing 16 slots in place instead of adding entries, so the
                // list's length stays fixed.
                if (HasAccount)
                {
                    for (int index = 0; index < Account.Count; index++)
                    {
                        Account[index] = reader.ReadByte();
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Account");
            }

            try
            {
                if (HasName)
                {
                    for (int index = 0; index < Name.Count; index++)
                    {
                        Name[index] = reader.ReadByte();
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Name");
            }

            try
            {
                if (HasPassword)
                {
                    for (int index = 0; index < Password.Count; index++)
                    {
                        Password[index] = reader.ReadByte();
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Password");
            }

            // Whatever the constrained reader holds between its position and its reported length
            // after the fields becomes unparsedBytes, so Pack can write it back.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>A clone of the current instance.  All referenced data will be cloned.</returns>
        public override object Clone()
        {
            // Returns the typed clone through the object-typed override.
            return CloneSpecific();
        }
    }
}
