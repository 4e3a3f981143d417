/*
 * Describes TELBEZO message data so the message framework can pack, unpack, compare, clone and
 * display it. Enum descriptors map byte values to names, display names and descriptions. Structure
 * descriptors list field descriptors whose GetValue and SetValue go through the public properties,
 * so property checks and change events apply. Classified structures begin with a classifier value
 * that picks a subclass: each subclass fixes that value in its constructor and rejects any other
 * in its setter. Packing writes the common part before the subclass fields, and unpacking reads
 * them in the same order; the byte length is the common length plus the specific length.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region TELBEZO Base Types

    /// <summary>
    /// Enum descriptor for the ONU power supply control type, stored as one byte. Entries cover the
    /// values 0 to 3 only, with 3 listed as Reserved, so any higher byte value has no entry here.
    /// </summary>
    internal class TelbezoOnuPowerSupplyControlTypeDescriptor : EnumDescriptor<TelbezoOnuPowerSupplyControlType, byte>
    {
        public TelbezoOnuPowerSupplyControlTypeDescriptor()
            : base("TelbezoOnuPowerSupplyControlType",
            "Telbezo Onu Power Supply Control Type",
            "TELBEZO ONU Power Supply Control",
            Categories.Telbezo,
            false)
        {
        }

        /// <summary>
        /// Builds a new array on each call, so callers never share or change one list of entries.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("NotSupport",
                "Not Support",
                "Don't Support ONU Power Supply Control", (byte)0), 
                new EnumEntryDescriptor<byte>("TxCtrl",
                "Tx Ctrl",
                "In this case, Tx and Rx power supply can only be controlled together whereby power for Rx is also shutdown when the power to Tx is shutdown", (byte)1), 
                new EnumEntryDescriptor<byte>("TxRxCtrl",
                "Tx Rx Ctrl",
                "In this case, tx and rx can be controlled separately whereby power to Rx is still on while the power to Tx is shutdown", (byte)2), 
                new EnumEntryDescriptor<byte>("Reserved",
                "Reserved",
                "Above 2, the value is reserved.", (byte)3), 
            };
        }
    }


    #region Structures
    /// <summary>
    /// Parameters for transparent port VLAN mode
    /// </summary>
    public class TelbezoOnuPortVlanTransparent : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanTransparent>
    {
        #region Construction

        /// <summary>
        /// Constructs a TelbezoOnuPortVlanTransparent
        /// and sets Mode to Transparent
        /// </summary>
        public TelbezoOnuPortVlanTransparent()
        {
            // Assigns through base.Mode because this class's Mode setter only validates and stores
            // nothing; writing this.Mode here would leave the base value unset.
            base.Mode = TelbezoOnuPortVlanMode.Transparent;
        }

        #endregion

        #region Properties
        /// <summary>
        /// VLAN mode selector
        /// </summary>
        public override TelbezoOnuPortVlanMode Mode
        {
            get { return base.Mode; }
            // Accepts only Transparent and then does nothing, since the constructor already stored
            // it in the base. Any other value throws, so a field descriptor or unpacker cannot
            // turn this object into a mismatched mode.
            set
            {
                if (value != TelbezoOnuPortVlanMode.Transparent)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Transparent");
                }
            }
        }

        #endregion

        #region Generic Routines

        #region IEquatable Implementation

        /// <summary>
        /// The cast to object keeps the null test a plain reference check. This subclass adds no
        /// fields, so equality rests only on the base comparison, which is called non-virtually.
        /// </summary>
        public bool Equals(TelbezoOnuPortVlanTransparent other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        /// <summary>
        /// The || binds tighter than ?:, so the result is false when other is null or when it is
        /// not a TelbezoOnuPortVlanTransparent (for example a TelbezoOnuPortVlanTag). Only a
        /// matching type reaches the typed Equals.
        /// </summary>
        public override bool Equals(TelbezoOnuPortVlanTlv other)
        {
            return (other == null) || !(typeof(TelbezoOnuPortVlanTransparent).IsAssignableFrom(other.GetType())) ? false : Equals((TelbezoOnuPortVlanTransparent)other);
        }

        #endregion

        #region IPackable

        /// <summary>
        /// Adds nothing after the base output, because transparent mode carries no parameters
        /// beyond the mode itself.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Returns a fresh instance, since there are no fields to copy and the constructor already
        /// sets Mode to Transparent.
        /// </summary>
        public TelbezoOnuPortVlanTransparent CloneSpecific()
        {
            TelbezoOnuPortVlanTransparent obj = new TelbezoOnuPortVlanTransparent();

            return obj;
        }
        #endregion

        #region IHasByteLength

        /// <summary>
        /// Contributes zero bytes beyond the common fields, which matches Pack writing nothing of
        /// its own.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            return byteLength;
        }

        #endregion

        #region IBytePackable

        /// <summary>
        /// Reads nothing, so the reader stays where the common fields left it.
        /// </summary>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
        }

        #endregion

        #region Cloneable
        /// <summary>
        /// Gives ICloneable callers the same result as CloneSpecific, boxed as object.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Parameters for transparent port VLAN mode
    /// </summary>
    internal class TelbezoOnuPortVlanTransparentDescriptor : StructureDescriptor<TelbezoOnuPortVlanTransparent>
    {
        #region Construction

        /// <summary>
        /// Registers the transparent structure under its name, display name and description in the
        /// Telbezo category.
        /// </summary>
        public TelbezoOnuPortVlanTransparentDescriptor()
            : base("TelbezoOnuPortVlanTransparent",
            "Telbezo ONU Port Vlan Transparent",
            "Parameters for transparent port VLAN mode",
            Categories.Telbezo,
            null)
        {
        }

        #endregion
        
        #region GetFields

        /// <summary>
        /// Returns an empty list because this structure has no fields of its own to show or edit.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }

        #endregion
    }

    #endregion

    #region Structures
    /// <summary>
    /// Generic VLAN mode parameters structure
    /// </summary>
    internal class TelbezoOnuPortVlanTlvDescriptor : ClassifiedStructureDescriptor<TelbezoOnuPortVlanTlv, TelbezoOnuPortVlanMode>
    {
        #region Construction

        /// <summary>
        /// The classifier descriptor passed to the base is the Mode field, so the mode value
        /// decides which subclass in GetSubStructures is used.
        /// </summary>
        public TelbezoOnuPortVlanTlvDescriptor()
            : base("TelbezoOnuPortVlanTlv",
            "Telbezo ONU Port Vlan Tlv",
            "Generic VLAN mode parameters structure",
            Categories.Telbezo,
            null,
            new TelbezoOnuPortVlanTlv_ModeFieldDescriptor())
        {
        }

        #endregion
        
        #region GetCommonFields

        /// <summary>
        /// Lists Mode as the only field shared by every VLAN mode subclass. A new descriptor
        /// instance is built on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoOnuPortVlanTlv_ModeFieldDescriptor()
            };
        }

        #endregion

        #region GetSubStructures

        /// <summary>
        /// Maps each Mode value to the subclass that holds its parameters. TelbezoOnuPortVlanUnknown is
        /// listed without a mode value. Adding a mode needs an entry here as well as a subclass.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TelbezoOnuPortVlanMode>> GetSubStructures()
        {
            return new SubStructureDescriptor<TelbezoOnuPortVlanMode>[]
            {
                new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanUnknown)),
                new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanTransparent), TelbezoOnuPortVlanMode.Transparent),
                new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanTag), TelbezoOnuPortVlanMode.Tag),
                new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanTranslate), TelbezoOnuPortVlanMode.Translate),
                new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanAggregation), TelbezoOnuPortVlanMode.Aggreation),
                new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanTrunk), TelbezoOnuPortVlanMode.Trunk),
                new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanSpecialTransparent), TelbezoOnuPortVlanMode.SpecialTransparent)
            };
        }

        #endregion
    }

    /// <summary>
    /// VLAN mode selector
    /// </summary>
    internal class TelbezoOnuPortVlanTlv_ModeFieldDescriptor : FieldDescriptor<TelbezoOnuPortVlanMode, TelbezoOnuPortVlanTlv>
    {
        /// <summary>
        /// Names the Mode field for the framework with its name, display name and description.
        /// </summary>
        public TelbezoOnuPortVlanTlv_ModeFieldDescriptor()
            : base("Mode",
            "Mode",
            "VLAN mode selector")
        { }

        /// <summary>
        /// Reads the mode straight from the parent; a null parent throws NullReferenceException.
        /// </summary>
        public override TelbezoOnuPortVlanMode GetValue(TelbezoOnuPortVlanTlv parent)
        {
            return parent.Mode;
        }

        /// <summary>
        /// Goes through the Mode property, so a subclass setter still applies: setting Tag on a
        /// TelbezoOnuPortVlanTransparent throws MessageFrameworkOperationException.
        /// </summary>
        public override void SetValue(TelbezoOnuPortVlanTlv parent, TelbezoOnuPortVlanMode value)
        {
            parent.Mode = value;
        }
    }
    #endregion

    #region Structures
    /// <summary>
    /// The ONU strip information that controls VLAN tag handling for multicast upstream frames
    /// </summary>
    public abstract class TelbezoOnuMulticastStripInfo : PackableNotifyBase, ICustomType, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<TelbezoOnuMulticastStripInfo>
    {
        #region Fields
        /// <summary>
        /// Backing field for StripMode. Subclasses change it only through base.StripMode, because
        /// their overrides do not store.
        /// </summary>
        private TelbezoOnuMulticastStripMode stripMode;
        #endregion

        #region Construction

        /// <summary>
        /// Constructs a new TelbezoOnuMulticastStripInfo
        /// </summary>
        public TelbezoOnuMulticastStripInfo()
        {
            // Sets the field directly so that no PropertyChanged event is raised during
            // construction.
            stripMode = TelbezoOnuMulticastStripMode.NotStripVlanTag;
        }

        #endregion

        #region Properties
        /// <summary>
        /// MulticastStripVlanTag
        /// </summary>
        public virtual TelbezoOnuMulticastStripMode StripMode
        {
            get { return stripMode; }
            set
            {
                // Stores the value and raises PropertyChanged only when it differs, so assigning
                // the current mode again does nothing.
                if (value != stripMode)
                {
                    stripMode = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StripMode"));
                }
            }
        }

        #endregion

        #region Generic Routines

        #region IEquatable Implementation
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        public virtual bool Equals(TelbezoOnuMulticastStripInfo other)
        {
            // Null never equals an instance. The subclasses override this method with a type check
            // before it is reached.
            if (other == null)
            {
                return false;
            }

            // Compares the mode alone, because this class holds no other state.
            return ((StripMode.Equals(other.StripMode))
                );
        }
        #endregion

        #region IPackable

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Writes the mode as a single byte. Every TelbezoOnuMulticastStripMode value written this
            // way must fit in 0..255, or it is truncated and reads back as a different mode.
            writer.Write((byte)(StripMode));
        }

        /// <summary>
        /// Reads into an existing instance: the classifier byte goes through the subclass's
        /// StripMode setter, so a byte that does not match that subclass throws there. That
        /// exception is then reported as MessageUnpackException("StripMode").
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpacks only the common fields
        /// </summary>
        /// <param name="reader">The binary reader to read the byte format from.</param>
        protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
        {
            // Any failure while reading or assigning, including end of stream or a classifier that
            // does not match, becomes MessageUnpackException naming the field. The original
            // exception is not attached.
            try
            {
                StripMode = (TelbezoOnuMulticastStripMode)reader.ReadByte();;
            }
            catch (Exception)
            {
                throw new MessageUnpackException("StripMode");
            }
        }

        #endregion

        #region Static Unpack

        /// <summary>
        /// Factory form of unpacking: it reads the classifier byte first and then builds the
        /// subclass that matches it. It is needed when the caller does not yet know the concrete
        /// type.
        /// </summary>
        public static TelbezoOnuMulticastStripInfo StaticUnpack(System.IO.BinaryReader reader)
        {
        	// The starting value is never used: it is either replaced by the byte read or the
        	// method throws.
        	TelbezoOnuMulticastStripMode stripModeTemp = TelbezoOnuMulticastStripMode.NotStripVlanTag;

            try
            {
                // Casts the raw byte without a range check. Values with no matching branch below
                // fall through to NotSupportedException.
                stripModeTemp = (TelbezoOnuMulticastStripMode)reader.ReadByte();;
            }
            catch (Exception)
            {
                throw new MessageUnpackException("StripMode");
            }

            

            if (stripModeTemp == TelbezoOnuMulticastStripMode.NotStripVlanTag)
            {
                // Assigning StripMode passes the subclass setter because the value equals its
                // fixed mode, and it changes nothing.
                var obj = new TelbezoOnuMulticastStripInfoNoStrip();
                obj.StripMode = stripModeTemp;

                // The remaining fields are read only after the classifier byte, matching the order
                // in which Pack and the subclass Pack methods write.
                obj.UnpackClassifiedFields(reader);
                return obj;
            }
            
            if (stripModeTemp == TelbezoOnuMulticastStripMode.StripVlanTag)
            {
                // Same pattern for the StripVlanTag classifier: build the subclass, set the
                // matching mode, then read its own fields.
                var obj = new TelbezoOnuMulticastStripInfoStrip();
                obj.StripMode = stripModeTemp;

                obj.UnpackClassifiedFields(reader);
                return obj;
            }
            
            if (stripModeTemp == TelbezoOnuMulticastStripMode.SwitchVlanTag)
            {
                // Same pattern for the SwitchVlanTag classifier.
                var obj = new TelbezoOnuMulticastStripInfoSwitch();
                obj.StripMode = stripModeTemp;

                obj.UnpackClassifiedFields(reader);
                return obj;
            }
            
            // Unknown classifiers throw NotSupportedException, not MessageUnpackException, and the
            // classifier byte has already been consumed from the reader.
            throw new NotSupportedException(string.Format("Could not unpack TelbezoOnuMulticastStripInfoinvalid classifier encountered ({0})", stripModeTemp));
        }

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Gets the byte length the common fields of this instance.
        /// </summary>
        /// <returns>The number of bytes this instance will write to the byte stream when IPackable.Pack is called.</returns>
        protected int GetCommonByteLength()
        {
            // One byte for the StripMode classifier, the only byte Pack writes in this class.
            int byteLength = 0;
            byteLength++;
            return byteLength;
        }

        /// <summary>
        /// Total size is the common part plus the subclass part: for
        /// TelbezoOnuMulticastStripInfoNoStrip that is 1 + 0 = 1 byte.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Each subclass reports the bytes it writes after the classifier byte.
        /// </summary>
        protected abstract int GetSpecificByteLength();

        #endregion

        #region IBytePackable

        /// <summary>
        /// Each subclass reads its own fields here, after the classifier byte has been consumed by
        /// UnpackCommonFields or StaticUnpack.
        /// </summary>
        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);

        #endregion

        #region Cloneable
        /// <summary>
        /// Abstract so that each subclass returns a copy of its own concrete type.
        /// </summary>
        public abstract object Clone();
        #endregion

        #endregion
    }

    /// <summary>
    ///  The ONU don't process vlan tag, only pass frame without strip any existing tag.
    /// </summary>
    public class TelbezoOnuMulticastStripInfoNoStrip : TelbezoOnuMulticastStripInfo, IEquatable<TelbezoOnuMulticastStripInfoNoStrip>
    {
        #region Construction

        /// <summary>
        /// Constructs a TelbezoOnuMulticastStripInfoNoStrip
        /// and sets StripMode to NotStripVlanTag
        /// </summary>
        public TelbezoOnuMulticastStripInfoNoStrip()
        {
            // The base constructor already set NotStripVlanTag, so this assignment finds an equal
            // value and raises no event. It goes through base.StripMode because the override below
            // does not store.
            base.StripMode = TelbezoOnuMulticastStripMode.NotStripVlanTag;
        }

        #endregion

        #region Properties
        /// <summary>
        /// MulticastStripVlanTag
        /// </summary>
        public override TelbezoOnuMulticastStripMode StripMode
        {
            get { return base.StripMode; }
            // Accepts only NotStripVlanTag and stores nothing; any other value throws. This is
            // what makes Unpack on this type fail for a different classifier byte.
            set
            {
                if (value != TelbezoOnuMulticastStripMode.NotStripVlanTag)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from NotStripVlanTag");
                }
            }
        }

        #endregion

        #region Generic Routines

        #region IEquatable Implementation

        /// <summary>
        /// The reference null check is followed by the base comparison of StripMode, the only state
        /// this type has.
        /// </summary>
        public bool Equals(TelbezoOnuMulticastStripInfoNoStrip other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        public override bool Equals(TelbezoOnuMulticastStripInfo other)
        {
            // Returns false for null or for any other strip-info subclass, even one that happens
            // to hold the same mode value.
            return (other == null) || !(typeof(TelbezoOnuMulticastStripInfoNoStrip).IsAssignableFrom(other.GetType())) ? false : Equals((TelbezoOnuMulticastStripInfoNoStrip)other);
        }

        #endregion

        #region IPackable

        /// <summary>
        /// Output is just the single mode byte written by the base.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion

        #region IBytePackable

        /// <summary>
        /// No fields follow the classifier for this mode.
        /// </summary>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
        }

        #endregion

        #region ICloneable
        /// <summary>
        /// A new instance is already fully set, so nothing is copied.
        /// </summary>
        public TelbezoOnuMulticastStripInfoNoStrip CloneSpecific()
        {
            TelbezoOnuMulticastStripInfoNoStrip obj = new TelbezoOnuMulticastStripInfoNoStrip();

            return obj;
        }
        #endregion

        #region IHasByteLength

        /// <summary>
        /// Zero specific bytes, giving a total length of 1.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            return byteLength;
        }

        #endregion

        #region Cloneable
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }

    /// <summary>
    ///  The ONU don't process vlan tag, only pass frame without strip any existing tag.
    /// </summary>
    internal class TelbezoOnuMulticastStripInfoNoStripDescriptor : StructureDescriptor<TelbezoOnuMulticastStripInfoNoStrip>
    {
        #region Construction

        /// <summary>
        /// Registers the no-strip structure with an empty description string.
        /// </summary>
        public TelbezoOnuMulticastStripInfoNoStripDescriptor()
            : base("TelbezoOnuMulticastStripInfoNoStrip",
            "TELBEZO ONU Multicast Strip Info No Strip",
            "",
            Categories.Telbezo,
            null)
        {
        }

        #endregion
        
        #region GetFields

        /// <summary>
        /// Empty because this mode has no parameters.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }

        #endregion
    }
    #endregion

    #region Structures
    /// <summary>
    /// TELBEZO ONU Classification 16 bytes
    /// </summary>
    public class TelbezoOnuClassifClauseDstIpv6Pre : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseDstIpv6Pre>
    {
        #region Fields
        /// <summary>
        /// Address to match, counted as 16 bytes in GetSpecificByteLength. The Val setter keeps it
        /// non-null.
        /// </summary>
        private Utilities.Ipv6Address val;
        /// <summary>
        /// Operator, written and read as a single byte.
        /// </summary>
        private TelbezoOnuClassifOperator op;
        #endregion

        #region Construction

        /// <summary>
        /// Constructs a TelbezoOnuClassifClauseDstIpv6Pre
        /// and sets Field to DstIpv6Pre
        /// </summary>
        public TelbezoOnuClassifClauseDstIpv6Pre()
        {
            // Defaults are a new address and NeverMatch. Field is stored through base.Field
            // because this class's Field setter only validates.
            val = new Utilities.Ipv6Address();
            op = TelbezoOnuClassifOperator.NeverMatch;
            base.Field = TelbezoOnuClassifField.DstIpv6Pre;
        }

        /// <summary>
        /// Constructs a TelbezoOnuClassifClauseDstIpv6Pre
        /// with all properties set
        /// </summary>
        public TelbezoOnuClassifClauseDstIpv6Pre(Utilities.Ipv6Address val,TelbezoOnuClassifOperator op)
             : this()
        {
            // Assigns through the properties, so a null address throws ArgumentNullException and
            // change events are raised.
            Val = val;
            Op = op;
        }

        #endregion

        #region Properties
        /// <summary>
        /// The value to match (the prefix length must be packed into the LSB)
        /// </summary>
        public Utilities.Ipv6Address Val
        {
            get { return val; }
            set
            {
                if (value != val)
                {
                    // Rejecting null keeps val usable by Pack, Equals, Clone and
                    // UnpackClassifiedFields, all of which call methods on it.
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }

                    val = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Val"));
                }
            }
        }

        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        public TelbezoOnuClassifOperator Op
        {
            get { return op; }
            set
            {
                // Raises PropertyChanged only when the operator really changes.
                if (value != op)
                {
                    op = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Op"));
                }
            }
        }

        /// <summary>
        /// Specifies the classified field being compared or searched for
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            get { return base.Field; }
            set
            {
                // Any classifier other than DstIpv6Pre throws. Storage never happens here because
                // the constructor already set the base value.
                if (value != TelbezoOnuClassifField.DstIpv6Pre)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from DstIpv6Pre");
                }
            }
        }

        #endregion

        #region Generic Routines

        #region IEquatable Implementation

        /// <summary>
        /// Equal only when the base comparison, the address and the operator all match.
        /// </summary>
        public bool Equals(TelbezoOnuClassifClauseDstIpv6Pre other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return base.Equals(other)
                && (Val.Equals(other.Val))
                && (Op.Equals(other.Op))
                ;
        }

        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            // Sends only TelbezoOnuClassifClauseDstIpv6Pre instances to the typed comparison;
            // other clause types and null give false.
            return (other == null) || !(typeof(TelbezoOnuClassifClauseDstIpv6Pre).IsAssignableFrom(other.GetType())) ? false : Equals((TelbezoOnuClassifClauseDstIpv6Pre)other);
        }

        #endregion

        #region IPackable

        /// <summary>
        /// Writes the base part first, then the address, then the operator as one byte. This order
        /// must match UnpackClassifiedFields and the 16 + 1 byte count.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            Val.Pack(writer);
            writer.Write((byte)(Op));
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Copies the address with Val.Clone() instead of sharing the same reference, and copies
        /// the operator value.
        /// </summary>
        public TelbezoOnuClassifClauseDstIpv6Pre CloneSpecific()
        {
            TelbezoOnuClassifClauseDstIpv6Pre obj = new TelbezoOnuClassifClauseDstIpv6Pre();
            obj.Val = Val.Clone();
            obj.Op = Op;

            return obj;
        }
        #endregion

        #region IHasByteLength

        /// <summary>
        /// 16 bytes for the address plus 1 for the operator, giving 17 specific bytes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            byteLength += 16;
            byteLength++;
            return byteLength;
        }

        #endregion

        #region IBytePackable

        /// <summary>
        /// Val is filled in place through its own Unpack, so the Val setter does not run and no Val
        /// change event is raised. If reading the address fails, Op is not read at all.
        /// </summary>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                Val.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }
            try
            {
                // Casts the raw byte to the operator without a range check. The setter raises
                // PropertyChanged if the value changed.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();;
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
            }
        }

        #endregion

        #region Cloneable
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// TELBEZO ONU Classification 16 bytes
    /// </summary>
    internal class TelbezoOnuClassifClauseDstIpv6PreDescriptor : StructureDescriptor<TelbezoOnuClassifClauseDstIpv6Pre>
    {
        #region Construction

        /// <summary>
        /// Registers the destination IPv6 prefix clause with its display name and description.
        /// </summary>
        public TelbezoOnuClassifClauseDstIpv6PreDescriptor()
            : base("TelbezoOnuClassifClauseDstIpv6Pre",
            "Telbezo ONU Classif Clause Dst Ipv6 Pre",
            "TELBEZO ONU Classification 16 bytes",
            Categories.Telbezo,
            null)
        {
        }

        #endregion
        
        #region GetFields

        /// <summary>
        /// Lists the two fields in the same order in which they are packed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoOnuClassifClauseDstIpv6Pre_ValFieldDescriptor(),
                new TelbezoOnuClassifClauseDstIpv6Pre_OpFieldDescriptor()
            };
        }

        #endregion
    }

    /// <summary>
    /// The value to match (the prefix length must be packed into the LSB)
    /// </summary>
    internal class TelbezoOnuClassifClauseDstIpv6Pre_ValFieldDescriptor : FieldDescriptor<Utilities.Ipv6Address, TelbezoOnuClassifClauseDstIpv6Pre>
    {
        /// <summary>
        /// Names the Val field for the framework.
        /// </summary>
        public TelbezoOnuClassifClauseDstIpv6Pre_ValFieldDescriptor()
            : base("Val",
            "Val",
            "The value to match (the prefix length must be packed into the LSB)")
        { }

        /// <summary>
        /// Returns the live address object held by the parent, not a copy.
        /// </summary>
        public override Utilities.Ipv6Address GetValue(TelbezoOnuClassifClauseDstIpv6Pre parent)
        {
            return parent.Val;
        }

        /// <summary>
        /// Goes through the Val property, so passing null throws ArgumentNullException.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseDstIpv6Pre parent, Utilities.Ipv6Address value)
        {
            parent.Val = value;
        }
    }
    /// <summary>
    /// The operation to perform if matched
    /// </summary>
    internal class TelbezoOnuClassifClauseDstIpv6Pre_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseDstIpv6Pre>
    {
        /// <summary>
        /// Names the Op field for the framework.
        /// </summary>
        public TelbezoOnuClassifClauseDstIpv6Pre_OpFieldDescriptor()
            : base("Op",
            "Op",
            "The operation to perform if matched")
        { }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseDstIpv6Pre parent)
        {
            return parent.Op;
        }

        /// <summary>
        /// Goes through the Op property, so a change raises PropertyChanged.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseDstIpv6Pre parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }
    }
    #endregion

    #region Structures
    /// <summary>
    /// Classified descriptor for authentication request info, where the Type field selects the
    /// subclass.
    /// </summary>
    internal class TelbezoOnuAuthRequestInfoDescriptor : ClassifiedStructureDescriptor<TelbezoOnuAuthRequestInfo, TelbezoOnuAuthenticationType>
    {
        #region Construction

        public TelbezoOnuAuthRequestInfoDescriptor()
            : base("TelbezoOnuAuthRequestInfo",
            "TELBEZO ONU Authentication Request Info",
            "Information about a TELBEZO ONU authentication request",
            Categories.Telbezo,
            null,
            new TelbezoOnuAuthRequestInfo_TypeFieldDescriptor())
        {
        }

        #endregion
        
        #region GetCommonFields

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoOnuAuthRequestInfo_TypeFieldDescriptor()
            };
        }

        #endregion

        #region GetSubStructures

        /// <summary>
        /// LoidPassword maps to TelbezoOnuAuthRequestInfoLoid and Nak maps to
        /// TelbezoOnuAuthRequestInfoNak; a type with no entry here has no subclass in this table.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TelbezoOnuAuthenticationType>> GetSubStructures()
        {
            return new SubStructureDescriptor<TelbezoOnuAuthenticationType>[]
            {
                new SubStructureDescriptor<TelbezoOnuAuthenticationType>(typeof(TelbezoOnuAuthRequestInfoLoid), TelbezoOnuAuthenticationType.LoidPassword),
                new SubStructureDescriptor<TelbezoOnuAuthenticationType>(typeof(TelbezoOnuAuthRequestInfoNak), TelbezoOnuAuthenticationType.Nak)
            };
        }

        #endregion
    }

    /// <summary>
    /// The type of authentication to use
    /// </summary>
    internal class TelbezoOnuAuthRequestInfo_TypeFieldDescriptor : FieldDescriptor<TelbezoOnuAuthenticationType, TelbezoOnuAuthRequestInfo>
    {
        /// <summary>
        /// Names the Type classifier field for the framework.
        /// </summary>
        public TelbezoOnuAuthRequestInfo_TypeFieldDescriptor()
            : base("Type",
            "Type",
            "The type of authentication to use")
        { }

        public override TelbezoOnuAuthenticationType GetValue(TelbezoOnuAuthRequestInfo parent)
        {
            return parent.Type;
        }

        /// <summary>
        /// Goes through the Type property, so any checks in that setter still apply.
        /// </summary>
        public override void SetValue(TelbezoOnuAuthRequestInfo parent, TelbezoOnuAuthenticationType value)
        {
            parent.Type = value;
        }
    }
    #endregion

    #region Structures
    /// <summary>
    /// A generic holder for a user ID followed by a MAC DA
    /// </summary>
    public class TelbezoMulticastDa : PackableNotifyBase, ICustomType, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<TelbezoMulticastDa>
    {
        #region Fields
        /// <summary>
        /// Two-byte user ID, packed before the MAC address.
        /// </summary>
        private ushort userID;
        /// <summary>
        /// MAC destination address, kept non-null by the Da setter.
        /// </summary>
        private Utilities.MacAddress da;
        #endregion

        #region Construction

        /// <summary>
        /// Constructs a new TelbezoMulticastDa
        /// </summary>
        public TelbezoMulticastDa()
        {
            // Defaults are user ID 0 and a new MAC address object, so Pack and Equals can run on a
            // new instance.
            userID = 0;
            da = new Utilities.MacAddress();
        }

        /// <summary>
        /// Constructs a TelbezoMulticastDa
        /// with all properties set
        /// </summary>
        public TelbezoMulticastDa(ushort userID,Utilities.MacAddress da)
             : this()
        {
            // Uses the properties, so a null MAC address throws ArgumentNullException.
            UserID = userID;
            Da = da;
        }

        #endregion

        #region Properties
        /// <summary>
        /// User ID
        /// </summary>
        public ushort UserID
        {
            get { return userID; }
            set
            {
                if (value != userID)
                {
                    userID = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UserID"));
                }
            }
        }

        /// <summary>
        /// MAC destination address
        /// </summary>
        public Utilities.MacAddress Da
        {
            get { return da; }
            set
            {
                if (value != da)
                {
                    // Null is refused so that Da can always be packed, compared and cloned.
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }

                    da = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Da"));
                }
            }
        }

        #endregion

        #region Generic Routines

        #region IEquatable Implementation

        /// <summary>
        /// Compares the user ID and the MAC address; there is no classifier here.
        /// </summary>
        public bool Equals(TelbezoMulticastDa other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return (UserID.Equals(other.UserID))
                && (Da.Equals(other.Da))
                ;
        }

        #endregion

        #region IPackable

        /// <summary>
        /// BinaryWriter writes the ushort as 2 little-endian bytes, then the MAC address follows.
        /// Unpack reads in the same order.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(UserID);
            Da.Pack(writer);
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Typed clone: copies UserID and takes Da.Clone() rather than sharing the parent's address
        /// object.
        /// </summary>
        public TelbezoMulticastDa Clone()
        {
            TelbezoMulticastDa obj = new TelbezoMulticastDa();
            obj.UserID = UserID;
            obj.Da = Da.Clone();

            return obj;
        }
        #endregion

        #region IHasByteLength

        /// <summary>
        /// 2 bytes for UserID plus 6 for the MAC address, giving 8.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 2;
            byteLength += 6;
            return byteLength;
        }

        #endregion

        #region IBytePackable

        /// <summary>
        /// ReadUInt16 reads the same 2 little-endian bytes that Pack wrote. Da is filled in place,
        /// so the Da setter and its event do not run.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                UserID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UserID");
            }
            try
            {
                Da.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Da");
            }
        }

        #endregion

        #region Cloneable
        /// <summary>
        /// Explicit implementation, so the public Clone can return TelbezoMulticastDa while
        /// ICloneable still gets an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// A generic holder for a user ID followed by a MAC DA
    /// </summary>
    internal class TelbezoMulticastDaDescriptor : StructureDescriptor<TelbezoMulticastDa>
    {
        #region Construction

        /// <summary>
        /// Registers the user ID and MAC address holder in the Telbezo category.
        /// </summary>
        public TelbezoMulticastDaDescriptor()
            : base("TelbezoMulticastDa",
            "Telbezo Multicast Da",
            "A generic holder for a user ID followed by a MAC DA",
            Categories.Telbezo,
            null)
        {
        }

        #endregion
        
        #region GetFields

        /// <summary>
        /// Lists the two fields in the same order Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoMulticastDa_UserIDFieldDescriptor(),
                new TelbezoMulticastDa_DaFieldDescriptor()
            };
        }

        #endregion
    }

    /// <summary>
    /// User ID
    /// </summary>
    internal class TelbezoMulticastDa_UserIDFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastDa>
    {
        /// <summary>
        /// Names the UserID field for the framework.
        /// </summary>
        public TelbezoMulticastDa_UserIDFieldDescriptor()
            : base("UserID",
            "User I D",
            "User ID")
        { }

        public override ushort GetValue(TelbezoMulticastDa parent)
        {
            return parent.UserID;
        }

        /// <summary>
        /// Goes through UserID, which raises PropertyChanged only on a real change.
        /// </summary>
        public override void SetValue(TelbezoMulticastDa parent, ushort value)
        {
            parent.UserID = value;
        }
    }
    /// <summary>
    /// MAC destination address
    /// </summary>
    internal class TelbezoMulticastDa_DaFieldDescriptor : FieldDescriptor<Utilities.MacAddress, TelbezoMulticastDa>
    {
        /// <summary>
        /// Names the Da field for the framework.
        /// </summary>
        public TelbezoMulticastDa_DaFieldDescriptor()
            : base("Da",
            "Da",
            "MAC destination address")
        { }

        public override Utilities.MacAddress GetValue(TelbezoMulticastDa parent)
        {
            return parent.Da;
        }

        /// <summary>
        /// Goes through Da, so passing null throws ArgumentNullException.
        /// </summary>
        public override void SetValue(TelbezoMulticastDa parent, Utilities.MacAddress value)
        {
            parent.Da = value;
        }
    }
    #endregion

    /// <summary>
    /// Enum descriptor for fast-leave abilities. Each entry is one distinct bit, so values combine:
    /// 2 | 8 = 10 means both FastLeaveInSnooping and FastLeaveInTelbezoControlled. The bits 64 and
    /// 128 have no entry.
    /// </summary>
    internal class TelbezoFastLeaveAbilityBitmapDescriptor : EnumDescriptor<TelbezoFastLeaveAbilityBitmap, byte>
    {
        public TelbezoFastLeaveAbilityBitmapDescriptor()
            : base("TelbezoFastLeaveAbilityBitmap",
            "Telbezo Fast Leave Ability Bitmap",
            "Possible behaviors for TELBEZO fast leave mode",
            Categories.Telbezo,
            true)
        {
        }

        /// <summary>
        /// Entries run from bit 0 (value 1) to bit 5 (value 32), one entry per bit.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("NonFastLeaveInSnooping",
                "Non Fast Leave In Snooping",
                "Support Non-Fast-Leave when in IGMP snooping mode", (byte)1), 
                new EnumEntryDescriptor<byte>("FastLeaveInSnooping",
                "Fast Leave In Snooping",
                "Support Fast-Leave when in IGMP snooping mode", (byte)2), 
                new EnumEntryDescriptor<byte>("NonFastLeaveInTelbezoControlled",
                "Non Fast Leave In Telbezo Controlled",
                "Support Non-Fast-Leave when in TELBEZO Controlled IGMP mode", (byte)4), 
                new EnumEntryDescriptor<byte>("FastLeaveInTelbezoControlled",
                "Fast Leave In Telbezo Controlled",
                "Support Fast-Leave when in TELBEZO Controlled IGMP Mode", (byte)8), 
                new EnumEntryDescriptor<byte>("NonFastLeaveInMldSnooping",
                "Non Fast Leave In Mld Snooping",
                "Support Non-Fast-Leave when In MLD snooping mode", (byte)16), 
                new EnumEntryDescriptor<byte>("FastLeaveInMldSnooping",
                "Fast Leave In Mld Snooping",
                "Support Fast-Leave When in MLD snooping mode", (byte)32), 
            };
        }
    }

    /// <summary>
    /// Enum descriptor with two byte values: 0 for passthrough and 1 for T38 mode.
    /// </summary>
    internal class Telbezo21VoiceT38ModeDescriptor : EnumDescriptor<Telbezo21VoiceT38Mode, byte>
    {
        public Telbezo21VoiceT38ModeDescriptor()
            : base("Telbezo21VoiceT38Mode",
            "TELBEZO 2.1 Voice T38 Mode",
            "TELBEZO 2.1 Voice T38 Mode",
            Categories.Telbezo,
            false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Passthrough",
                "Passthrough",
                "Voice passthrough mode (T30)", (byte)0), 
                new EnumEntryDescriptor<byte>("T38Mode",
                "T38 Mode",
                "T38 Mode", (byte)1), 
            };
        }
    }

    /// <summary>
    /// Enum descriptor for instance labels, with byte values 0 to 4 running from ONU to PON
    /// interface.
    /// </summary>
    internal class Telbezo21OnuInstanceLabelDescriptor : EnumDescriptor<Telbezo21OnuInstanceLabel, byte>
    {
        public Telbezo21OnuInstanceLabelDescriptor()
            : base("Telbezo21OnuInstanceLabel",
            "TELBEZO 2.1 ONU Instance Label",
            "TELBEZO 2.1 ONU Instance Label",
            Categories.Telbezo,
            false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Onu",
                "ONU",
                "ONU", (byte)0), 
                new EnumEntryDescriptor<byte>("Port",
                "Port",
                "Port", (byte)1), 
                new EnumEntryDescriptor<byte>("Card",
                "Card",
                "Card", (byte)2), 
                new EnumEntryDescriptor<byte>("Llid",
                "LLID",
                "LLID", (byte)3), 
                new EnumEntryDescriptor<byte>("PonIF",
                "PON I/F",
                "PON Interface", (byte)4), 
            };
        }
    }

    /// <summary>
    /// Enum descriptor for the heartbeat mode: 0 for Close and 1 for the Notify-command mode.
    /// </summary>
    internal class Telbezo21H248HeartbeatModeDescriptor : EnumDescriptor<Telbezo21H248HeartbeatMode, byte>
    {
        public Telbezo21H248HeartbeatModeDescriptor()
            : base("Telbezo21H248HeartbeatMode",
            "TELBEZO 2.1 H248 Heartbeat Mode",
            "TELBEZO 2.1 H248 Heartbeat Mode",
            Categories.Telbezo,
            false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Close",
                "Close",
                "Close", (byte)0), 
                new EnumEntryDescriptor<byte>("H248Telbezo",
                "H248Telbezo",
                "H.248-TELBEZO standard Notify command", (byte)1), 
            };
        }
    }

    #endregion
}
