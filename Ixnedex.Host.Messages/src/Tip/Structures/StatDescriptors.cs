using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region classifier TftpSessionOptionsNone
    /// <summary>
    /// Default <see cref="TftpSessionOptionsBase"/> with no settings (used for firmware upgrade).
    /// <para />Protocol docs: v1.9 TIT 5.3.2
    /// </summary>
    public class TftpSessionOptionsNone : TftpSessionOptionsBase, IEquatable<TftpSessionOptionsNone>
    {
        /// <summary>
        /// Constructing with no arguments gives an options object of type None with an empty body;
        /// this is the only state the class allows.
        /// </summary>
        public TftpSessionOptionsNone()
            : base()
        {
            // The type is written through the base property because the override setter below only
            // validates and never stores, so assigning through this class would not record the
            // type.
            base.SessionType = TftpSessionType.None;        }

        /// <summary>
        /// Classifier.
        /// </summary>
        public override TftpSessionType SessionType
        {
            get { return base.SessionType; }
            set
            {
                // The setter rejects any type except zero and otherwise does nothing, because the
                // stored value is fixed by the constructor. Assigning None again is accepted and
                // has no effect.
                if ((byte)value != 0x00)
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from None");
            }
        }

        #region IEquatable<TftpSessionOptionsNone> Members
        /// <summary>
        /// Equals method for the correct derived type.
        /// </summary>
        /// <param name="other">The typed object to compare to this object.</param>
        /// <returns>Whether the object contents are equal.</returns>
        public bool Equals(TftpSessionOptionsNone other)
        {
            // A null argument is never equal. Without this check the base comparison would be
            // handed a null.
            if (other == null)
                return false;

            // There are no fields of its own, so equality depends only on what the base class
            // compares.
            return base.Equals(other);
        }
        #endregion

        /// <summary>
        /// Equals method for the abstract base class.
        /// </summary>
        /// <param name="other">The base type object to compare to this object.</param>
        /// <returns>Whether the object contents are equal.</returns>
        public override bool Equals(TftpSessionOptionsBase other)
        {
            // Derived types of this class are accepted as well. The check passes for subclasses,
            // which are then compared as this type.
            if (other != null)
                if (typeof(TftpSessionOptionsNone).IsAssignableFrom(other.GetType()))
                    return Equals((TftpSessionOptionsNone)other);

            return false;
        }

        /// <summary>
        /// Pack the message fields to the writer provided.
        /// </summary>
        /// <param name="writer">The writer to pack fields to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            /* Base class handles classifier and length */
            base.Pack(writer);
        }
        

        /// <summary>
        /// Clone this object without casting to the base type.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        public TftpSessionOptionsNone CloneSpecific()
        {
            // A new instance already carries the None type and an empty body, so there is nothing
            // to copy.
            TftpSessionOptionsNone clone = new TftpSessionOptionsNone();

            return clone;
        }

        /// <summary>
        /// The number of bytes in the derived body message (not the classifier or length).
        /// </summary>
        /// <returns>Length of the message.</returns>
        protected override int GetSpecificByteLength()
        {
            // The body is empty, so only the classifier and length written by the base are packed.
            // This must stay 0 to match Pack and UnpackClassifiedFields, which write and read
            // nothing.
            int length = 0;            

            return length;
        }


        /// <summary>
        /// Unpack the message fields from the stream provided.
        /// </summary>
        /// <param name="reader">The reader to pack fields to.</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
        }
        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    /// <summary>
    /// Describes the structure to the message framework. A null size marks it as variable length,
    /// even though the body length is always 0.
    /// </summary>
    internal class TftpSessionOptionsNoneDescriptor
        : StructureDescriptor<TftpSessionOptionsNone>
    {
        public TftpSessionOptionsNoneDescriptor()
            : base("TftpSessionOptionsNone",
                    "Tftp Session Options None",
                    "Default firmware upgrade session options",
                    Categories.Tftp,
                    null) // Variable length
        {
        }
        /// <summary>
        /// Returns no fields, to match the empty body.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield break;
        }
    }
    #endregion
}

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region enum StaticRegistrationProtectionState
    /// <summary>
    /// Describes the byte-backed protection-state enum to the framework. Standby is 0 and Working
    /// is 1.
    /// </summary>
    internal class StaticRegistrationProtectionStateDescriptor
        : EnumDescriptor<StaticRegistrationProtectionState, byte>
    {
        public StaticRegistrationProtectionStateDescriptor()
            : base("StaticRegistrationProtectionState",
                   "Static Registration Protection State",
                   "Possible protection states for a link",
                   Categories.ProtectionSwitching,
                   false)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // These byte values are part of the wire format. Changing them would change how
            // existing messages are decoded.
            yield return new EnumEntryDescriptor<byte>("Standby", "Standby", "Link is standby", (byte)0x00);
            yield return new EnumEntryDescriptor<byte>("Working", "Working", "Link is working", (byte)0x01);
        }
    }
    #endregion
}

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region classifer StatElemUniRx
    /// <summary>
    /// Statistic identifier for the UniRx group. On the wire it is the base classifier and length
    /// followed by one element byte.
    /// </summary>
    public class StatElemUniRx : StatElemBase, IEquatable<StatElemUniRx>
    {
        private StatUniRx element;        

        /// <summary>
        /// The default element is None. The group is written through the base property, because
        /// this class's Group setter only validates.
        /// </summary>
        public StatElemUniRx()
            : base()
        {
            // The backing field is set directly so that no change notification fires during
            // construction.
            element = StatUniRx.None;
            base.Group = StatGroup.UniRx;
        }
        /// <summary>
        /// Chaining to the default constructor sets the group first. The element is then assigned
        /// through the property, so a value other than None raises a change notification.
        /// </summary>
        public StatElemUniRx(StatUniRx element)
            : this()
        {            
            Element = element;
        }

        /// <summary>
        /// Statistic element
        /// </summary>
        public StatUniRx Element
        {
            get { return element; }
            set
            {
                // The notification fires only when the value actually changes, so assigning the
                // same element again is silent.
                if (value != Element)
                {
                    element = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Element"));
                }
            }
        }

        /// <summary>
        /// Classifier.
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            set
            {
                // The only accepted value is UniRx, and it is not stored. The group is fixed by
                // the constructor and cannot be changed.
                if (value != StatGroup.UniRx)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from UniRx");
            }
        }

        #region IEquatable<StatElemUniRx> Members
        /// <summary>
        /// Equals method for the correct derived type.
        /// </summary>
        /// <param name="other">The typed object to compare to this object.</param>
        /// <returns>Whether the object contents are equal.</returns>
        public bool Equals(StatElemUniRx other)
        {
            if (other == null)
                return false;

            // Both the base fields and the element must match. Two UniRx elements with different
            // IDs are not equal.
            return (base.Equals(other) && Element.Equals(other.Element));
        }
        #endregion

        /// <summary>
        /// Equals method for the abstract base class.
        /// </summary>
        /// <param name="other">The base type object to compare to this object.</param>
        /// <returns>Whether the object contents are equal.</returns>
        public override bool Equals(StatElemBase other)
        {
            // A null argument, or an object of an unrelated type, compares as unequal. Subclasses
            // of this type are still compared as this type.
            if (other != null)
                if (typeof(StatElemUniRx).IsAssignableFrom(other.GetType()))
                    return Equals((StatElemUniRx)other);

            return false;
        }

        /// <summary>
        /// Pack the message fields to the writer provided.
        /// </summary>
        /// <param name="writer">The writer to pack fields to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            /* Base class handles classifier and length */
            base.Pack(writer);

            /* Pack each message field in order */
            writer.Write((byte)Element);
        }
        

        /// <summary>
        /// Clone this object without casting to the base type.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        public StatElemUniRx CloneSpecific()
        {
            // The new instance already has the UniRx group, so only the element needs copying.
            StatElemUniRx clone = new StatElemUniRx();
            clone.Element = Element;

            return clone;
        }

        /// <summary>
        /// The number of bytes in the derived body message (not the classifier or length).
        /// </summary>
        /// <returns>Length of the message.</returns>
        protected override int GetSpecificByteLength()
        {
            // The body is one byte, holding the element. This must agree with the single byte
            // written by Pack and read by UnpackClassifiedFields.
            int length = 0;            

            /* Add length of each message field in order */
            
            length += 1;

            return length;
        }


        /// <summary>
        /// Unpack the message fields from the stream provided.
        /// </summary>
        /// <param name="reader">The reader to pack fields to.</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            /* Unpack each message field in order */
            try { Element = (StatUniRx)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Element"); }
        }
        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        public override object Clone()
        {
            // Returns the typed copy as an object, to satisfy the base Clone.
            return CloneSpecific();
        }

        
        /// <summary>
        /// Get the Stat ID as an unsigned byte (generally the first byte of the statistic element).
        /// </summary>
        /// <returns></returns>
        public override byte GetIdAsByte()
        {
            // This is the same byte that Pack writes for the element.
            return (byte)Element;
        }

        /// <summary>
        /// Sets the instance of this stat element.  Only valid for implemented instances, not <see cref="StatElemGeneric"/>.
        /// </summary>
        /// <param name="id"></param>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted; the cast does not check that the value is a defined StatUniRx
            // member. SetStatId(GetIdAsByte()) round-trips.
            Element = (StatUniRx)id;
        }
    }
    /// <summary>
    /// Framework descriptor for this statistic element. It exposes the single Element field.
    /// </summary>
    internal class StatElemUniRxDescriptor
        : StructureDescriptor<StatElemUniRx>
    {
        public StatElemUniRxDescriptor()
            : base("StatElemUniRx",
                    "Stat Elem Uni Rx",
                    "Uniquely identifies a statistic in the group 'UniRx'",
                    Categories.Statistics,
                    null) // Variable length
        {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order of fields here should follow the packing order.
            yield return new StatElemUniRx_ElementFieldDescriptor();
        }
    }
    /// <summary>
    /// Lets the framework get and set Element by name. Setting it goes through the property, so
    /// change notification still applies.
    /// </summary>
    internal class StatElemUniRx_ElementFieldDescriptor
        : FieldDescriptor<StatUniRx, StatElemUniRx>
    {
        public StatElemUniRx_ElementFieldDescriptor()
            : base("Element", "Element", "Statistic element")
        {
        }
        public override StatUniRx GetValue(StatElemUniRx parent)
        {
            return parent.Element;
        }
        public override void SetValue(StatElemUniRx parent, StatUniRx value)
        {
            parent.Element = value;
        }
    }
    #endregion
}
namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region classifer StatElemOltQueue
    /// <summary>
    /// Statistic identifier for the OltQueue group. On the wire it is the base classifier and
    /// length followed by one element byte.
    /// </summary>
    public class StatElemOltQueue : StatElemBase, IEquatable<StatElemOltQueue>
    {
        private StatOltQueue element;        

        /// <summary>
        /// Same construction rules as the other statistic elements: the element defaults to None,
        /// and the group is set through the base property because this class's Group setter never
        /// stores.
        /// </summary>
        public StatElemOltQueue()
            : base()
        {
            element = StatOltQueue.None;
            base.Group = StatGroup.OltQueue;
        }
        /// <summary>
        /// Chaining to the default constructor sets the group before the element is assigned
        /// through the property.
        /// </summary>
        public StatElemOltQueue(StatOltQueue element)
            : this()
        {            
            Element = element;
        }

        /// <summary>
        /// Statistic element
        /// </summary>
        public StatOltQueue Element
        {
            get { return element; }
            set
            {
                // The notification fires only on an actual change.
                if (value != Element)
                {
                    element = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Element"));
                }
            }
        }

        /// <summary>
        /// Classifier.
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            set
            {
                // The group stays OltQueue. Any other value throws, and even the matching value is
                // not stored.
                if (value != StatGroup.OltQueue)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltQueue");
            }
        }

        #region IEquatable<StatElemOltQueue> Members
        /// <summary>
        /// Equals method for the correct derived type.
        /// </summary>
        /// <param name="other">The typed object to compare to this object.</param>
        /// <returns>Whether the object contents are equal.</returns>
        public bool Equals(StatElemOltQueue other)
        {
            if (other == null)
                return false;

            // The element is compared after the base fields. Different queue statistic IDs are not
            // equal.
            return (base.Equals(other) && Element.Equals(other.Element));
        }
        #endregion

        /// <summary>
        /// Equals method for the abstract base class.
        /// </summary>
        /// <param name="other">The base type object to compare to this object.</param>
        /// <returns>Whether the object contents are equal.</returns>
        public override bool Equals(StatElemBase other)
        {
            // A null argument, or an object that is not an OltQueue element, compares as unequal.
            if (other != null)
                if (typeof(StatElemOltQueue).IsAssignableFrom(other.GetType()))
                    return Equals((StatElemOltQueue)other);

            return false;
        }

        /// <summary>
        /// Pack the message fields to the writer provided.
        /// </summary>
        /// <param name="writer">The writer to pack fields to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            /* Base class handles classifier and length */
            base.Pack(writer);

            /* Pack each message field in order */
            writer.Write((byte)Element);
        }
        

        /// <summary>
        /// Clone this object without casting to the base type.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        public StatElemOltQueue CloneSpecific()
        {
            // The new instance already has the OltQueue group, so only the element needs copying.
            StatElemOltQueue clone = new StatElemOltQueue();
            clone.Element = Element;

            return clone;
        }

        /// <summary>
        /// The number of bytes in the derived body message (not the classifier or length).
        /// </summary>
        /// <returns>Length of the message.</returns>
        protected override int GetSpecificByteLength()
        {
            // The body is one byte, holding the element. This must stay in step with Pack and
            // UnpackClassifiedFields.
            int length = 0;            

            /* Add length of each message field in order */
            
            length += 1;

            return length;
        }


        /// <summary>
        /// Unpack the message fields from the stream provided.
        /// </summary>
        /// <param name="reader">The reader to pack fields to.</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            /* Unpack each message field in order */
            try { Element = (StatOltQueue)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Element"); }
        }
        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }

        
        /// <summary>
        /// Get the Stat ID as an unsigned byte (generally the first byte of the statistic element).
        /// </summary>
        /// <returns></returns>
        public override byte GetIdAsByte()
        {
            // This is the same byte that Pack writes.
            return (byte)Element;
        }

        /// <summary>
        /// Sets the instance of this stat element.  Only valid for implemented instances, not <see cref="StatElemGeneric"/>.
        /// </summary>
        /// <param name="id"></param>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted; the cast does not check that the value is a defined
            // StatOltQueue member.
            Element = (StatOltQueue)id;
        }
    }
    /// <summary>
    /// Framework descriptor exposing the single Element field.
    /// </summary>
    internal class StatElemOltQueueDescriptor
        : StructureDescriptor<StatElemOltQueue>
    {
        public StatElemOltQueueDescriptor()
            : base("StatElemOltQueue",
                    "Stat Elem OLT Queue",
                    "Uniquely identifies a statistic in the group 'OltQueue'",
                    Categories.Statistics,
                    null) // Variable length
        {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new StatElemOltQueue_ElementFieldDescriptor();
        }
    }
    /// <summary>
    /// Sets Element through the property, so change notification still applies.
    /// </summary>
    internal class StatElemOltQueue_ElementFieldDescriptor
        : FieldDescriptor<StatOltQueue, StatElemOltQueue>
    {
        public StatElemOltQueue_ElementFieldDescriptor()
            : base("Element", "Element", "Statistic element")
        {
        }
        public override StatOltQueue GetValue(StatElemOltQueue parent)
        {
            return parent.Element;
        }
        public override void SetValue(StatElemOltQueue parent, StatOltQueue value)
        {
            parent.Element = value;
        }
    }
    #endregion
}

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region classifer StatElemEponLifTx
    /// <summary>
    /// Statistic identifier for the EponLifTx group. The layout is the same as the other statistic
    /// elements: classifier and length from the base, then one element byte.
    /// </summary>
    public class StatElemEponLifTx : StatElemBase, IEquatable<StatElemEponLifTx>
    {
        private StatEponLifTx element;        

        /// <summary>
        /// The element defaults to None, and the group is set through the base property because
        /// this class's Group setter only validates.
        /// </summary>
        public StatElemEponLifTx()
            : base()
        {
            element = StatEponLifTx.None;
            base.Group = StatGroup.EponLifTx;
        }
        /// <summary>
        /// Chaining to the default constructor sets the group before the element is assigned.
        /// </summary>
        public StatElemEponLifTx(StatEponLifTx element)
            : this()
        {            
            Element = element;
        }

        /// <summary>
        /// Statistic element
        /// </summary>
        public StatEponLifTx Element
        {
            get { return element; }
            set
            {
                // The notification fires only on an actual change.
                if (value != Element)
                {
                    element = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Element"));
                }
            }
        }

        /// <summary>
        /// Classifier.
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            set
            {
                // The group stays EponLifTx. Any other value throws, and nothing is stored.
                if (value != StatGroup.EponLifTx)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from EponLifTx");
            }
        }

        #region IEquatable<StatElemEponLifTx> Members
        /// <summary>
        /// Equals method for the correct derived type.
        /// </summary>
        /// <param name="other">The typed object to compare to this object.</param>
        /// <returns>Whether the object contents are equal.</returns>
        public bool Equals(StatElemEponLifTx other)
        {
            if (other == null)
                return false;

            // Both the base fields and the element must match.
            return (base.Equals(other) && Element.Equals(other.Element));
        }
        #endregion

        /// <summary>
        /// Equals method for the abstract base class.
        /// </summary>
        /// <param name="other">The base type object to compare to this object.</param>
        /// <returns>Whether the object contents are equal.</returns>
        public override bool Equals(StatElemBase other)
        {
            // A null argument, or an object of an unrelated type, compares as unequal.
            if (other != null)
                if (typeof(StatElemEponLifTx).IsAssignableFrom(other.GetType()))
                    return Equals((StatElemEponLifTx)other);

            return false;
        }

        /// <summary>
        /// Pack the message fields to the writer provided.
        /// </summary>
        /// <param name="writer">The writer to pack fields to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            /* Base class handles classifier and length */
            base.Pack(writer);

            /* Pack each message field in order */
            writer.Write((byte)Element);
        }
        

        /// <summary>
        /// Clone this object without casting to the base type.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        public StatElemEponLifTx CloneSpecific()
        {
            // The new instance already has the EponLifTx group, so only the element needs copying.
            StatElemEponLifTx clone = new StatElemEponLifTx();
            clone.Element = Element;

            return clone;
        }

        /// <summary>
        /// The number of bytes in the derived body message (not the classifier or length).
        /// </summary>
        /// <returns>Length of the message.</returns>
        protected override int GetSpecificByteLength()
        {
            // The body is one byte, holding the element. This must match Pack and
            // UnpackClassifiedFields.
            int length = 0;            

            /* Add length of each message field in order */
            
            length += 1;

            return length;
        }


        /// <summary>
        /// Unpack the message fields from the stream provided.
        /// </summary>
        /// <param name="reader">The reader to pack fields to.</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            /* Unpack each message field in order */
            try { Element = (StatEponLifTx)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Element"); }
        }
        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }

        
        /// <summary>
        /// Get the Stat ID as an unsigned byte (generally the first byte of the statistic element).
        /// </summary>
        /// <returns></returns>
        public override byte GetIdAsByte()
        {
            return (byte)Element;
        }

        /// <summary>
        /// Sets the instance of this stat element.  Only valid for implemented instances, not <see cref="StatElemGeneric"/>.
        /// </summary>
        /// <param name="id"></param>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted; the cast does not check that the value is a defined
            // StatEponLifTx member.
            Element = (StatEponLifTx)id;
        }
    }
    /// <summary>
    /// Framework descriptor exposing the single Element field.
    /// </summary>
    internal class StatElemEponLifTxDescriptor
        : StructureDescriptor<StatElemEponLifTx>
    {
        public StatElemEponLifTxDescriptor()
            : base("StatElemEponLifTx",
                    "Stat Elem EPON Lif Tx",
                    "Uniquely identifies a statistic in the group 'EponLifTx'",
                    Categories.Statistics,
                    null) // Variable length
        {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new StatElemEponLifTx_ElementFieldDescriptor();
        }
    }
    internal class StatElemEponLifTx_ElementFieldDescriptor
        : FieldDescriptor<StatEponLifTx, StatElemEponLifTx>
    {
        public StatElemEponLifTx_ElementFieldDescriptor()
            : base("Element", "Element", "Statistic element")
        {
        }
        public override StatEponLifTx GetValue(StatElemEponLifTx parent)
        {
            return parent.Element;
        }
        public override void SetValue(StatElemEponLifTx parent, StatEponLifTx value)
        {
            parent.Element = value;
        }
    }
    #endregion
}
namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region group SlaDbaParams
    /// <summary>
    /// DBA SLA parameters.
    /// <para />Message can be packed and unpacked.
    /// <para />Protocol docs: v1.9 TIT 7.2
    /// </summary>
    public class SlaDbaParams : PackableNotifyBase, ICustomType, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, System.IEquatable<SlaDbaParams>
    {
        /// <summary>
        /// Message fields.  Private for notifications.
        /// </summary>
        private SlaDbaOptions dbaOptions;        
        /// <summary>
        /// Wire layout, in order: options (1 byte), polling level (1), TDM rate (4), TDM grant
        /// length (4), for 10 bytes in total.
        /// </summary>
        private byte pollingLevel;        
        private uint tdmRate;        
        private uint tdmGrantLength;        

        /// <summary>
        /// All fields start at zero or None. The backing fields are set directly, so construction
        /// raises no notifications.
        /// </summary>
        public SlaDbaParams()
        {
            dbaOptions = SlaDbaOptions.None;            
            pollingLevel = 0x00;
            tdmRate = 0;
            tdmGrantLength = 0;
        }
        /// <summary>
        /// Values are assigned through the properties after the defaults, so any value other than
        /// the default raises a change notification.
        /// </summary>
        public SlaDbaParams(SlaDbaOptions dbaOptions, byte pollingLevel, uint tdmRate, uint tdmGrantLength)
            : this()
        {
            DbaOptions = dbaOptions;
            PollingLevel = pollingLevel;
            TdmRate = tdmRate;
            TdmGrantLength = tdmGrantLength;
        }

        /// <summary>
        /// SLA DBA option bits.
        /// </summary>
        public SlaDbaOptions DbaOptions
        {
            get { return dbaOptions; }
            set
            {
                // The notification fires only on an actual change.
                if (value != DbaOptions)
                {
                    dbaOptions = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("DbaOptions"));
                }
            }
        }

        /// <summary>
        /// DBA lcheduling level (set to 0 on TK3721).
        /// </summary>
        public byte PollingLevel
        {
            get { return pollingLevel; }
            set
            {
                if (value != PollingLevel)
                {
                    pollingLevel = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("PollingLevel"));
                }
            }
        }

        /// <summary>
        /// TDM rate (x 250 us).
        /// </summary>
        public uint TdmRate
        {
            get { return tdmRate; }
            set
            {
                // The value is stored as given, with no range check. Per the doc comment it is in
                // units of 250 us, so 4 means 1 ms.
                if (value != TdmRate)
                {
                    tdmRate = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("TdmRate"));
                }
            }
        }

        /// <summary>
        /// TDM grant length (bytes).
        /// </summary>
        public uint TdmGrantLength
        {
            get { return tdmGrantLength; }
            set
            {
                // The value is stored as given, with no range check. Per the doc comment it is in
                // bytes.
                if (value != TdmGrantLength)
                {
                    tdmGrantLength = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("TdmGrantLength"));
                }
            }
        }

        #region IEquatable<SlaDbaParams> Members

        /// <summary>
        /// Member-wise equals with another <see cref="SlaDbaParams"/> object.
        /// </summary>
        /// <param name="other">The object to compare to this object.</param>
        /// <returns>Whether the all the members compared as equal.</returns>
        public bool Equals(SlaDbaParams other)
        {
            // A null argument is never equal. The checks after it compare every packed field.
            if (other == null)
                return false;            

            if (!DbaOptions.Equals(other.DbaOptions))
                return false;            

            if (!PollingLevel.Equals(other.PollingLevel))
                return false;            

            if (!TdmRate.Equals(other.TdmRate))
                return false;            

            if (!TdmGrantLength.Equals(other.TdmGrantLength))
                return false;            

            return true;
        }
        #endregion


        /// <summary>
        /// Pack the message fields to the writer provided.
        /// </summary>
        /// <param name="writer">The writer to pack fields to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            /* Pack each message field in order */

            /* DbaOptions */
            writer.Write((byte)DbaOptions);

            /* PollingLevel */
            writer.Write(PollingLevel);

            /* TdmRate */
            writer.Write(TdmRate);

            /* TdmGrantLength */
            writer.Write(TdmGrantLength);

        }
        

        /// <summary>
        /// Clone this object with a new object of the same values.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        public SlaDbaParams Clone()
        {
            // Every field is a value type, so copying through the properties gives an independent
            // copy.
            SlaDbaParams clone = new SlaDbaParams();
            clone.DbaOptions = DbaOptions;
            clone.PollingLevel = PollingLevel;
            clone.TdmRate = TdmRate;
            clone.TdmGrantLength = TdmGrantLength;

            return clone;
        }

        /// <summary>
        /// Get the number of bytes needed to pack the message fields.
        /// </summary>
        /// <returns>Number of bytes.</returns>
        public int GetByteLength()
        {
            // This must match Pack: 1 + 1 + 4 + 4 = 10 bytes, whatever the field values.
            int length = 0;
            /* Add length of each message field in order */

            /* DbaOptions */
            length += 1;

            /* PollingLevel */
            length += 1;

            /* TdmRate */
            length += 4;

            /* TdmGrantLength */
            length += 4;

            return length;
        }


        /// <summary>
        /// Unpack the message fields from the stream provided.
        /// </summary>
        /// <param name="reader">The reader to pack fields to.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            /* Unpack each message field in order */

            /* DbaOptions */
            try { DbaOptions = (SlaDbaOptions)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("DbaOptions"); }

            /* PollingLevel */
            try { PollingLevel = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("PollingLevel"); }

            /* TdmRate */
            try { TdmRate = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("TdmRate"); }

            /* TdmGrantLength */
            try { TdmGrantLength = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("TdmGrantLength"); }

        }

        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        object ICloneable.Clone()
        {
            // Explicit interface implementation, so that the public Clone can return the typed
            // copy.
            return Clone();
        }
    }
    /// <summary>
    /// Framework descriptor. It yields the fields in the same order as they are packed.
    /// </summary>
    internal class SlaDbaParamsDescriptor
        : StructureDescriptor<SlaDbaParams>
    {
        public SlaDbaParamsDescriptor()
            : base("SlaDbaParams",
                    "Sla Dba Params",
                    "DBA SLA parameters",
                    Categories.SlaControl,
                    null) // Variable length
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new SlaDbaParams_DbaOptionsFieldDescriptor();
            yield return new SlaDbaParams_PollingLevelFieldDescriptor();
            yield return new SlaDbaParams_TdmRateFieldDescriptor();
            yield return new SlaDbaParams_TdmGrantLengthFieldDescriptor();
        }
    }
    internal class SlaDbaParams_DbaOptionsFieldDescriptor
        : FieldDescriptor<SlaDbaOptions, SlaDbaParams>
    {
        public SlaDbaParams_DbaOptionsFieldDescriptor()
            : base("DbaOptions", "Dba Options", "SLA DBA option bits")
        {
        }
        public override SlaDbaOptions GetValue(SlaDbaParams parent)
        {
            return parent.DbaOptions;
        }
        public override void SetValue(SlaDbaParams parent, SlaDbaOptions value)
        {
            parent.DbaOptions = value;
        }
    }
    internal class SlaDbaParams_PollingLevelFieldDescriptor
        : FieldDescriptor<byte, SlaDbaParams>
    {
        public SlaDbaParams_PollingLevelFieldDescriptor()
            : base("PollingLevel", "Polling Level", "DBA lcheduling level (set to 0 on TK3721)")
        {
        }
        public override byte GetValue(SlaDbaParams parent)
        {
            return parent.PollingLevel;
        }
        public override void SetValue(SlaDbaParams parent, byte value)
        {
            parent.PollingLevel = value;
        }
    }
    internal class SlaDbaParams_TdmRateFieldDescriptor
        : FieldDescriptor<uint, SlaDbaParams>
    {
        public SlaDbaParams_TdmRateFieldDescriptor()
            : base("TdmRate", "Tdm Rate", "TDM rate (x 250 us)")
        {
        }
        public override uint GetValue(SlaDbaParams parent)
        {
            return parent.TdmRate;
        }
        public override void SetValue(SlaDbaParams parent, uint value)
        {
            parent.TdmRate = value;
        }
    }
    internal class SlaDbaParams_TdmGrantLengthFieldDescriptor
        : FieldDescriptor<uint, SlaDbaParams>
    {
        public SlaDbaParams_TdmGrantLengthFieldDescriptor()
            : base("TdmGrantLength", "Tdm Grant Length", "TDM grant length (bytes)")
        {
        }
        public override uint GetValue(SlaDbaParams parent)
        {
            return parent.TdmGrantLength;
        }
        public override void SetValue(SlaDbaParams parent, uint value)
        {
            parent.TdmGrantLength = value;
        }
    }    
    #endregion
}
