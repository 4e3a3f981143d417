/*
 * Reads and writes a family of extended-attribute values in which each value begins with a 16-bit
 * leaf code that selects the concrete subclass. Pack writes that code, and a subclass that calls
 * base first appends its own fields after it. Unpacking works in one of two ways: Unpack fills an
 * existing instance by reading the code and then the subclass fields, while StaticUnpack reads the
 * code first, builds the matching subclass, stamps the code into it and lets it read the rest.
 * GetByteLength adds the two code bytes to the subclass's own length, so that figure has to agree
 * with what Pack emits.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Abstract root of the value family. This class owns the leaf code and its serialization, and
    /// subclasses supply payload reading, cloning and payload length through the three abstract
    /// members at the bottom.
    /// </summary>
    public abstract class TelbezoExtAttributeValueBase : PackableNotifyBase, ICustomType, IBytePackable, ICloneable, IEquatable<TelbezoExtAttributeValueBase>
    {
        /// <summary>
        /// Leaf code carried in the first two bytes of every packed value. It holds End until
        /// something assigns it.
        /// </summary>
        private TelbezoLeafExtAttribute leaf;

        /// <summary>
        /// A freshly built instance reports End as its leaf until a caller or an unpack step
        /// replaces it.
        /// </summary>
        public TelbezoExtAttributeValueBase()
        {
            leaf = TelbezoLeafExtAttribute.End;
        }

        /// <summary>
        /// Virtual so a subclass can restrict or redirect it. UnpackCommonFields and StaticUnpack
        /// both assign through this property, so an override's rules also apply while unpacking.
        /// </summary>
        public virtual TelbezoLeafExtAttribute Leaf
        {
            get { return leaf; }
            set
            {
                // Assigning the value already held raises no PropertyChanged event.
                if (value == Leaf)
                    return;
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        /// <summary>
        /// Only the leaf code is compared here, and a null argument yields false, so two values
        /// with the same leaf are equal at this level whatever their payloads.
        /// </summary>
        public virtual bool Equals(TelbezoExtAttributeValueBase other)
        {
            if (other == null)
                return false;
            return Leaf.Equals(other.Leaf);
        }

        /// <summary>
        /// Writes the leaf as an unsigned 16-bit value, which BinaryWriter emits little-endian. An
        /// override that calls this first places the code ahead of its own fields.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((ushort)Leaf);
        }

        /// <summary>
        /// Instance path for filling this object. The reader must be positioned at the start of the
        /// value, before the leaf bytes.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Order matters: the leaf occupies the first two bytes, so it must be consumed before
            // UnpackClassifiedFields reads the payload that follows.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Any failure while reading the two bytes surfaces as a MessageUnpackException naming
        /// Leaf, for example when the stream ends after one byte. The underlying exception is not
        /// passed on.
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // The assignment runs inside the try, so an exception thrown by an overriding Leaf
                // setter is also reported as a Leaf unpack failure.
                Leaf = (TelbezoLeafExtAttribute)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
        }

        /// <summary>
        /// Factory path for when the concrete type is not yet known. It consumes the leaf code,
        /// creates the subclass that code names, and has that subclass read its payload from the
        /// same reader, which leaves the reader just past the whole value.
        /// </summary>
        public static TelbezoExtAttributeValueBase StaticUnpack(BinaryReader reader)
        {
            // This initial value only satisfies the language's definite-assignment rule, because
            // the try either overwrites it or throws.
            var leafvalue = TelbezoLeafExtAttribute.End;
            try
            {
                leafvalue = (TelbezoLeafExtAttribute)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Leaf");
            }

            // Every branch follows the same four steps with a different type: create the child,
            // set Leaf, read the classified fields, return. A leaf code with no branch here falls
            // through to the Unknown type at the end.
            if (leafvalue == TelbezoLeafExtAttribute.End)
            {
                var child = new TelbezoExtAttributeValueEnd();
                // Leaf is set before the payload is read, so the returned child reports the code
                // that was actually consumed from the stream.
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            // The branches are tested one after another and the first match returns, so each code
            // reaches exactly one constructor.
            if (leafvalue == TelbezoLeafExtAttribute.OnuSerialNumber)
            {
                var child = new TelbezoExtAttributeValueOnuSerialNumber();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.FirmwareVersion)
            {
                var child = new TelbezoExtAttributeValueFirmwareVersion();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.ChipsetID)
            {
                var child = new TelbezoExtAttributeValueChipsetID();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.OnuCapabilities1)
            {
                var child = new TelbezoExtAttributeValueOnuCapabilities1();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.OpticalTransceiverDiagnosis)
            {
                var child = new TelbezoExtAttributeValueOpticalTransceiverDiagnosis();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.ServiceSla)
            {
                var child = new TelbezoExtAttributeValueServiceSla();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.OnuCapabilities2)
            {
                var child = new TelbezoExtAttributeValueOnuCapabilities2();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.HoldoverConfig)
            {
                var child = new TelbezoExtAttributeValueHoldoverConfig();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.MxuManageGlobalParameter)
            {
                var child = new TelbezoExtAttributeValueMxuManageGlobalParameter();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.MxuManageSnmpParameter)
            {
                var child = new TelbezoExtAttributeValueMxuManageSnmpParameter();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.ActivePonIFAdmin)
            {
                var child = new TelbezoExtAttributeValueActivePonIFAdmin();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.OnuCapabilities3)
            {
                var child = new TelbezoExtAttributeValueOnuCapabilities3();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.EthLinkState)
            {
                var child = new TelbezoExtAttributeValueEthLinkState();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.EthPortPause)
            {
                var child = new TelbezoExtAttributeValueEthPortPause();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.EthPortPolicing)
            {
                var child = new TelbezoExtAttributeValueEthPortPolicing();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.VoipPort)
            {
                var child = new TelbezoExtAttributeValueVoipPort();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.E1Port)
            {
                var child = new TelbezoExtAttributeValueE1Port();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.EthPortDownRateLimiting)
            {
                var child = new TelbezoExtAttributeValueEthPortDownRateLimiting();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.PortLoopDetect)
            {
                var child = new TelbezoExtAttributeValuePortLoopDetect();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.Vlan)
            {
                var child = new TelbezoExtAttributeValueVlan();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.ClassificationAndMarking)
            {
                var child = new TelbezoExtAttributeValueClassificationAndMarking();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.MulticastVlan)
            {
                var child = new TelbezoExtAttributeValueMulticastVlan();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.MulticastTagOperation)
            {
                // This leaf carries a multicast tag operation payload. How its bytes are read is
                // handled by TelbezoExtAttributeValueMulticastTagOperation.
                var child = new TelbezoExtAttributeValueMulticastTagOperation();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.MulticastSwitch)
            {
                var child = new TelbezoExtAttributeValueMulticastSwitch();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.MulticastControl)
            {
                var child = new TelbezoExtAttributeValueMulticastControl();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.GroupMax)
            {
                var child = new TelbezoExtAttributeValueGroupMax();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.FastLeaveAbility)
            {
                var child = new TelbezoExtAttributeValueFastLeaveAbility();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.FastLeaveAdminState)
            {
                var child = new TelbezoExtAttributeValueFastLeaveAdminState();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.LlidQueueConfig)
            {
                var child = new TelbezoExtAttributeValueLlidQueueConfig();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.IadInformation)
            {
                var child = new TelbezoExtAttributeValueIadInformation();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.VoipGlobalParameters)
            {
                var child = new TelbezoExtAttributeValueVoipGlobalParameters();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.H248Parameters)
            {
                var child = new TelbezoExtAttributeValueH248Parameters();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.H248UserTidInformation)
            {
                var child = new TelbezoExtAttributeValueH248UserTidInformation();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.H248RtpTidConfiguration)
            {
                var child = new TelbezoExtAttributeValueH248RtpTidConfiguration();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.H248RtpTidInformation)
            {
                var child = new TelbezoExtAttributeValueH248RtpTidInformation();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.SipParameters)
            {
                var child = new TelbezoExtAttributeValueSipParameters();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.SipUserParameters)
            {
                var child = new TelbezoExtAttributeValueSipUserParameters();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.FaxModemConfiguration)
            {
                var child = new TelbezoExtAttributeValueFaxModemConfiguration();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.H248IadOperationStatus)
            {
                var child = new TelbezoExtAttributeValueH248IadOperationStatus();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.PotsStatus)
            {
                var child = new TelbezoExtAttributeValuePotsStatus();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.IadOperation)
            {
                var child = new TelbezoExtAttributeValueIadOperation();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.SipDigitMap)
            {
                var child = new TelbezoExtAttributeValueSipDigitMap();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.AlarmAdminState)
            {
                var child = new TelbezoExtAttributeValueAlarmAdminState();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (leafvalue == TelbezoLeafExtAttribute.AlarmThreshold)
            {
                var child = new TelbezoExtAttributeValueAlarmThreshold();
                child.Leaf = leafvalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            // Any code not matched above, such as a number the enum has no named member for,
            // produces the Unknown type. That type still records the raw code in Leaf before
            // reading its own payload.
            var child2 = new TelbezoExtAttributeValueUnknown();
            child2.Leaf = leafvalue;
            child2.UnpackClassifiedFields(reader);
            return child2;
        }

        /// <summary>
        /// Length of the shared part, which is only the two bytes of the leaf code written by Pack.
        /// </summary>
        protected int GetCommonByteLength()
        {
            var dataLength = 0;
            dataLength = dataLength + 2;
            return dataLength;
        }

        /// <summary>
        /// Total packed size. For example, a subclass whose own fields take 6 bytes reports 2 + 6 =
        /// 8, which must match the byte count Pack writes for that value.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Reads only the bytes after the leaf code. Both Unpack and StaticUnpack call it with the
        /// reader already past the code.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Implemented per subclass, since the base cannot construct an instance of itself.
        /// </summary>
        public abstract object Clone();

        /// <summary>
        /// Byte count of the subclass's own fields, excluding the two leaf bytes added by
        /// GetCommonByteLength.
        /// </summary>
        protected abstract int GetSpecificByteLength();
    }

}
