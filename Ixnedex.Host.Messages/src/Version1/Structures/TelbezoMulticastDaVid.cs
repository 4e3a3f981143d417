using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// A configuration structure used for multicast tagged VLANs. It effectively has three parts:
    /// UserVid, a user supplied ID that is needed to upload this multicast group information - overhead
    /// Da, the MAC DA of the multicast group
    /// Vid, the VID to use for this multicast group
    /// </summary>
    public class TelbezoMulticastDaVid : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoMulticastDaVid>
    {
        #region Fields
        private ushort userVid;
        private MacAddress da;
        private ushort vid;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Instantiates a new TelbezoMulticastDaVid with random data.
        /// </summary>
        public TelbezoMulticastDaVid()
        {
            // The ushort fields start at zero and only the MAC is newly created, so Da is never
            // null.
            userVid = 0;
            da = new MacAddress();
            vid = 0;
        }
        
        /// <summary>
        /// Instantiates a new TelbezoMulticastDaVid with the specified data
        /// </summary>
        public TelbezoMulticastDaVid(ushort userVid, MacAddress da, ushort vid)
            : this()
        {
            UserVid = userVid;
            Da = da;
            Vid = vid;
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// A 2-byte value that is used to correlate multicast group data -- used to limit the scale
        /// of reserved multicast group IDs
        /// </summary>
        public ushort UserVid
        {
            get { return userVid; }
            set
            {
                // Setting an unchanged value raises no PropertyChanged.
                if (value == UserVid)
                    return;
                userVid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserVid"));
            }
        }

        /// <summary>
        /// A 6-byte MAC DA that defines the multicast group
        /// </summary>
        public MacAddress Da
        {
            get { return da; }
            set
            {
                // The check uses ==, so whether an equal but distinct MacAddress is skipped
                // depends on MacAddress's operator.
                if (value == Da)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                da = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Da"));
            }
        }

        /// <summary>
        /// The VID associated with this multicast frame
        /// </summary>
        public ushort Vid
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

        #region Equality
        /// <summary>
        /// Compares for equality against another TelbezoMulticastDaVid. Fields are compared as follows:
        /// UserVid, directly
        /// Da, as MacAddress types
        /// Vid, directly
        /// </summary>
        public bool Equals(TelbezoMulticastDaVid other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return UserVid.Equals(other.UserVid) &&
            Da.Equals(other.Da) &&
            Vid.Equals(other.Vid);
        }
        #endregion

        #region Packing methods
        /// <summary>
        /// Packs this structure into a BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to use</param>
        public override void Pack(BinaryWriter writer)
        {
            // The layout is 2 bytes of UserVid, 6 of Da and 2 of Vid. BinaryWriter writes the
            // ushorts little-endian.
            writer.Write(UserVid);
            Da.Pack(writer);
            writer.Write(Vid);
        }

        /// <summary>
        /// Returns a deep copy of this structure
        /// </summary>
        public TelbezoMulticastDaVid Clone()
        {
            TelbezoMulticastDaVid clone = new TelbezoMulticastDaVid();
            clone.UserVid = UserVid;
            clone.Da = Da.Clone();
            clone.Vid = Vid;

            return clone;
        }

        /// <summary>
        /// Returns the packed length of the object, in bytes
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
			
            // With 2 + 6 + 2, the total is 10 bytes.
            length += sizeof(ushort); // userVid
			length += 6; // da
			length += sizeof(ushort); // vid

            return length;
        }

        /// <summary>
        /// A method that assigns this structure's field values based on a supplied stream
        /// </summary>
        /// <param name="reader">The BinaryReader that the structure is unpacked from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try so the failure names the field that ran out or was
            // malformed. Fields read earlier stay assigned when a later one fails.
            try
            {
                UserVid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UserVid");
            }
            try
            {
                Da.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Da");
            }
            try
            {
                Vid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Vid");
            }
        }
        #endregion

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
