/*
 * Provides a property-bag wrapper for sending a DeleteIpv6DynamicBindings request over a stored
 * OLT connection. TryDelete copies DestID, Duid, PrefixLen and Addr into a fresh request and sends
 * it. On success it writes the response's DestID back through the property. Delete runs TryDelete
 * and turns error results into exceptions. Pack and Unpack serialize the same four fields in one
 * fixed order, and Clone and Equals cover them too, but neither Equals nor Pack looks at the
 * connection.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DeleteIpv6DynamicBindingsUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteIpv6DynamicBindingsUtil>
    {
        /// <summary>
        /// The connection TryDelete sends over. It is left null by the parameterless constructor
        /// until ReInitializeOltConnection is called.
        /// </summary>
        private OltCommunication olt;
        private ushort destID;
        /// <summary>
        /// Never null after construction, because the setter rejects null. Pack and Unpack rely on
        /// this.
        /// </summary>
        private Duid duid;
        private byte prefixLen;
        private Ipv6Address addr;

        /// <summary>
        /// Routes the connection through ReInitializeOltConnection, then sets defaults: DestID 0,
        /// PrefixLen 0, and an empty Duid and Ipv6Address.
        /// </summary>
        public DeleteIpv6DynamicBindingsUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.destID = 0;
            this.duid = new Duid();
            this.prefixLen = 0;
            this.addr = new Ipv6Address();
        }

        public DeleteIpv6DynamicBindingsUtil()
            : this(null)
        {
        }

        public ushort DestID
        {
            get { return this.destID; }
            set
            {
                // Returning early on an equal value means PropertyChanged fires only for real
                // changes.
                if (value == this.DestID)
                    return;
                this.destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        public Duid Duid
        {
            get { return this.duid; }
            set
            {
                // The casts make this a reference comparison. An equal but distinct Duid object
                // still replaces the field and raises PropertyChanged.
                if ((object)value == (object)this.Duid)
                    return;
                // Comes after the identity check. Since the field is never null, assigning null
                // always reaches the throw.
                if (value == null)
                    throw new ArgumentNullException();
                this.duid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Duid"));
            }
        }

        public byte PrefixLen
        {
            get { return this.prefixLen; }
            set
            {
                if (value == this.PrefixLen)
                    return;
                this.prefixLen = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrefixLen"));
            }
        }

        public Ipv6Address Addr
        {
            get { return this.addr; }
            set
            {
                // Uses Ipv6Address's own == operator, unlike Duid's reference check.
                if (value == this.Addr)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.addr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Addr"));
            }
        }

        /// <summary>
        /// Only swaps the connection and leaves the four field values alone. Clones made earlier
        /// keep the old connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Same send as TryDelete, but failures surface as exceptions instead of a result to
        /// inspect.
        /// </summary>
        public void Delete()
        {
            this.TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Builds a new request on each call from the current property values.
        /// </summary>
        public DeleteIpv6DynamicBindingsRequest.SendResult TryDelete()
        {
            var request = new DeleteIpv6DynamicBindingsRequest();
            request.DestID = this.DestID;
            request.Duid = this.Duid;
            request.PrefixLen = this.PrefixLen;
            request.Addr = this.Addr;
            var result = request.TrySend(this.olt);
            // On failure nothing on this object changes. On success the DestID setter raises
            // PropertyChanged only if the response's value differs.
            if (result.IsSuccess)
            {
                this.DestID = result.Response.DestID;
            }
            return result;
        }

        /// <summary>
        /// Duid and Addr get their own copies via Clone, so changes to the copy's structures do not
        /// reach this object. The connection reference is shared.
        /// </summary>
        public DeleteIpv6DynamicBindingsUtil Clone()
        {
            DeleteIpv6DynamicBindingsUtil that = new DeleteIpv6DynamicBindingsUtil(this.olt);
            that.DestID = this.DestID;
            that.Duid = this.Duid.Clone();
            that.PrefixLen = this.PrefixLen;
            that.Addr = this.Addr.Clone();
            return that;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Compares the four message fields in order and stops at the first difference. The
        /// connection is ignored, so two objects on different OLTs can be equal.
        /// </summary>
        public bool Equals(DeleteIpv6DynamicBindingsUtil other)
        {
            if (other == null)
                return false;
            if (!this.DestID.Equals(other.DestID))
                return false;
            if (!this.Duid.Equals(other.Duid))
                return false;
            if (!this.PrefixLen.Equals(other.PrefixLen))
                return false;
            if (!this.Addr.Equals(other.Addr))
                return false;
            return true;
        }
        /// <summary>
        /// The write order DestID (2 bytes), Duid, PrefixLen (1 byte), Addr must match the read
        /// order in Unpack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.DestID);
            this.Duid.Pack(writer);
            writer.Write(this.PrefixLen);
            this.Addr.Pack(writer);
        }
        /// <summary>
        /// Duid and Addr are filled in place rather than replaced. If a later field fails, the
        /// earlier fields already hold the new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
            try
            {
                this.Duid.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Catches only MessageUnpackException. It prefixes "Duid" to the inner FailurePath
                // so the failing nested field stays visible; any other exception type propagates
                // unwrapped.
                throw new MessageUnpackException("Duid", ex.FailurePath);
            }
            try
            {
                this.PrefixLen = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PrefixLen");
            }
            try
            {
                // Any exception here is rewrapped with just "Addr", so no inner path is carried
                // along.
                this.Addr.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Addr");
            }
        }
    }
}
