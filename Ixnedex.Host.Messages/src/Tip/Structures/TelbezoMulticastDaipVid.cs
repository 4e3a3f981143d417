/*
 * Pairs a 16-bit user id, an IpAddress and a 16-bit VLAN id, and packs them in that order as 2 + 4
 * + 2 = 8 bytes. The two ushort fields follow the usual notify-on-change setters. Ip is a
 * reference: its setter refuses null, Unpack fills the existing object in place, and Clone makes a
 * copy of it instead of sharing it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class  TelbezoMulticastDaipVid : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable <TelbezoMulticastDaipVid>
    {

        #region Userid

        private ushort userid;

        #endregion
        #region Ip

        /// <summary>
        /// Starts as a new IpAddress in the constructor and can only be replaced through a setter
        /// that refuses null, so Pack, Unpack, Equals and Clone can all dereference it.
        /// </summary>
        private IpAddress ip;

        #endregion
        #region Vid

        private ushort vid;

        #endregion

	    public TelbezoMulticastDaipVid() : base()
	    {
			this.userid = 0;
			this.ip = new IpAddress ();
			this.vid = 0;
		}

		/// <summary>
		/// The IpAddress argument is stored by reference through the setter, so the caller's object
		/// is shared rather than copied, and passing null throws ArgumentNullException.
		/// </summary>
		public TelbezoMulticastDaipVid(ushort userid, IpAddress ip, ushort vid) : this()
		{
			this.Userid = userid;
			this.Ip = ip;
			this.Vid = vid;
		}

        public ushort Userid
        {
            get 
            { 
                return this.userid;
            }
            set 
            {
                if (value == this.Userid )
                {
                    return;
                }

                this.userid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Userid"));
            }
        }

        public IpAddress Ip
        {
            get 
            { 
                return this.ip;
            }
            // Null is refused with ArgumentNullException after the equality check, keeping the
            // field non-null for every method that dereferences it.
            set 
            {
                if (value == this.Ip )
                {
                    return;
                }
                else if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.ip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ip"));
            }
        }

        public ushort Vid
        {
            get 
            { 
                return this.vid;
            }
            set 
            {
                if (value == this.Vid )
                {
                    return;
                }

                this.vid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
            }
        }
        #region Equals
        public bool Equals(TelbezoMulticastDaipVid other)
        {
            if (other == null)
            {
                return false;
            }

            // Delegates the address comparison to IpAddress.Equals; this relies on Ip never being
            // null.
            bool result = this.Userid.Equals(other.Userid)   && this.Ip.Equals(other.Ip)   && this.Vid.Equals(other.Vid )   ;
            return result;
        }

        #endregion

        #region Output pack

        /// <summary>
        /// The address bytes come from IpAddress.Pack, written between the two BinaryWriter
        /// ushorts, so the order is user id, address, VLAN id.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.userid);
            this.ip.Pack(writer);
            writer.Write(this.vid);
        }

        /// <summary>
        /// Copies Ip with IpAddress.Clone, so changing the clone's address object does not affect
        /// the source.
        /// </summary>
        public TelbezoMulticastDaipVid Clone()
        {
            TelbezoMulticastDaipVid clone = new TelbezoMulticastDaipVid ();
            clone.Userid = this.Userid;
            clone.Ip = this.Ip.Clone();
            clone.Vid = this.Vid;
            return clone;
        }

		/// <summary>
		/// 2 for the user id + 4 for the address + 2 for the VLAN id = 8 bytes.
		/// </summary>
		public int GetByteLength()
        {
            int count = 0;
            count += 2; //userid
            count += 4; //ip
            count += 2; //vid
            return count;
        }

        #endregion

        #region ICustomType Implementations

        /// <summary>
        /// Ip is filled in place by IpAddress.Unpack instead of being replaced through the setter,
        /// so this class raises no Ip notification, and anyone holding the object returned by Ip
        /// sees the new address.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Userid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Userid");
            }

            try
            {
                this.Ip.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Ip");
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

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
