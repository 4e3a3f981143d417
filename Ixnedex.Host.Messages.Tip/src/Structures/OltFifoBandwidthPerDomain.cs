/*
 * Holds a domain ID with two lists of 32-bit values, one per NNI port and one per EPON port, and
 * converts them to and from a byte stream. Pack and Unpack share one layout: a two-byte ID, then
 * for each list a one-byte count followed by that many four-byte values. GetByteLength computes
 * the size of that same layout, so the three must change together. The lists live in BoundedList
 * fields whose bounds are set by the default constructor, and the list setters refuse replacements
 * with other bounds. A separate internal descriptor exposes the five wire fields to the message
 * framework through the public properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  #region Type
    /// <summary>
    /// IGMP bandwidth in use per-domain
    /// </summary>
    public sealed class OltFifoBandwidthPerDomain : PackableBase, ICustomType, IBytePackable, ICloneable, IEquatable<OltFifoBandwidthPerDomain>
    {
        private ushort domainId;
        /// <summary>
        /// Both lists are created in the default constructor with the arguments (-1, 2). The other
        /// constructor and Clone both go through that constructor, so the setter's bound check
        /// compares against the bounds given here.
        /// </summary>
        private BoundedList<uint> perNniPort;
        private BoundedList<uint> perEponPort;

        public OltFifoBandwidthPerDomain()
        {
            this.domainId = 0;
            this.perNniPort = new BoundedList<uint>( -1, 2 );
            this.perEponPort = new BoundedList<uint>( -1, 2 );
        }

        /// <summary>
        /// Chains to the default constructor first so both lists exist before AddRange appends the
        /// given values. The lists are filled rather than replaced, so their bounds stay those of
        /// the default constructor.
        /// </summary>
        public OltFifoBandwidthPerDomain( ushort domainId, IEnumerable<uint> perNniPort, IEnumerable<uint> perEponPort )
          : this()
        {
            this.DomainId = domainId;
            this.PerNniPort.AddRange( perNniPort );
            this.PerEponPort.AddRange( perEponPort );
        }

        /// <summary>
        /// The domain ID in question
        /// </summary>
        public ushort DomainId
        {
            get { return this.domainId; }
            set { this.domainId = value; }
        }

        /// <summary>
        /// IGMP bandwidth in use (per NNI port)
        /// </summary>
        public BoundedList<uint> PerNniPort
        {
            get { return this.perNniPort; }
            // A replacement list must report the same MinimumEntries and MaximumEntries as the
            // list it replaces; otherwise ArgumentException is thrown and the old list is kept. A
            // null value raises ArgumentNullException.
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.perNniPort.MinimumEntries || value.MaximumEntries != this.perNniPort.MaximumEntries)
                    throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                this.perNniPort = value;
            }
        }

        /// <summary>
        /// Number of elements in Per Nni Port
        /// </summary>
        public byte PerNniPortCount
        {
            // Computed from the list on each read rather than stored. It is cast to byte because
            // Pack writes it as a one-byte count prefix.
            get { return (byte)this.PerNniPort.Count; }
        }

        /// <summary>
        /// IGMP bandwidth in use (per EPON port)
        /// </summary>
        public BoundedList<uint> PerEponPort
        {
            get { return this.perEponPort; }
            // Follows the same rule as PerNniPort: the value must be non-null and have matching
            // bounds.
            set
             {
                 if (value == null)
                     throw new ArgumentNullException();
                 if (value.MinimumEntries != this.perEponPort.MinimumEntries || value.MaximumEntries != this.perEponPort.MaximumEntries)
                     throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                 this.perEponPort = value;
             }
        }

        /// <summary>
        /// Number of elements in Per EPON Port
        /// </summary>
        public byte PerEponPortCount
        {
            get { return (byte)this.PerEponPort.Count; }
        }

      #endregion // Type


      #region IPackable Members
        /// <summary><see cref="M:IPackable.Pack"/></summary>
        public override void Pack( BinaryWriter writer )
        {
            // Writes the fields in the order Unpack reads them, and BinaryWriter writes the ushort
            // and the uints little-endian. Example: DomainId 7, NNI values {10, 20} and EPON
            // values {5} produce 2 + 1 + 8 + 1 + 4 = 16 bytes: 07 00, 02, the two uints, 01, then
            // the single uint.
            writer.Write( this.DomainId );
            // The count goes out before the values so that Unpack knows how many four-byte values
            // to read.
            writer.Write( this.PerNniPortCount );
            for (int i = 0; i < this.PerNniPort.Count; ++i)
                writer.Write( this.PerNniPort[i] );
            writer.Write( this.PerEponPortCount );
            for (int i = 0; i < this.PerEponPort.Count; ++i)
                writer.Write( this.PerEponPort[i] );
        }

        /// <summary><see cref="M:IPackable.Clone"/></summary>
        public OltFifoBandwidthPerDomain Clone()
        {
            // Builds a fresh instance through the default constructor, then assigns cloned lists
            // through the setters. Those setters throw unless each cloned list reports the same
            // bounds as the list the new instance just created.
            OltFifoBandwidthPerDomain copy = new OltFifoBandwidthPerDomain();
            copy.DomainId = this.DomainId;
            copy.PerNniPort = this.PerNniPort.Clone();
            copy.PerEponPort = this.PerEponPort.Clone();

            return copy;
        }

        /// <summary><see cref="M:IPackable.GetByteLength"/></summary>
        public int GetByteLength()
        {
            // Must match Pack byte for byte: 2 for the ID, 1 for each count prefix and 4 for each
            // entry. With 2 NNI entries and 1 EPON entry this gives 2 + 1 + 8 + 1 + 4 = 16.
            int length = 0;
            length += sizeof( ushort );
            length += sizeof( byte );
            length += sizeof( uint ) * this.PerNniPort.Count;
            length += sizeof( byte );
            length += sizeof( uint ) * this.PerEponPort.Count;

            return length;
        }

        /// <summary><see cref="M:IPackable.Unpack"/></summary>
        public override void Unpack( BinaryReader reader )
        {
            // Reads in Pack's order. Reading into the existing lists rather than new ones keeps
            // their bounds, and Clear runs first so that values from an earlier Unpack or from a
            // constructor do not remain.
            this.DomainId = reader.ReadUInt16();

            byte perNniPortCount = reader.ReadByte();
            this.PerNniPort.Clear();
            // Loops until the list holds as many values as the count read from the stream, so a
            // count of zero reads no values. If the stream ends early, ReadUInt32 throws
            // EndOfStreamException and the object is left partly filled.
            while (this.PerNniPort.Count < perNniPortCount)
            {
                uint inner = reader.ReadUInt32();
                this.PerNniPort.Add( inner );
            }

            // The EPON count is read only after all the NNI values, because its position in the
            // stream depends on how many NNI values came before it.
            byte perEponPortCount = reader.ReadByte();
            this.PerEponPort.Clear();
            while (this.PerEponPort.Count < perEponPortCount)
            {
                uint inner = reader.ReadUInt32();
                this.PerEponPort.Add( inner );
            }
        }
      #endregion // IPackable Members


      #region Equatable Members
        /// <summary><see cref="M:IEquatable`1.Equals(`0)"/></summary>
        public bool Equals( OltFifoBandwidthPerDomain other )
        {
            // The cast to object makes the null test a reference comparison, so a null argument
            // returns false instead of throwing.
            if ((object)other == null)
                return false;

            // All three parts must match: the ID by value and each list through its EntriesEqual
            // method.
            return this.DomainId.Equals( other.DomainId ) &&
              this.PerNniPort.EntriesEqual( other.PerNniPort ) &&
              this.PerEponPort.EntriesEqual( other.PerEponPort );
        }
      #endregion


      #region ICloneable Members
        /// <summary>
        /// Explicit ICloneable implementation that returns the typed Clone result as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
      #endregion
    }


  #region Descriptor
    /// <summary>
    /// Describes the five wire fields in the order Pack writes them: ID, NNI count, NNI list, EPON
    /// count, EPON list.
    /// </summary>
    internal sealed class OltFifoBandwidthPerDomainDescriptor : StructureDescriptor<OltFifoBandwidthPerDomain>
    {
        public override string ShortName
        {
            get { return "OltFifoBandwidthPerDomain"; }
        }

        public override string LongName
        {
            get { return "OLT Fifo Bandwidth Per Domain"; }
        }

        public override string Description
        {
            get { return "IGMP bandwidth in use per-domain"; }
        }

        public override ICategory Category
        {
            get { return Categories.Igmp; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdFieldDescriptor(),
                new PerNniPortCountFieldDescriptor(),
                new PerNniPortFieldDescriptor(),
                new PerEponPortCountFieldDescriptor(),
                new PerEponPortFieldDescriptor(),
            };
        }

        private class DomainIdFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "DomainId"; }
            }

            public override string LongName
            {
                get { return "Domain ID"; }
            }

            public override string Description
            {
                get { return "The domain ID in question"; }
            }

            public override ushort GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFifoBandwidthPerDomain ).IsAssignableFrom( parent.GetType() ))
                    return ((OltFifoBandwidthPerDomain)parent).DomainId;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            public override void SetValue( object parent, ushort value )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFifoBandwidthPerDomain ).IsAssignableFrom( parent.GetType() ))
                {
                    ((OltFifoBandwidthPerDomain)parent).DomainId = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// Exposes the derived NNI count for reading only.
        /// </summary>
        private class PerNniPortCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "PerNniPortCount"; }
            }

            public override string LongName
            {
                get { return "Per Nni Port Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Per Nni Port"; }
            }

            /// <summary>
            /// No SetValue is overridden here, because the count always follows the length of the
            /// PerNniPort list.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFifoBandwidthPerDomain ).IsAssignableFrom( parent.GetType() ))
                    return ((OltFifoBandwidthPerDomain)parent).PerNniPortCount;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        private class PerNniPortFieldDescriptor : FieldDescriptor<BoundedList<uint>>
        {
            public override string ShortName
            {
                get { return "PerNniPort"; }
            }

            public override string LongName
            {
                get { return "Per Nni Port"; }
            }

            public override string Description
            {
                get { return "IGMP bandwidth in use (per NNI port)"; }
            }

            /// <summary>
            /// Each call creates a new ListFieldInfo that wraps a new instance of this same
            /// descriptor. The 2 passed here is the same value given as the second constructor
            /// argument when the property's list is built.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<uint>(null, 2, new PerNniPortFieldDescriptor(), null);
            }

            public override BoundedList<uint> GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFifoBandwidthPerDomain ).IsAssignableFrom( parent.GetType() ))
                    return ((OltFifoBandwidthPerDomain)parent).PerNniPort;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// Assigns through the PerNniPort setter, so a null list or a list with different
            /// bounds is rejected there.
            /// </summary>
            public override void SetValue( object parent, BoundedList<uint> value )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFifoBandwidthPerDomain ).IsAssignableFrom( parent.GetType() ))
                {
                    ((OltFifoBandwidthPerDomain)parent).PerNniPort = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// Read-only like the NNI count, and derived from PerEponPort.
        /// </summary>
        private class PerEponPortCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "PerEponPortCount"; }
            }

            public override string LongName
            {
                get { return "Per EPON Port Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Per EPON Port"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFifoBandwidthPerDomain ).IsAssignableFrom( parent.GetType() ))
                    return ((OltFifoBandwidthPerDomain)parent).PerEponPortCount;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        private class PerEponPortFieldDescriptor : FieldDescriptor<BoundedList<uint>>
        {
            public override string ShortName
            {
                get { return "PerEponPort"; }
            }

            public override string LongName
            {
                get { return "Per EPON Port"; }
            }

            public override string Description
            {
                get { return "IGMP bandwidth in use (per EPON port)"; }
            }

            /// <summary>
            /// Mirrors the NNI list info, with the same 2.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<uint>(null, 2, new PerEponPortFieldDescriptor(), null);
            }

            public override BoundedList<uint> GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFifoBandwidthPerDomain ).IsAssignableFrom( parent.GetType() ))
                    return ((OltFifoBandwidthPerDomain)parent).PerEponPort;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// Assigns through the PerEponPort setter, so it is subject to the same bound check as
            /// the NNI list.
            /// </summary>
            public override void SetValue( object parent, BoundedList<uint> value )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltFifoBandwidthPerDomain ).IsAssignableFrom( parent.GetType() ))
                {
                    ((OltFifoBandwidthPerDomain)parent).PerEponPort = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }
    }
  #endregion // Descriptor
}
