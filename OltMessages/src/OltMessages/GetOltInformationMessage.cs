/*
 * Carries OLT information fields for the AutoPacker base class to pack and unpack, and
 * SetToGetMessage tags the instance as a get request for OLT information. The fixed fields come
 * first, then five trailing fields that each carry a remaining-data attribute. Equality and
 * hashing rest on oltMac alone, so two messages with different versions but the same MAC compare
 * equal. Clone builds a fresh instance and copies field values into it.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    [Serializable]
    public class GetOltInformationMessage : AutoPackMessage, ICloneable, IGetMessage, INoLabel
    {
        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        public ushort reserved;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        public ushort productCode;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        public ushort productVersion;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        public ushort firmwareVersion;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        public MacAddress oltMac = MacAddress.Default;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        public byte[] IEEOui = new byte[3];

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        public byte[] vendorInfo = new byte[64];

        /// <summary>
        /// Each trailing field passes a byte count equal to its own width: 2 for jedecId and
        /// chipId, 4 for chipVersion, and 1 for the two port counts.
        /// </summary>
        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        [MessageContinueOnlyIfDataLeftAttribute(2)]
        public ushort jedecId;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        [MessageContinueOnlyIfDataLeftAttribute(2)]
        public ushort chipId;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        [MessageContinueOnlyIfDataLeftAttribute(4)]
        public uint chipVersion;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        [MessageContinueOnlyIfDataLeftAttribute(1)]
        public byte numEponPorts;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack)]
        [MessageContinueOnlyIfDataLeftAttribute(1)]
        public byte numLnpPorts;

        #region Equals & Clone

        public override bool Equals(object obj)
        {
            // An exact type match is required, so an instance of a derived type never equals one
            // of this type, even with the same MAC.
            if (obj == null || GetType() != obj.GetType())
                return false;

            GetOltInformationMessage m = (GetOltInformationMessage)obj;

            // Only the MAC decides equality, and every other field, the versions included, is
            // ignored here and in GetHashCode.
            if (m.oltMac != oltMac)
                return false;

            return true;
        }

        public static bool operator ==(GetOltInformationMessage a, GetOltInformationMessage b)
        {
            // The static object.Equals returns true for two nulls and false when just one side is
            // null before it calls the override, so neither operator throws on null.
            return Equals(a, b);
        }

        public static bool operator !=(GetOltInformationMessage a, GetOltInformationMessage b)
        {
            return !Equals(a, b);
        }

        public override int GetHashCode()
        {
            return oltMac.GetHashCode();
        }

        public object Clone()
        {
            GetOltInformationMessage m = new GetOltInformationMessage();
            m.oltMac = (MacAddress)oltMac.Clone();
            m.firmwareVersion = firmwareVersion;
            // Array.Clone gives a new byte array, so later writes to either message's OUI bytes do
            // not reach the other.
            m.IEEOui = (Byte[])IEEOui.Clone();
            m.productCode = productCode;
            m.productVersion = productVersion;

            m.jedecId = jedecId;
            m.chipId = chipId;
            m.chipVersion = chipVersion;
            m.numLnpPorts = numLnpPorts;
            m.numEponPorts = numEponPorts;
            return m;
        }

        #endregion

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetRequest, MessageIds.GetOltInformation);
        }
    }
}
