/*
 * Holds an IGMP VLAN entry made of two VlanTag values and a one-byte group limit, packed and
 * unpacked in a fixed order: EponVlan, UserVlan, then MaxAllowedGroups. GetByteLength returns a
 * constant 5 bytes, which counts 2 bytes for each VlanTag. Property setters skip equal values,
 * raise PropertyChanged otherwise and reject null tags, so neither tag can become null. Clone
 * builds a new instance from the tags' own Clone results.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraOnuIgmpVlan : PackableNotifyBase, ICustomType, IBytePackable , IEquatable < BeltaraOnuIgmpVlan >
    {
        private VlanTag eponVlan;

        private VlanTag userVlan;

        private byte maxAllowedGroups;
        /// <summary>
        /// Both tags start as new VlanTag instances, so Pack, Equals and Unpack can use them
        /// without null checks.
        /// </summary>
        public BeltaraOnuIgmpVlan()
        {
            this.eponVlan = new VlanTag();
            this.userVlan = new VlanTag();
            this.maxAllowedGroups = 0;
        }
        /// <summary>
        /// Values go through the setters after this(), so a null tag throws ArgumentNullException.
        /// </summary>
        public BeltaraOnuIgmpVlan( VlanTag eponVlan,  VlanTag userVlan,  byte maxAllowedGroups ) : this()
        {
            this.EponVlan = eponVlan;
            this.UserVlan = userVlan;
            this.MaxAllowedGroups = maxAllowedGroups;
        }

        public VlanTag EponVlan
        {
            get
            {
                return this.eponVlan;
            }
            set
            {
                if ( value == this.EponVlan )
                {
                    return;
                }
                // The equality check comes first, so assigning the current tag returns before the
                // null check is reached.
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                this.eponVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponVlan"));
            }
        }

        public VlanTag UserVlan
        {
            get
            {
                return this.userVlan;
            }
            set
            {
                if ( value == this.UserVlan )
                {
                    return;
                }
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                this.userVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserVlan"));
            }
        }

        public  byte MaxAllowedGroups
        {
            get
            {
                return this.maxAllowedGroups;
            }
            set
            {
                if ( value == this.MaxAllowedGroups )
                {
                    return;
                }
                this.maxAllowedGroups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxAllowedGroups"));
            }
        }
        public bool Equals( BeltaraOnuIgmpVlan other )
        {
            if ( other == null )
            {
                return false;
            }

            // Tags are compared with VlanTag.Equals, not by reference.
            return ( this.EponVlan.Equals( other.EponVlan )
                 && this.UserVlan.Equals( other.UserVlan )
                 && this.MaxAllowedGroups.Equals( other.MaxAllowedGroups )
                );
        }
        public override void Pack( BinaryWriter writer )
        {
            this.EponVlan.Pack( writer );
            this.UserVlan.Pack( writer );
            writer.Write ( this.MaxAllowedGroups );
        }

        public  BeltaraOnuIgmpVlan Clone()
        {
            var clone = new BeltaraOnuIgmpVlan();
            // Tags are copied through VlanTag.Clone rather than shared with the original.
            clone.EponVlan                 = this.EponVlan.Clone();
            clone.UserVlan                 = this.UserVlan.Clone();
            clone.MaxAllowedGroups         = this.MaxAllowedGroups;

           return clone;
        }
        public int GetByteLength()
        {
            int bytes = 0;

            bytes +=  2; //this.EponVlan
            bytes +=  2; //this.UserVlan
            bytes +=  1; //this.MaxAllowedGroups
            
            return bytes;
        }


        /// <summary>
        /// Each field is read in its own try block, so a failure rethrows as a
        /// MessageUnpackException naming that field; the tags are filled in place, so a failure
        /// partway leaves the earlier fields already changed.
        /// </summary>
        public override void Unpack( BinaryReader reader )
        {

            try 
            {
                this.EponVlan.Unpack( reader );
            }
            catch ( Exception )
            {
                throw new MessageUnpackException ( "EponVlan" );
             }
            try 
            {
                this.UserVlan.Unpack( reader );
            }
            catch ( Exception )
            {
                throw new MessageUnpackException ( "UserVlan" );
             }
            try 
            {
                // Assigned through the setter, so a byte equal to the current limit raises no
                // change event.
                this.MaxAllowedGroups = reader.ReadByte ();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException ( "MaxAllowedGroups" );
             }


        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    }
}
