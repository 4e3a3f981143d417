using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Manage encryption mode and key exchange timeout defaults
    /// </summary>
    public class EncryptionModeDefaultUtil : PackableNotifyBase, ICloneable, IEquatable<EncryptionModeDefaultUtil>
    {
        // Hidden data member
        OltCommunication olt;

        // Public data members.
        PortLabel targetPort;
        /// <summary>
        /// Mode goes on the wire as one byte, so its enum values must fit in 0 to 255.
        /// </summary>
        EncryptMode mode;
        UInt16 keyExchangeTimeout;

        /// <summary>
        /// The connection may be null here; it must be set with ReInitializeOltConnection before
        /// Get or Set send anything.
        /// </summary>
        public EncryptionModeDefaultUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            targetPort = new PortLabel();
            this.mode = EncryptMode.None;
            this.keyExchangeTimeout = default(UInt16);
        }

        /// <summary>
        /// EncryptionModeDefaultUtil constructor with no OltConnection
        /// </summary>
        public EncryptionModeDefaultUtil() : this(null)
        {
        }

        /// <summary>
        /// Target OLT EPON port
        /// </summary>
        public PortLabel TargetPort
        {
            get
            {
                return targetPort;
            }

            set
            {
                // OnPropertyChanged is fired below only if the incoming value is
                // different from the value already assigned.
                if (value == this.TargetPort)
                {
                    return;
                }
                else if (value == null)
                {
                    // Any other null is refused so Pack, Equals and Clone can rely on a port being
                    // present.
                    throw new ArgumentNullException();
                }

                targetPort = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Mode to put the link into
        /// </summary>
        public EncryptMode Mode
        {
            get
            {
                return this.mode;
            }

            set
            {
                // OnPropertyChanged is fired below only if the incoming value is
                // different from the value already assigned.
                if (value == this.Mode)
                {
                    return;
                }

                this.mode = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }

        /// <summary>
        /// Key exchange timeout for mode (seconds)
        /// </summary>
        public UInt16 KeyExchangeTimeout
        {
            get
            {
                return this.keyExchangeTimeout;
            }

            set
            {
                // OnPropertyChanged is fired below only if the incoming value is
                // different from the value already assigned.
                if (value == this.KeyExchangeTimeout)
                {
                    return;
                }

                this.keyExchangeTimeout = value;

                OnPropertyChanged(new PropertyChangedEventArgs("KeyExchangeTimeout"));
            }
        }

        /// <summary>
        /// Change the OltCommunication object this Utility object will use to
        /// send OLT messages.
        /// </summary>
        /// <param name="olt"></param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Get the Encryption Mode Default.
        /// Throws an exception if not successful.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Get the Encryption Mode Default.
        /// </summary>
        /// <returns>object containing response message and various error codes.</returns>
        public GetEncryptionModeDefaultRequest.SendResult TryGet()
        {
            var req = new GetEncryptionModeDefaultRequest();

            req.TargetPort = this.TargetPort;

            // The properties below are only overwritten on success, so a failed read leaves the
            // earlier values in place.
            var result = req.TrySend(olt);

            if (result.IsSuccess)
            {
                // Assigning through the properties raises change events only for values that
                // actually differ from what was held.
                this.TargetPort = result.Response.TargetPort;
                this.Mode = result.Response.Mode;
                this.KeyExchangeTimeout = result.Response.KeyExchangeTimeout;
            }

            return result;
        }

        /// <summary>
        /// Set the Encryption Mode Default.
        /// Throws an exception if not successful.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Set the Encryption Mode Default.
        /// </summary>
        /// <returns>object containing response message and various error codes.</returns>
        public SetEncryptionModeDefaultRequest.SendResult TrySet()
        {
            var req = new SetEncryptionModeDefaultRequest();

            req.TargetPort = this.TargetPort;
            req.Mode = this.Mode;
            req.KeyExchangeTimeout = this.KeyExchangeTimeout;

            var result = req.TrySend(olt);

            if (result.IsSuccess)
            {
                // Only the port is read back, since a write reply carries no mode or timeout;
                // those keep the values just sent.
                this.TargetPort = result.Response.TargetPort;
            }

            return result;
        }

        /// <summary>
        /// Create a copy of this EncryptionModeDefaultUtil object.
        /// </summary>
        /// <returns></returns>
        public EncryptionModeDefaultUtil Clone()
        {
            // The port is cloned so the copy and this object never share one PortLabel; the
            // connection itself is shared.
            var clone = new EncryptionModeDefaultUtil(this.olt);

            clone.TargetPort = this.TargetPort.Clone();
            clone.Mode = this.Mode;
            clone.KeyExchangeTimeout = this.KeyExchangeTimeout;

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(EncryptionModeDefaultUtil other)
        {
            if (((Object)other) == null)
                return false;

            // Equality ignores the connection, so two objects for different OLTs with the same
            // values compare equal.
            return  this.TargetPort.Equals(other.TargetPort) &&
                this.Mode.Equals(other.Mode) &&
                this.KeyExchangeTimeout.Equals(other.KeyExchangeTimeout);
        }

        /// <summary>
        /// Wire layout: port, then mode as one byte, then timeout as UInt16 in BinaryWriter's
        /// little-endian order; Unpack reads the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
            writer.Write((byte)this.Mode);
            writer.Write(this.KeyExchangeTimeout);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each read is wrapped so a short or bad buffer reports the field that failed instead
            // of a bare stream error.
            try { this.TargetPort.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetPort"); }

            // The byte is cast without a range check, so an unknown mode value is kept as an
            // unnamed enum value.
            try { this.Mode = (EncryptMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Mode"); }

            try { this.KeyExchangeTimeout = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("KeyExchangeTimeout"); }
        }
    }
}
