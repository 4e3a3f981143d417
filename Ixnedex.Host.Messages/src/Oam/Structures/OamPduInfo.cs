using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// OAM PDU Information
    /// </summary>
    public class OamPduInfo : OamPduBase, IEquatable<OamPduInfo>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OamPduInfo()
        {
            // Tlvs is set up before Code is assigned, and the Tlvs setter reads the current list's
            // bounds, so the list must never be null.
            tlvs = new BoundedList<InfoTlvBase>();
            base.Code = OamOpcode.Info;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dA">DA</param>
        /// <param name="sA">SA</param>
        /// <param name="protocolType">Type/length field</param>
        /// <param name="subtype">Subtype</param>
        /// <param name="flags">Flags field</param>
        /// <param name="tlvs">TLVs</param>
        public OamPduInfo(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, IEnumerable<InfoTlvBase> tlvs)
            : this()
        {
            DA = dA;
            SA = sA;
            ProtocolType = protocolType;
            Subtype = subtype;
            Flags = flags;

            // AddRange goes through Tlvs, which is the list created by this(), so the TLVs are
            // appended to a fresh empty list.
            Tlvs.AddRange(tlvs);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dA">DA</param>
        /// <param name="sA">SA</param>
        /// <param name="protocolType">Type/length field</param>
        /// <param name="subtype">Subtype</param>
        /// <param name="flags">Flags field</param>
        /// <param name="tlvs">TLVs</param>
        public OamPduInfo(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, params InfoTlvBase[] tlvs)
            : this()
        {
            DA = dA;
            SA = sA;
            ProtocolType = protocolType;
            Subtype = subtype;
            Flags = flags;

            Tlvs.AddRange(tlvs);
        }

        private BoundedList<InfoTlvBase> tlvs;
        /// <summary>
        /// TLVs field
        /// </summary>
        public BoundedList<InfoTlvBase> Tlvs
        {
            get { return tlvs; }
            set
            {
                // Assigning the same list is a no-op, which avoids raising PropertyChanged when
                // nothing has changed.
                if (value == Tlvs)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list has to carry the same entry bounds, so swapping lists can
                // never loosen or tighten the limits.
                if (value.MinimumEntries != tlvs.MinimumEntries || value.MaximumEntries != tlvs.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                tlvs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tlvs"));
            }
        }

        /// <summary>
        /// Code
        /// </summary>
        public override OamOpcode Code 
        { 
            get 
            { 
                return base.Code;
            } 
            set 
            {
                // Only Info is accepted, and it is not stored again because the constructor
                // already set it, so any other opcode throws.
                if (value != OamOpcode.Info)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Info");
                }
            }
        }

        #region IEquatable<OamPduInfo> Members

        /// <summary>
        /// Equals function
        /// </summary>
        /// <param name="other">Other object to compare</param>
        /// <returns>True if the othe object is of the same class and all public fields are Equal, false otherwise</returns>
        public bool Equals(OamPduInfo other)
        {
            if (other == null)
            {
                return false;
            }
            // TLVs are compared entry by entry, so two PDUs with the same TLVs in a different
            // order are not equal.
            return
                base.Equals(other) &&
                Tlvs.EntriesEqual(other.Tlvs);
        }

        #endregion

        #region OamPduBase Members

        /// <summary>
        /// Equals function
        /// </summary>
        /// <param name="other">Other object to compare</param>
        /// <returns>True if the othe object is of the same class and all public fields are Equal, false otherwise</returns>
        public override bool Equals(OamPduBase other)
        {
            // Subclasses of OamPduInfo also pass the type check, which lets a derived PDU compare
            // equal to a base one.
            return other != null && typeof(OamPduInfo).IsAssignableFrom(other.GetType()) && Equals((OamPduInfo)other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the object into a binary stream
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // The TLVs are written in list order right after the common header, with no count or
            // terminator added.
            for (int iFor0 = 0; iFor0 < Tlvs.Count; iFor0++)
            {
                Tlvs[iFor0].Pack(writer);
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Clones this
        /// </summary>
        /// <returns>Copy of this</returns>
        public OamPduInfo CloneSpecific()
        {
            OamPduInfo retStruct = new OamPduInfo();
            retStruct.DA = DA.Clone();
            retStruct.SA = SA.Clone();
            retStruct.ProtocolType = ProtocolType;
            retStruct.Subtype = Subtype;
            retStruct.Flags = Flags;
            // The cloned list is assigned through the setter, so its bounds must match those of
            // the new instance's default list.
            retStruct.Tlvs = Tlvs.Clone();

            return retStruct;
        }

        /// <summary>
        /// Gets the byte length
        /// </summary>
        /// <returns>Length in bytes</returns>
        protected override int GetSpecificByteLength()
        {
            int retLength = 0;
            for (int iFor0 = 0; iFor0 < Tlvs.Count; iFor0++)
            {
                // The total is just the sum of the TLV lengths; an empty list adds 0 bytes.
                retLength += Tlvs[iFor0].GetByteLength();
            }

            return retLength;
        }

        #endregion

        #region OamPduBase Members

        /// <summary>
        /// Unpacks the information from the reader
        /// </summary>
        /// <param name="reader">Reader</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The list is cleared first so that unpacking into an existing object replaces the
                // TLVs instead of appending to them.
                Tlvs.Clear();

                // Every remaining byte in the stream is treated as TLVs, so the reader has to be
                // limited to this PDU's bytes.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    InfoTlvBase tempStruct = InfoTlvBase.StaticUnpack(reader);
                    Tlvs.Add(tempStruct);
                }
            }
            catch (MessageUnpackException e)
            {
                // The failure is re-raised with "Tlvs" prefixed to the inner failure path so the
                // error points to the failed field.
                throw new MessageUnpackException("Tlvs", e.FailurePath);
            }
        }

        #endregion 
        #region ICloneable Members

        /// <summary>
        /// Clones this
        /// </summary>
        /// <returns>Copy of this</returns>
        public override object Clone()
        {
            return CloneSpecific();
        } 
        #endregion
    }

    internal class OamPduInfoDescriptor : StructureDescriptor<OamPduInfo>
    {
        public OamPduInfoDescriptor()
            : base("OamPduInfo", @"OAM PDU Information", @"", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            {
                new OamPduInfo_TlvsFieldDescriptor()
            };
        }
    }

    internal class OamPduInfo_TlvsFieldDescriptor : FieldDescriptor<BoundedList<InfoTlvBase>, OamPduInfo>
    {
        public OamPduInfo_TlvsFieldDescriptor()
            : base("Tlvs", @"TLVs", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<InfoTlvBase>(null, null, null);
        }

        public override BoundedList<InfoTlvBase> GetValue(OamPduInfo parent)
        {
            return parent.Tlvs;
        }

        public override void SetValue(OamPduInfo parent, BoundedList<InfoTlvBase> value)
        {
            parent.Tlvs = value;
        }
    }
}
