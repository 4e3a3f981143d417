/*
 * A multicast group label fixed to label type IdDa that adds a MAC destination address to the
 * fields of TelbezoMulticastGroupBase. Pack writes the base part and then the six MAC bytes.
 * UnpackClassifiedFields reads only the Da, and GetSpecificByteLength counts only its 6 bytes,
 * leaving the shared fields to the base type. The LblType override lets the label type be read but
 * never changed away from IdDa.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class  TelbezoMulticastGroupDa : TelbezoMulticastGroupBase, IEquatable <TelbezoMulticastGroupDa>
    {

        #region Da

        private MacAddress da;

        #endregion

	    public TelbezoMulticastGroupDa() : base()
	    {
			this.da = new MacAddress ();
			// Sets the label type through base.LblType because this class's own setter only
			// validates and never stores.
			base.LblType = TelbezoMulticastLabelType.IdDa;
		}

		/// <summary>
		/// Length and UserVlan are assigned through the inherited properties; the MacAddress is
		/// stored by reference, not copied.
		/// </summary>
		public TelbezoMulticastGroupDa(byte length, ushort userVlan, MacAddress da) : this()
		{
			this.Length = length;
			this.UserVlan = userVlan;
			this.Da = da;
		}

        public MacAddress Da
        {
            get 
            { 
                return this.da;
            }
            set 
            {
                // Refuses null so that Pack, Equals and Unpack can always dereference Da.
                if (value == this.Da )
                {
                    return;
                }
                else if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.da = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Da"));
            }
        }
        
        /// <summary>
        /// The getter passes through to the base; the setter accepts only IdDa and then stores
        /// nothing, since the constructor already set it; any other value throws.
        /// </summary>
        public override TelbezoMulticastLabelType LblType
        {
            get
            {
                return base.LblType;
            }
            set
            {
                if (value != TelbezoMulticastLabelType.IdDa )
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDa");
                }
            }
        }
        #region Equals
        public bool Equals(TelbezoMulticastGroupDa other)
        {
            if (other == null)
            {
                return false;
            }

            // Combines the base-type comparison with a MacAddress comparison of Da.
            bool result = base.Equals(other) && this.Da.Equals(other.Da);
            return result;
        }

        public override bool Equals(TelbezoMulticastGroupBase other)
        {
            // Returns false for a group whose runtime type is not this class or derived from it,
            // so groups with other label types never compare equal to this one.
            return other != null && typeof(TelbezoMulticastGroupDa).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoMulticastGroupDa)other);
        }
        #endregion

        #region Output pack

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            this.Da.Pack(writer);
        }

        /// <summary>
        /// Copies Length and UserVlan and a cloned Da; the label type comes from the constructor
        /// instead of being copied.
        /// </summary>
        public TelbezoMulticastGroupDa CloneSpecific()
        {
            TelbezoMulticastGroupDa clone = new TelbezoMulticastGroupDa ();
            clone.Length = this.Length;
            clone.UserVlan = this.UserVlan;
            clone.Da = this.Da.Clone();
            return clone;
        }

		/// <summary>
		/// Counts only the six MAC address bytes written after the base part.
		/// </summary>
		protected override int GetSpecificByteLength()
        {
            int count = 0;
            count += 6; //da
            return count;
        }

        #endregion

        #region ICustomType Implementations

        /// <summary>
        /// The existing MacAddress is unpacked in place, so no Da PropertyChanged is raised here;
        /// any failure is reported as MessageUnpackException for "Da".
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                this.Da.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Da");
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

    }
}
