using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region TelbezoExtAttributeValueGroupMax
    /// <summary>
    /// Defines the TelbezoExtAttributeValueGroupMax container
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TelbezoExtAttributeValueGroupMax : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueGroupMax>
    {
        #region Members and Accessors
        /// <summary>
        /// Only meaningful when HasMaxGroups is true; otherwise it keeps its last value but is
        /// neither packed nor read.
        /// </summary>
        private byte maxGroups;
        /// <summary>
        /// Max number of GroupInfo in one message if that
        /// number is less than 127; otherwise this field is not present.
        /// </summary>
        public byte MaxGroups
        {
            get { return maxGroups; }
            set
            {
                if (value == MaxGroups) { return; }
                maxGroups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxGroups"));
            }
        }
        /// <summary>
        /// Indicates maxGroups is valid based on the cache value of its length
        /// </summary>
        public bool HasMaxGroups
        {
            get
            {
                // Presence is decided by the width read from the wire, not by the value: a width
                // of 128 or more means the MaxGroups byte is absent. A freshly built instance has
                // a width of 0 and so reports the field as present.
                if (widthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }
        private byte widthCache;
        /// <summary>
        /// Length in bytes of the information which follows this
        /// field. If length is 127, another (2-byte) length field would be the
        /// real length of this branch follows.
        /// </summary>
        public byte Width
        {
            get
            {
                // A width of 128 or more that was read from the wire is returned unchanged, so
                // that a repack writes back the same width byte.
                if (widthCache >= 128)
                {
                    return widthCache;
                }
                // The width counts only the bytes that follow it, which are the unparsed bytes
                // plus one byte for MaxGroups when present. For example, 2 unparsed bytes with
                // MaxGroups present give a width of 3.
                int length = 0;
                length += this.unparsedBytes.Count;
                if (this.HasMaxGroups)
                {
                    length += 1;
                }
                // Extended lengths not currently handled
                if (length > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }
                else if (length == 128)
                {
                    // A full 128-byte container is encoded as width 0, matching the way
                    // UnpackClassifiedFields reads a width of 0 back as 128.
                    length = 0;
                }
                return (byte)length;
            }
            set
            {
                // This setter only stores the cache, and the getter ignores values below 128, so
                // only setting a value of 128 or more changes what is packed.
                this.widthCache = value;
            }
        }
        public override TelbezoLeafExtAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                // The classifier is fixed by the type. Assigning GroupMax is accepted but does
                // nothing, and any other value throws.
                if (value != TelbezoLeafExtAttribute.GroupMax)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GroupMax");
                }
            }
        }
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[]{});
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new TelbezoExtAttributeValueGroupMax
        /// </summary>
        public TelbezoExtAttributeValueGroupMax()
        {
            this.maxGroups = 0;
            // The leaf is set through base because this class's own Leaf setter never stores a
            // value.
            base.Leaf = TelbezoLeafExtAttribute.GroupMax;
        }
        /// <summary>
        /// Initializes a new TelbezoExtAttributeValueGroupMax with the specified parameter
        /// </summary>
        public TelbezoExtAttributeValueGroupMax(byte maxGroups):this()
        {
            // Going through the property raises PropertyChanged, unlike the field assignment made
            // in the parameterless constructor.
            this.MaxGroups = maxGroups;
        }
        #endregion
        #region Class Methods
        /// <summary>
        /// Used to get access to the fields that could not be parsed by the current definition.  This list can be edited before packing in order to adjust
        /// the packed format of the structure.<br />
        /// Note: The base Pack method must be called for the underlying Leaves to be packed correctly.
        /// </summary>
        /// <returns>The unparsed bytes object.</returns>
        public IList<byte> GetUnparsedBytes()
        {
            // On the runtime this code targets, ReadOnlyCollection rejects every attempt at
            // modification through IList, so callers cannot change the list through this reference
            // despite what the summary says.
            return this.unparsedBytes;
        }
        /// <summary>
        /// Indicates if other is equal to the current instance of TelbezoExtAttributeValueGroupMax
        /// </summary>
        public bool Equals(TelbezoExtAttributeValueGroupMax other)
        {
            if (other == null)
            {
                return false;
            }
            // HasMaxGroups is compared as well, so two instances with equal MaxGroups but
            // different presence are not equal. Unparsed bytes are not compared.
            return(
                base.Equals(other) &&
                this.MaxGroups.Equals(other.MaxGroups) &&
                this.HasMaxGroups == other.HasMaxGroups);
        }
        /// <summary>
        /// Indicates if other is equal to the current instance of TelbezoExtAttributeValueGroupMax
        /// </summary>
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return this.Equals(other as TelbezoExtAttributeValueGroupMax);
        }
        #endregion
        #region PackableNotifyBase Methods
        /// <summary>
        /// Packs the full length of the TelbezoExtAttributeValueGroupMax class to the specified BinaryWriter
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Width is written before MaxGroups, and MaxGroups is written only when present,
            // mirroring the order in which they are read.
            writer.Write(this.Width);
            if (HasMaxGroups)
            {
                writer.Write(this.MaxGroups);
            }
            foreach (byte b in this.unparsedBytes)
            {
                writer.Write(b);
            }
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Clones a TelbezoExtAttributeValueGroupMax
        /// </summary>
        public TelbezoExtAttributeValueGroupMax CloneSpecific()
        {
            // MaxGroups, the width cache and the unparsed bytes are copied, so the clone reports
            // MaxGroups as present only when the source does.
            TelbezoExtAttributeValueGroupMax newObj = new TelbezoExtAttributeValueGroupMax();
            newObj.MaxGroups = this.MaxGroups;
            newObj.widthCache = this.widthCache;
            newObj.unparsedBytes = this.unparsedBytes;
            return newObj;
        }
        #endregion
        #region Internal
        /// <summary>
        /// Gets the length of the contents of the TelbezoExtAttributeValueGroupMax specfic to this instance
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // The count covers the unparsed bytes, the width byte itself, and the MaxGroups byte
            // when present. For example, no unparsed bytes with MaxGroups present give 2.
            int length = 0;
            length += this.unparsedBytes.Count;
            length++;
            if (HasMaxGroups)
            {
                length++;
            }
            return length;
        }
        /// <summary>
        /// Assumes the BinaryReader is at the position of the TelbezoExtAttributeValueGroupMax
        /// specific fields, and reads them out to the current TelbezoExtAttributeValueGroupMax instance
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte width = 0;
            try
            {
                width = reader.ReadByte();
                // Container lengths of 0 indicate a 128-byte container.
                // Container lengths greater that indicate an invalid container (>128)
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), 
                    new object[] { new ConstrainedStream(reader.BaseStream, width != 0 ? (width < 128 ? width : 0) : 128) } );
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // The width must be cached before HasMaxGroups is checked, because presence depends on
            // it.
            this.widthCache = width;
            try
            {
                if(HasMaxGroups)
                {
                    this.MaxGroups = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxGroups");
            }
            // Anything left inside the bounded container is kept as raw bytes, so fields this
            // definition does not know survive an unpack and pack round trip.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion
        /// <summary>
        /// Clones a TelbezoExtAttributeValueGroupMax - Called by Clone, and implements ICloneable interface, intended to be overridden
        /// to allow child types to return an instance of the correct type
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    #endregion
}
