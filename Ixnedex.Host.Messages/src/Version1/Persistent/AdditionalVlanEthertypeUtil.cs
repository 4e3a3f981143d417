/*
 * Keeps a local copy of the additional VLAN ethertype settings (AltEthType, UseUp and UseDown)
 * bound to one OLT connection, and raises PropertyChanged whenever one of them changes. TryGet
 * reads the settings from the OLT and copies them in, while TrySet sends the current values in a
 * Set request; Get and Set do the same but throw on error. Pack and Unpack use a fixed four-byte
 * form: the ushort first, then the two flags. A null connection, as left by the parameterless
 * constructor, has to be replaced through ReInitializeOltConnection before any Get or Set.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;

    public class AdditionalVlanEthertypeUtil : PackableNotifyBase, ICloneable, IEquatable<AdditionalVlanEthertypeUtil>
    {
        /// <summary>
        /// The backing fields are set directly rather than through the properties, so construction
        /// raises no PropertyChanged.
        /// </summary>
        public AdditionalVlanEthertypeUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.altEthType = 0;
            this.useUp = false;
            this.useDown = false;
        }

        public AdditionalVlanEthertypeUtil()
            : this(null)
        {
        }

        public ushort AltEthType
        {
            get
            {
                return this.altEthType;
            }
            set
            {
                // Only a real change raises PropertyChanged; assigning the current value does
                // nothing.
                if (value == this.AltEthType) return;
                this.altEthType = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("AltEthType"));
            }
        }

        public bool UseUp
        {
            get
            {
                return this.useUp;
            }
            set
            {
                if (value == this.UseUp) return;
                this.useUp = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UseUp"));
            }
        }

        public bool UseDown
        {
            get
            {
                return this.useDown;
            }
            set
            {
                if (value == this.UseDown) return;
                this.useDown = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UseDown"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // When the send fails, the local values are left as they were, because TryGet copies
            // them only on success.
            this.TryGet().ThrowErrorExceptions();
        }

        public GetAdditionalVlanEthertypeRequest.SendResult TryGet()
        {
            var request = new GetAdditionalVlanEthertypeRequest();
            var result = request.TrySend(this.olt);
            // Each value is copied through its setter, so PropertyChanged fires only for values
            // that differ from the old ones; on failure nothing changes.
            if (result.IsSuccess)
            {
                this.AltEthType = result.Response.AltEthType;
                this.UseUp = result.Response.UseUp;
                this.UseDown = result.Response.UseDown;
            }
            return result;
        }

        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        public SetAdditionalVlanEthertypeRequest.SendResult TrySet()
        {
            // The request is built from the values held at call time, and the reply does not
            // change them.
            var request = new SetAdditionalVlanEthertypeRequest();
            request.AltEthType = this.AltEthType;
            request.UseUp = this.UseUp;
            request.UseDown = this.UseDown;
            var result = request.TrySend(this.olt);
            return result;
        }

        public AdditionalVlanEthertypeUtil Clone()
        {
            // The clone shares the same connection object; the three values are copied through the
            // setters.
            var clone = new AdditionalVlanEthertypeUtil(this.olt);
            clone.AltEthType = this.AltEthType;
            clone.UseUp = this.UseUp;
            clone.UseDown = this.UseDown;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Compares only the three settings and ignores the connection, so two instances bound to
        /// different OLTs with equal settings are equal.
        /// </summary>
        public bool Equals(AdditionalVlanEthertypeUtil other)
        {
            if (other == null) return false;
            return (
                this.AltEthType.Equals(other.AltEthType)
                && this.UseUp.Equals(other.UseUp)
                && this.UseDown.Equals(other.UseDown)
            );
        }

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the ushort as two little-endian bytes and each bool as one byte,
            // four bytes in all; Unpack has to read in this same order.
            writer.Write(this.AltEthType);
            writer.Write(this.UseUp);
            writer.Write(this.UseDown);
        }

        /// <summary>
        /// Each read is wrapped so that a short stream or a read error becomes a
        /// MessageUnpackException naming the field that failed; fields read before the failure keep
        /// their new values and have already raised their change events.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            /* Unpack this.AltEthType */
            try
            {
                this.AltEthType = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AltEthType");
            }
            
            /* Unpack this.UseUp */
            try
            {
                this.UseUp = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UseUp");
            }
            
            /* Unpack this.UseDown */
            try
            {
                this.UseDown = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UseDown");
            }
        }

        /// <summary>
        /// Null when the instance is built with the parameterless constructor.
        /// </summary>
        private OltCommunication olt;

        private ushort altEthType;

        private bool useUp;

        private bool useDown;
    }
}
