using System;
using System.IO;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// The one-byte number of a multicast domain of an ONU.
    /// </summary>
    public class OnuDomainId : IPackable, IEquatable<OnuDomainId>
    {
        public byte Value;

        public OnuDomainId()
        {
        }

        public OnuDomainId(byte value)
        {
            Value = value;
        }

        public void Pack(BinaryWriter b)
        {
            b.Write(Value);
        }

        public void Unpack(BinaryReader b)
        {
            Value = b.ReadByte();
        }

        public bool Equals(OnuDomainId other)
        {
            return !ReferenceEquals(other, null) && Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as OnuDomainId);
        }

        public override int GetHashCode()
        {
            return Value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    /// <summary>
    /// One VLAN tag translation: the tag as received and the tag it is replaced with.
    /// </summary>
    public class VlanTranslation : PackedClass
    {
        public VlanTag original = new VlanTag();
        public VlanTag translated = new VlanTag();

        public VlanTranslation()
        {
        }

        public VlanTranslation(VlanTag original, VlanTag translated)
        {
            this.original = original;
            this.translated = translated;
        }
    }

    /// <summary>
    /// Reports that a protection-switched link went to its standby path; the counterpart of
    /// AutonomousProtectionSwitchWorking.
    /// </summary>
    public class AutonomousProtectionSwitchStandby : AutoPackMessage
    {
        [MessageField(PackAttributes.MacAddress | PackAttributes.NoMarshal)]
        public MacAddress link = new MacAddress();

        public AutonomousProtectionSwitchStandby()
        {
            SetType(MessageTypes.Resource | MessageTypes.ONUSpecific, MessageIds.ProtectionSwitchingLinkStandby);
        }
    }

    /// <summary>
    /// The VLAN stuffing option of the OLT (one byte, two reserved), typed as VlanStuffingOption;
    /// the same message as HostIfVlanStuffing.
    /// </summary>
    public class HostIfVlanStuffingOption : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(MessageFieldAttribute.Byte)]
        public VlanStuffingOption insertTags;
        [MessageField(MessageFieldAttribute.Int16)]
        public ushort reserved;

        public HostIfVlanStuffingOption()
        {
            SetToGetMessage();
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetVlanStuffingOption);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetVlanStuffingOption);
        }
    }
}
