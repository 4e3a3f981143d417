using System;
using System.IO;
using Utilities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// <para>Represents the TelbezoExtAttributeValueEthPortPause structure in MIB Description</para>
    /// <para>The structure is defined as follows:</para>
    /// <para>Field  | Type    | Length | Default Value</para>
    /// <para>-------|---------|--------|--------------</para>
    /// <para>      N/A | Leaf    |   1    |      N/A     </para>
    /// <para>      N/A | Length  |   1    | 0x24         </para>
    /// <para>      N/A | Width   |   1    |      N/A     </para>
    /// <para>Enabled | Boolean |   1    |    N/A       </para>
    /// </summary>
    public class TelbezoExtAttributeValueEthPortPause : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueEthPortPause>
    {
        private Boolean enabled;

        /// <summary>
        /// Raw width byte as received. 0 means 128 content bytes; 128 or more marks the content as
        /// absent.
        /// </summary>
        private Byte widthCache;

        private ReadOnlyCollection<Byte> unparsedBytes = new ReadOnlyCollection<Byte>(new Byte[0]);

        /// <summary>
        /// Enabled
        /// </summary>
        public Boolean Enabled
        {
            get { return enabled; }
            set
            {
                if (value == this.Enabled)
                {
                    return;
                }

                enabled = value;
                
                this.OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        /// <summary>
        /// Whether the object <see cref="TelbezoExtAttributeValueEthPortPause.Enabled">Enabled</see> exists in the structure.
        /// </summary>
        /// <remarks>
        /// If <see cref="TelbezoExtAttributeValueEthPortPause.HasEnabled">HasEnabled</see> is true, the object <see cref="TelbezoExtAttributeValueEthPortPause.Enabled">Enabled</see> exists in the structure, and should be valid.
        /// If <see cref="TelbezoExtAttributeValueEthPortPause.HasEnabled">HasEnabled</see> is false, <see cref="TelbezoExtAttributeValueEthPortPause.Enabled">Enabled</see> does not exist in the structure.
        /// <see cref="TelbezoExtAttributeValueEthPortPause.HasEnabled">HasEnabled</see> is true when the structure is generated locally.  
        /// When the structure is loaded via <see cref="TelbezoExtAttributeValueEthPortPause.StaticUnpack(BinaryReader, long)">StaticUnpack</see>, it may be false.
        /// </remarks>
        public Boolean HasEnabled
        {
            // Presence is decided only by the width byte. A value of 128 or more means the Enabled
            // byte was not carried.
            get { return widthCache < 128; }
        }

        /// <summary>
        /// Retrieves the number of bytes in the structure <see cref="TelbezoExtAttributeValueEthPortPause"/>.
        /// </summary>
        /// <remarks>
        /// This parameter is read-only.  The value is calculated automatically by setting the length of the 
        /// <see cref="TelbezoExtAttributeValueEthPortPause.Enabled">Enabled</see> field.
        /// </remarks>
        public Byte Width
        {
            get 
            {
                // A width of 128 or more is echoed back unchanged, so an absent container keeps
                // its original width byte.
                if (widthCache >= 128)
                {
                    return widthCache;
                }
                
                Int32 Count = unparsedBytes.Count;
                
                if (HasEnabled)
                {
                    // Enabled always takes exactly one byte.
                    Count++;
                }

                if (Count > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }

                // For example, Enabled plus 2 unparsed bytes gives a width of 3. A total of
                // exactly 128 is encoded as 0.
                return (Byte)((Count == 128) ? 0 : Count);
            }
            set
            {
                widthCache = value;
            }
        }

        /// <summary>
        /// The TELBEZO defined leaf value of the Ext Attribute.
        /// </summary>
        public override TelbezoLeafExtAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                // The leaf is fixed for this type. Assigning EthPortPause again is accepted and
                // changes nothing; any other leaf throws.
                if (value != TelbezoLeafExtAttribute.EthPortPause)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from EthPortPause");
                }
            }
        }

        /// <summary>
        /// Creates a new TelbezoExtAttributeValueEthPortPause describing the EthPortPause structure from MIB description.
        /// </summary>
        /// <remarks>
        /// When this constructor is used, all appropriate <see cref="TelbezoExtAttributeValueEthPortPause.HasEnabled">HasEnabled</see> properties will be true.
        /// HasEnabled properties to optional structures are only false in structures received via <see cref="TelbezoExtAttributeValueEthPortPause.StaticUnpack(BinaryReader, long)">StaticUnpack</see>.
        /// </remarks>
        public TelbezoExtAttributeValueEthPortPause()
        { 
            enabled = false;

            // Goes through base.Leaf because the overridden setter never stores a value.
            base.Leaf = TelbezoLeafExtAttribute.EthPortPause; 
        }

        /// <summary>
        /// Creates a new TelbezoExtAttributeValueEthPortPause describing the EthPortPause structure from MIB description.
        /// </summary>
        /// <remarks>
        /// When this constructor is used, all appropriate <see cref="TelbezoExtAttributeValueEthPortPause.HasEnabled">HasEnabled</see> properties will be true.
        /// HasEnabled properties to optional structures are only false in structures received via <see cref="TelbezoExtAttributeValueEthPortPause.StaticUnpack(BinaryReader, long)">StaticUnpack</see>.
        /// </remarks>
        public TelbezoExtAttributeValueEthPortPause(Boolean enabled)
            : this()
        {
            Enabled = enabled;
        }

        /// <summary>
        /// Retrieves the unparsed bytes that were received in the OAM frame that should have been part of this structure.
        /// </summary>
        public IList<Byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>
        /// Determines whether two TelbezoExtAttributeValueEthPortPause objects are equivelent.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoExtAttributeValueEthPortPause"/> object to compare to.</param>
        /// <returns>true if the objects have the same values. false otherwise</returns>
        public bool Equals(TelbezoExtAttributeValueEthPortPause other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (base.Equals(other))
            {
                if (this.Enabled.Equals(other.Enabled))
                {
                    // Presence takes part in equality, so a received object without the Enabled
                    // byte never equals a locally built one.
                    if (this.HasEnabled == other.HasEnabled)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Determines whether two TelbezoExtAttributeValueBase objects are equivelent.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoExtAttributeValueBase"/> object to compare to.</param>
        /// <returns>true if the objects have the same values. false otherwise</returns>
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return !ReferenceEquals(other, null)
                && typeof(TelbezoExtAttributeValueEthPortPause).IsAssignableFrom(other.GetType())
                && Equals((TelbezoExtAttributeValueEthPortPause)other);
        }

        /// <summary>
        /// Stores this object as a byte array.
        /// </summary>
        /// <param name="writer">The <see cref="System.IO.BinaryWriter"/> to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(Width);
            if (HasEnabled)
            {
                // BinaryWriter writes a Boolean as a single byte, 1 for true and 0 for false,
                // which matches the one byte counted in Width.
                writer.Write(Enabled);
            }
            foreach (Byte unparsed in unparsedBytes)
            {
                writer.Write(unparsed);
            }
        }

        /// <summary>
        /// Retrieves the length of the unpacked TelbezoExtAttributeValueEthPortPause object.  
        /// </summary>
        /// <returns>The number of bytes it takes to express this object as part of the OAM Framework message.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += unparsedBytes.Count;
            length++;
            // The leading increment is the width byte; this one is the Enabled byte.
            if (HasEnabled) { length++; }
            return length;
        }

        /// <summary>
        /// Unpacks the a <see cref="System.IO.BinaryReader"/> containing the byte representation of this structure.  
        /// </summary>
        /// <remarks>Can handle partial structures Post TELBEZO version 1.1.  Throws a MessageFrameworkException in any other condition.</remarks>
        /// <param name="reader">The <see cref="System.IO.BinaryReader"/> containing the structure.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            Byte localWidth = 0;
            
            try
            {
            localWidth = reader.ReadByte();
            // Later reads are bound to the width. 0 gives a 128-byte window, 1 to 127 give that
            // many bytes, and 128 or more give an empty window.
            reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new Object[] { new ConstrainedStream(reader.BaseStream, localWidth == 0 ? 128 : localWidth < 128 ? localWidth : 0) });
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Width");
            }
            this.widthCache = localWidth;
            
            try
            {
                // BinaryReader treats any nonzero byte as true. An empty window throws, which is
                // reported as an Enabled unpack failure.
                if (this.HasEnabled) { this.Enabled = reader.ReadBoolean(); }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Enabled");
            }
            // Bytes past Enabled inside the width window are kept. For example, a width of 3
            // leaves 2 unparsed bytes.
            this.unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<Byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a clone of this TelbezoExtAttributeValueEthPortPause object.  
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public TelbezoExtAttributeValueEthPortPause CloneSpecific()
        {
            // Enabled, the width cache and the unparsed bytes are copied, so the clone reports
            // Enabled present only when the source does.
            TelbezoExtAttributeValueEthPortPause clone = new TelbezoExtAttributeValueEthPortPause();
            clone.Enabled = this.Enabled;
            clone.widthCache = this.widthCache;
            clone.unparsedBytes = this.unparsedBytes;
            return clone;
        }

        /// <summary>
        /// Creates a clone of this TelbezoExtAttributeValueEthPortPause object.  
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
