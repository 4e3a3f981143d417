using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// VlanStuffingOptionUtil
    /// </summary>
    public class VlanStuffingOptionUtil : PackableNotifyBase, ICloneable, IEquatable<VlanStuffingOptionUtil>
    {
        #region Members

        private OltCommunication olt;
        private bool stuffTags;
        private ushort reserved;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Constructs the object, setting it to default
        /// </summary>
        public VlanStuffingOptionUtil(OltCommunication olt)
            : base()
        {
            // A null connection is allowed here; Get and Set then use whatever connection has been
            // supplied through ReInitializeOltConnection.
            this.ReInitializeOltConnection(olt);
            this.stuffTags = false;
            this.reserved = 0;
        }
        
        /// <summary>
        /// Constructs the object, setting it to default
		/// </summary>
        public VlanStuffingOptionUtil()
            : this(null)
        {
        }

        #endregion Constructors

        #region Properties


        /// <summary>
        /// Stuff tags
        /// </summary>
        public bool StuffTags
        {
            get
            {
                return this.stuffTags;
            }

            set
            {
                if (value == this.StuffTags)
                {
                    return;
                }
                this.stuffTags = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StuffTags"));
            }
        }

        /// <summary>
        /// Set to 0
        /// </summary>
        public ushort Reserved
        {
            get
            {
                return this.reserved;
            }

            set
            {
                if (value == this.Reserved)
                {
                    return;
                }
                this.reserved = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Re-creates Olt object
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Replaces only the connection; the local settings are kept.
            this.olt = olt;
        }

        /// <summary>
        /// Gets information from olt and populates local values.
        /// Throws exceptions on failure.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets information from olt and populates local values.
        /// Non-throwing version.
        /// </summary>
        public GetVlanStuffingOptionRequest.SendResult TryGet()
        {
            GetVlanStuffingOptionRequest request = new GetVlanStuffingOptionRequest();
            GetVlanStuffingOptionRequest.SendResult result = request.TrySend(this.olt);
            // Local values change only on success, so a failed get leaves the earlier settings in
            // place.
            if (result.IsSuccess)
            {
                this.StuffTags = result.Response.StuffTags;
                this.Reserved = result.Response.Reserved;
            }
            return result;
        }

        /// <summary>
        /// Assigns the current local values to the olt.  Throws exceptions on failure.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Assigns the current local values to the olt.  Non-throwing version.
        /// </summary>
        public SetVlanStuffingOptionRequest.SendResult TrySet()
        {
            // Sends the current local values as they are, including Reserved.
            SetVlanStuffingOptionRequest request = new SetVlanStuffingOptionRequest();
            request.StuffTags = this.StuffTags;
            request.Reserved = this.Reserved;
            SetVlanStuffingOptionRequest.SendResult result = request.TrySend(this.olt);
            return result;
        }

        /// <summary>
        /// ICloneable.Clone
        /// </summary>
        public VlanStuffingOptionUtil Clone()
        {
            // The clone shares this instance's connection object.
            VlanStuffingOptionUtil clone = new VlanStuffingOptionUtil(this.olt);
            clone.StuffTags = this.StuffTags;
            clone.Reserved = this.Reserved;
            return clone;
        }

        #endregion Methods

        #region IPackable implementations

        /// <summary>
        /// IPackable.Pack implementation.
        /// Serializes the data to the specified writer in big endian format.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Writes 3 bytes: a 0 or 1 flag byte, then the 2-byte Reserved.
            writer.Write((byte)(this.StuffTags == true ? 1 : 0));
            writer.Write((UInt16)this.Reserved);
        }

        /// <summary>
        /// IPackable.Unpack implementation.
        /// Deserializes the data from the specified reader in big endian format.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // ReadBoolean takes any nonzero byte as true, so a packed 1 reads back as true.
            try { this.StuffTags = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("StuffTags"); }
            
            try { this.Reserved = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Reserved"); }
        }

        #endregion IPackable implementations

        #region IEquatable implementations

        /// <summary>
        /// Tests for equality against another typed object (CLR special method).
        /// </summary>
        public bool Equals(VlanStuffingOptionUtil other)
        {
            // The connection is not compared; only the two settings count.
            if (other == null)
            {
                return false;
            }
            if (this.StuffTags.Equals(other.StuffTags) == false) return false;
            if (this.Reserved.Equals(other.Reserved) == false) return false;
            return true;
        }

        #endregion IEquatable implementations

        #region ICloneable implementations

        object ICloneable.Clone()
        { 
            return this.Clone();
        }

        #endregion
    }
}
