using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{

    /// <summary>
    /// An unknown OAM PDU
    /// </summary>
    public class OamPduUnknown : OamPduBase, System.IEquatable<OamPduUnknown>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="OamPduUnknown"/> class.
        /// </summary>
        public OamPduUnknown() : base()
        {
            unknown = new BoundedList<byte>();
            // Info is only the starting opcode; the header fields come from the base class.
            Code = OamOpcode.Info;
        }
        /// <summary>
        /// Creates a new instance of the <see cref="OamPduUnknown"/> class.
        /// </summary>
        /// <param name="dA">The <see cref="OamPduBase.DA"/> value.</param>
        /// <param name="sA">The <see cref="OamPduBase.SA"/> value.</param>
        /// <param name="protocolType">The <see cref="OamPduBase.ProtocolType"/> value.</param>
        /// <param name="subtype">The <see cref="OamPduBase.Subtype"/> value.</param>
        /// <param name="flags">The <see cref="OamPduBase.Flags"/> value.</param>
        /// <param name="unknown">The values for <see cref="Unknown"/>.</param>
        public OamPduUnknown(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, System.Collections.Generic.IEnumerable<byte> unknown)
            : this()
        {
            DA = dA;
            SA = sA;
            ProtocolType = protocolType;
            Subtype = subtype;
            Flags = flags;

            // The payload bytes are appended after the header fields are set.
            Unknown.AddRange(unknown);
        }
        /// <summary>
        /// Creates a new instance of the <see cref="OamPduUnknown"/> class.
        /// </summary>
        /// <param name="dA">The <see cref="OamPduBase.DA"/> value.</param>
        /// <param name="sA">The <see cref="OamPduBase.SA"/> value.</param>
        /// <param name="protocolType">The <see cref="OamPduBase.ProtocolType"/> value.</param>
        /// <param name="subtype">The <see cref="OamPduBase.Subtype"/> value.</param>
        /// <param name="flags">The <see cref="OamPduBase.Flags"/> value.</param>
        /// <param name="unknown">The values for <see cref="Unknown"/>.</param>
        public OamPduUnknown(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, params byte[] unknown)
            : this()
        {
            DA = dA;
            SA = sA;
            ProtocolType = protocolType;
            Subtype = subtype;
            Flags = flags;

            Unknown.AddRange(unknown);
        }

        private BoundedList<byte> unknown;
        /// <summary>
        /// Unknown OAM PDU data
        /// </summary>
        public BoundedList<byte> Unknown
        {
            get { return unknown; }
            set
            {
                // A reference check: the same list does nothing, and a different list with equal
                // bytes still replaces it.
                if(value == Unknown) return;
                if(value == null) throw new System.ArgumentNullException();
                // The replacement must have the same bounds as the current list.
                if(value.MinimumEntries != unknown.MinimumEntries ||
                   value.MaximumEntries != unknown.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        #region Overrides of PackableNotifyBase

        /// <summary>
        /// Indicates whether the current structure is equal to another instance of the same type.
        /// </summary>
        /// <param name="other">An instance to compare with this object.</param>
        /// <returns>
        /// true if the current structure is equal to the <paramref name="other"/> parameter; otherwise, false.
        ///             
        /// </returns>
        public bool Equals(OamPduUnknown other)
        {
            if(other == null) return false;

            // Header fields are compared through the base, then the payload bytes entry by entry.
            return base.Equals(other) &&
                Unknown.EntriesEqual(other.Unknown);
        }
        /// <summary>
        /// Indicates whether the current structure is equal to another instance of the same type.
        /// </summary>
        /// <param name="other">An instance to compare with this object.</param>
        /// <returns>
        /// true if the current structure is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// 
        /// </returns>
        public override bool Equals(OamPduBase other)
        {
            // A PDU of another kind compares unequal instead of failing the cast.
            return other != null &&
                typeof(OamPduUnknown).IsAssignableFrom(other.GetType()) &&
                Equals((OamPduUnknown)other);
        }

        /// <summary>
        /// Packs the object to the specified binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The header comes first; the payload follows it as raw bytes with no length prefix.
            base.Pack(writer);

            for(int i = 0; i < Unknown.Count; i++)
            {
                writer.Write(Unknown[i]);
            }

        }
        #region Overrides of ICloneable

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public OamPduUnknown CloneSpecific()
        {
            OamPduUnknown ret = new OamPduUnknown();

            // The addresses are cloned so the copy has its own address objects.
            ret.DA = DA.Clone();
            ret.SA = SA.Clone();
            ret.ProtocolType = ProtocolType;
            ret.Subtype = Subtype;
            ret.Flags = Flags;
            ret.Code = Code;
            // The payload list is cloned so the copy and the original do not share it.
            ret.Unknown = Unknown.Clone();

            return ret;
        }
        #endregion

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            length += Unknown.Count;

            return length;
        }
        /// <summary>
        /// Unpacks the classifier specific fields from the binary reader.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The list is cleared first so a reused object holds only the bytes from this
                // read.
                Unknown.Clear();
                // Every byte left in the stream becomes payload, so the stream must end where this
                // PDU ends.
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte value = reader.ReadByte();
                    Unknown.Add(value);
                }
            }
            catch(System.Exception) { throw new MessageUnpackException("Unknown"); }

        }
        #region Implementation of ICloneable

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }
}
