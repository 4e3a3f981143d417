/*
 * Carries the parameters of an autonomous IPv4 IP/MAC binding event: a 16-bit destination ID, the
 * client MAC and IP, the link MAC and the forwarding MAC. Pack writes these in that order, and
 * Unpack reads them back in the same order, each in its own try block so a failure names the
 * field. GetByteLength returns a fixed 24 bytes from hard-coded sizes. The address fields start as
 * new default instances, and Clone and Equals work field by field.
 */
using Ixnedex.Host.MessageFramework;
using System;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class AutoIPv4BindParams : PackableNotifyBase, ICustomType, IEquatable<AutoIPv4BindParams>, ICloneable
    {
        private ushort destID;
        /// <summary>
        /// The address fields begin as default instances and are later refilled in place by Unpack,
        /// not replaced.
        /// </summary>
        private Utilities.MacAddress clientMac;
        private Utilities.IpAddress clientIP;
        private Utilities.MacAddress linkMac;
        private Utilities.MacAddress forwardingMac;

        public AutoIPv4BindParams()
        {
            this.destID = 0;
            this.clientMac = new Utilities.MacAddress();
            this.clientIP = new Utilities.IpAddress();
            this.linkMac = new Utilities.MacAddress();
            this.forwardingMac = new Utilities.MacAddress();
        }

        /// <summary>
        /// The arguments go through the property setters, so each one is subject to their equality
        /// and null checks.
        /// </summary>
        public AutoIPv4BindParams(UInt16 destID, Utilities.MacAddress clientMac, Utilities.IpAddress clientIP, Utilities.MacAddress linkMac, Utilities.MacAddress forwardingMac) : this()
        {
            this.DestID = destID;
            this.ClientMac = clientMac;
            this.ClientIP = clientIP;
            this.LinkMac = linkMac;
            this.ForwardingMac = forwardingMac;
        }



        public ushort DestID
        {
            get
            {
                return this.destID;
            }
            set
            {
                if (value == this.DestID) return;
                this.destID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        public Utilities.MacAddress ClientMac
        {
            get
            {
                return this.clientMac;
            }
            set
            {
                // The == check runs before the null check. A value it finds equal to the current
                // address is skipped without PropertyChanged, and the other address setters check
                // in the same order.
                if (value == this.ClientMac) return;
                if (value == null) throw new ArgumentNullException();
                this.clientMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ClientMac"));
            }
        }

        public Utilities.IpAddress ClientIP
        {
            get
            {
                return this.clientIP;
            }
            set
            {
                if (value == this.ClientIP) return;
                if (value == null) throw new ArgumentNullException();
                this.clientIP = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ClientIP"));
            }
        }

        public Utilities.MacAddress LinkMac
        {
            get
            {
                return this.linkMac;
            }
            set
            {
                if (value == this.LinkMac) return;
                if (value == null) throw new ArgumentNullException();
                this.linkMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        public Utilities.MacAddress ForwardingMac
        {
            get
            {
                return this.forwardingMac;
            }
            set
            {
                if (value == this.ForwardingMac) return;
                if (value == null) throw new ArgumentNullException();
                this.forwardingMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ForwardingMac"));
            }
        }

        public Boolean Equals(AutoIPv4BindParams other)
        {
            if (other == null) return false;
            // ClientIP is compared through Object.Equals, so the result depends on IpAddress's
            // override of Equals. The other fields use their own Equals.
            return this.DestID.Equals(other.DestID) && this.ClientMac.Equals(other.ClientMac) && ((System.Object)(this.ClientIP)).Equals((System.Object)(other.ClientIP)) && this.LinkMac.Equals(other.LinkMac) && this.ForwardingMac.Equals(other.ForwardingMac);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // DestID is written as a little-endian UInt16, then each address writes itself; Unpack
            // must read in exactly this order.
            writer.Write(this.DestID);
            this.ClientMac.Pack(writer);
            this.ClientIP.Pack(writer);
            this.LinkMac.Pack(writer);
            this.ForwardingMac.Pack(writer);
        }

        public AutoIPv4BindParams Clone()
        {
            var clone = new AutoIPv4BindParams();
            clone.DestID = this.DestID;
            // Each address is cloned, so the copy shares no address instance with this object.
            clone.ClientMac = this.ClientMac.Clone();
            clone.ClientIP = this.ClientIP.Clone();
            clone.LinkMac = this.LinkMac.Clone();
            clone.ForwardingMac = this.ForwardingMac.Clone();
            return clone;
        }



        public int GetByteLength()
        {
            int length = 0;

            // Fixed sizes are used instead of calling each field's GetByteLength: 2 for DestID, 6
            // for each MAC and 4 for the IP, so 2+6+4+6+6 = 24.
            length += 2;
            length += 6;
            length += 4;
            length += 6;
            length += 6;

            return length;
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Only DestID goes through its setter. The addresses below are unpacked into their
                // existing instances, which raises no PropertyChanged for them. If a later field
                // fails, the earlier fields have already been overwritten.
                this.DestID = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("DestID");
            }
            try
            {
                // Each address reads its own bytes from the shared reader, so the stream position
                // carries over from one field to the next.
                this.ClientMac.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("ClientMac");
            }
            try
            {
                this.ClientIP.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("ClientIP");
            }
            try
            {
                this.LinkMac.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
            try
            {
                this.ForwardingMac.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("ForwardingMac");
            }
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
