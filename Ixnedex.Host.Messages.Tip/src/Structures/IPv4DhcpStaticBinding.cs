/*
 * Defines a fixed-size wire structure that holds an IP address and three MAC addresses, plus a
 * descriptor that exposes the four members as named fields. Pack and Unpack delegate to each
 * member in the order Ip, ClientMac, LinkMac, ForwardingMac, and Unpack calls into the existing
 * member objects instead of creating new ones. The descriptor's field list follows that same
 * order. GetByteLength sums constants instead of asking the members for their sizes, so it stays
 * accurate only while each member packs to exactly the counted number of bytes. The constructor
 * and the setters keep all four members non-null, and the other methods depend on that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Instances are mutable, and the properties hand out the stored address objects themselves.
    /// Code that edits an address it got from a getter therefore changes this structure as well.
    /// </summary>
    public sealed class IPv4DhcpStaticBinding : PackableBase, ICustomType, IEquatable<IPv4DhcpStaticBinding>
    {
        // --------------------------------------------------------------------------------
        #region Fields (4)

        private IpAddress ip;
        private MacAddress clientMac;
        private MacAddress linkMac;
        private MacAddress forwardingMac;

        #endregion Fields

        // --------------------------------------------------------------------------------
        #region Constructors (2)

        public IPv4DhcpStaticBinding()
        {
            // Each member starts as a new empty object, so Unpack has something to fill and the
            // non-null rule holds from construction onward.
            ip = new IpAddress();
            clientMac = new MacAddress();
            linkMac = new MacAddress();
            forwardingMac = new MacAddress();
        }

        /// <summary>
        /// Runs the default constructor, then stores the four arguments by reference without
        /// copying them. Any null argument makes construction throw ArgumentNullException from the
        /// matching setter.
        /// </summary>
        public IPv4DhcpStaticBinding(IpAddress ip, MacAddress clientMac, MacAddress linkMac, MacAddress forwardingMac)
            : this()
        {
            Ip = ip;
            ClientMac = clientMac;
            LinkMac = linkMac;
            ForwardingMac = forwardingMac;
        }

        #endregion Constructors

        // --------------------------------------------------------------------------------
        #region Public Properties (4)

        public IpAddress Ip
        {
            get { return ip; }
            set
            {
                // Rejecting null here, and in the three MAC setters below, lets Pack, Unpack,
                // Clone and Equals use the members without null checks.
                if (value == null)
                    throw new ArgumentNullException();
                ip = value;
            }
        }

        public MacAddress ClientMac
        {
            get { return clientMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                clientMac = value;
            }
        }

        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                linkMac = value;
            }
        }

        public MacAddress ForwardingMac
        {
            get { return forwardingMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                forwardingMac = value;
            }
        }

        #endregion Public Properties

        // --------------------------------------------------------------------------------
        #region Public Methods (7)

        public bool Equals(IPv4DhcpStaticBinding other)
        {
            if (other == null)
                return false;
            // Ip is cast to object, so the comparison goes through the virtual Object.Equals and
            // reaches any override on the address type; the MAC addresses use their own Equals. A
            // null argument returns false before any member is touched.
            return ((object)Ip).Equals(other.Ip)
                && ClientMac.Equals(other.ClientMac)
                && LinkMac.Equals(other.LinkMac)
                && ForwardingMac.Equals(other.ForwardingMac);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The write order is fixed at Ip, ClientMac, LinkMac, ForwardingMac and must match
            // both Unpack and the descriptor's field order. GetByteLength counts 22 bytes for this
            // sequence.
            Ip.Pack(writer);
            ClientMac.Pack(writer);
            LinkMac.Pack(writer);
            ForwardingMac.Pack(writer);
        }

        public IPv4DhcpStaticBinding Clone()
        {
            IPv4DhcpStaticBinding retObj = new IPv4DhcpStaticBinding();
            // Every member is cloned, so the copy shares no address object with this instance and
            // either one can be edited alone.
            retObj.Ip = this.Ip.Clone();
            retObj.ClientMac = this.ClientMac.Clone();
            retObj.LinkMac = this.LinkMac.Clone();
            retObj.ForwardingMac = this.ForwardingMac.Clone();

            return retObj;
        }

        public int GetByteLength()
        {
            int length = 0;
            // The sizes are constants: 4 for the IP address and 6 for each MAC address. The result
            // is therefore always 4 + 6 + 6 + 6 = 22, whatever the values held.
            length += 4;
            length += 6;
            length += 6;
            length += 6;
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads in the same order Pack writes, so each member starts where the previous one
            // stopped. If any member reads a different number of bytes than it packed, every field
            // after it is misaligned.
            this.Ip.Unpack(reader);
            this.ClientMac.Unpack(reader);
            this.LinkMac.Unpack(reader);
            this.ForwardingMac.Unpack(reader);
        }

        #endregion Public Methods

        // --------------------------------------------------------------------------------
        #region Interface Implementations (2)

        // ICloneable [Interface Method]

        object ICloneable.Clone()
        {
            // Returns the typed deep copy, boxed as object for callers that hold only the
            // interface.
            return Clone();
        }

        #endregion Interface Implementations
    } // End of Class

    /// <summary>
    /// Supplies the framework with this structure's names, its Layer3 category and its four field
    /// accessors. It holds no state, and each GetFields call builds new accessor objects.
    /// </summary>
    internal sealed class IPv4DhcpStaticBindingDescriptor :
        StructureDescriptor<IPv4DhcpStaticBinding>
    {
        // --------------------------------------------------------------------------------
        #region Overrides of MessageDescriptor<IPv4DhcpStaticBinding>

        public override string ShortName
        {
            get { return "IPv4DhcpStaticBinding"; }
        }

        public override string LongName
        {
            get { return "I Pv4 Dhcp Static Binding"; }
        }

        public override string Description
        {
            get { return "Single IPv4 DHCP static binding information"; }
        }

        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // No length-field information is supplied for this structure.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The field order mirrors the serialization order in Pack and Unpack.
            IFieldDescriptor[] fields = 
            { 
                new IpFieldDescriptor(),
                new ClientMacFieldDescriptor(),
                new LinkMacFieldDescriptor(),
                new ForwardingMacFieldDescriptor()
            };

            return fields;
        }

        #endregion Overrides of MessageDescriptor<IPv4DhcpStaticBinding>

        // --------------------------------------------------------------------------------
        #region Types

        private class IpFieldDescriptor :
            FieldDescriptor<IpAddress>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<IpAddress>

            public override string ShortName
            {
                get { return "Ip"; }
            }

            public override string LongName
            {
                get { return "IP"; }
            }

            public override string Description
            {
                get { return "IP address"; }
            }

            public override IpAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The structure type is sealed, so only an instance of exactly that type passes;
                // anything else raises ArgumentException.
                if ((parent != null) && typeof(IPv4DhcpStaticBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv4DhcpStaticBinding)parent).Ip;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, IpAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // A null value is passed on to the Ip setter, which rejects it with
                // ArgumentNullException and leaves the old address in place.
                if ((parent != null) && typeof(IPv4DhcpStaticBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv4DhcpStaticBinding)parent).Ip = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<IpAddress>
        } // End of Class

        private class ClientMacFieldDescriptor :
            FieldDescriptor<MacAddress>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<MacAddress>

            public override string ShortName
            {
                get { return "ClientMac"; }
            }

            public override string LongName
            {
                get { return "Client MAC"; }
            }

            public override string Description
            {
                get { return "Client MAC address"; }
            }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Hands back the stored MAC address object itself, not a clone, so edits made
                // through it reach the parent.
                if ((parent != null) && typeof(IPv4DhcpStaticBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv4DhcpStaticBinding)parent).ClientMac;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // A null value is rejected by the ClientMac setter with ArgumentNullException.
                if ((parent != null) && typeof(IPv4DhcpStaticBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv4DhcpStaticBinding)parent).ClientMac = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<MacAddress>
        } // End of Class

        private class LinkMacFieldDescriptor :
            FieldDescriptor<MacAddress>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<MacAddress>

            public override string ShortName
            {
                get { return "LinkMac"; }
            }

            public override string LongName
            {
                get { return "Link MAC"; }
            }

            public override string Description
            {
                get { return "Logical Link MAC address"; }
            }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(IPv4DhcpStaticBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv4DhcpStaticBinding)parent).LinkMac;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // A null value is rejected by the LinkMac setter with ArgumentNullException.
                if ((parent != null) && typeof(IPv4DhcpStaticBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv4DhcpStaticBinding)parent).LinkMac = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<MacAddress>
        } // End of Class

        private class ForwardingMacFieldDescriptor :
            FieldDescriptor<MacAddress>
        {
            // --------------------------------------------------------------------------------
            #region Overrides of FieldDescriptor<MacAddress>

            public override string ShortName
            {
                get { return "ForwardingMac"; }
            }

            public override string LongName
            {
                get { return "Forwarding MAC"; }
            }

            public override string Description
            {
                get { return "Forwarding MAC address"; }
            }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(IPv4DhcpStaticBinding).IsAssignableFrom(parent.GetType()))
                    return ((IPv4DhcpStaticBinding)parent).ForwardingMac;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // A null value is rejected by the ForwardingMac setter with ArgumentNullException.
                if ((parent != null) && typeof(IPv4DhcpStaticBinding).IsAssignableFrom(parent.GetType()))
                    ((IPv4DhcpStaticBinding)parent).ForwardingMac = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion Overrides of FieldDescriptor<MacAddress>
        } // End of Class

        #endregion Types
    }
}
