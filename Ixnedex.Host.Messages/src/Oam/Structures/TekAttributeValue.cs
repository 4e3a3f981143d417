/*
 * Models one classified attribute value whose body is a bounded list of rules, and registers
 * descriptors that expose its fields and map each leaf classifier to a concrete attribute type. On
 * unpack, the base reads the common fields, then the rules are read until the end of the stream,
 * and any bytes left over are kept as unparsed. Pack, GetSpecificByteLength,
 * UnpackClassifiedFields and Equals all depend on HasRules, which is computed from the inherited
 * widthCache, so that state must be loaded before the rules are read or written. The field
 * descriptors read and write through the Rules and Leaf properties, so the property checks also
 * apply to descriptor-driven edits. The file ends with a byte-valued enum descriptor listing four
 * alarm context entries.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Collections.ObjectModel;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{


    /// <summary>
    /// The leaf is fixed to NewDnFilterTbl, and the body is a sequence of TekOnuRule entries with
    /// no count prefix on the wire; the end of the stream ends the list.
    /// </summary>
    public class TekAttributeValueNewDnFilterTbl : TekAttributeValueBase, IEquatable<TekAttributeValueNewDnFilterTbl>
    {

        /// <summary>
        /// Never null once constructed, because the Rules setter rejects null. Its MinimumEntries
        /// and MaximumEntries bounds are set here and cannot change later, because the setter only
        /// accepts lists with the same bounds.
        /// </summary>
        private BoundedList<TekOnuRule> rules;


        public TekAttributeValueNewDnFilterTbl()
            :base()
        {
            // The list must exist before the Rules setter runs, because the setter compares the
            // incoming list's bounds against this one.
            this.rules = new BoundedList<TekOnuRule>();
            // Sets the base directly, because the overridden Leaf setter below only validates and
            // never stores a value.
            base.Leaf = TekLeafAttribute.NewDnFilterTbl;
        }


        /// <summary>
        /// Chains to the parameterless constructor first, so the list and leaf exist before
        /// AddRange appends the given rules in order.
        /// </summary>
        public TekAttributeValueNewDnFilterTbl(IEnumerable<TekOnuRule> rules)
            :this()
        {
            this.Rules.AddRange(rules);
        }

        /// <summary>
        /// Same as the enumerable overload, but takes the rules as a params array, e.g. new
        /// TekAttributeValueNewDnFilterTbl(r1, r2) yields Rules [r1, r2].
        /// </summary>
        public TekAttributeValueNewDnFilterTbl(params TekOnuRule[] rules)
            :this()
        {
            this.Rules.AddRange(rules);
        }


        /// <summary>
        /// Replacing the list is validated: passing the same instance is a no-op with no change
        /// event, null throws, and the new list must have identical entry bounds.
        /// </summary>
        public BoundedList<TekOnuRule> Rules
        {
            get { return rules; }
            set
            {
                if (value == Rules) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // Example: if the current list has bounds 0..10, assigning a list with bounds
                // 0..20 throws ArgumentException and leaves rules unchanged.
                if((value.MinimumEntries != rules.MinimumEntries) || (value.MaximumEntries != rules.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                rules = value;
                // Raised only after the swap succeeds, so listeners never see a rejected list.
                OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
            }
        }

        /// <summary>
        /// Computed on each read, not stored: it is false when the inherited widthCache is 128 or
        /// more, and true otherwise (e.g. 4 gives true, 128 gives false). It gates packing, length,
        /// unpacking and equality of the rules.
        /// </summary>
        public bool HasRules
        {
            get
            {
                if(widthCache >= 128) { return false; }
                return true;
            }
        }



        /// <summary>
        /// The getter returns the value stored in the base, which the constructor set to
        /// NewDnFilterTbl.
        /// </summary>
        public override TekLeafAttribute Leaf 
        { 
            get 
            {
                return base.Leaf;
            } 
            set 
            {
                // Writing NewDnFilterTbl is accepted and does nothing, so generic code such as the
                // Leaf field descriptor can write the same value back without error; any other
                // value throws.
                if(value != TekLeafAttribute.NewDnFilterTbl)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from NewDnFilterTbl");
            }
        }









        /// <summary>
        /// Two instances are equal when the base fields match, the rule lists match entry by entry,
        /// and both give the same HasRules result; a null argument gives false.
        /// </summary>
        public bool Equals(TekAttributeValueNewDnFilterTbl other)
        {
            if ((object)other == null) return false;
            // The && chain short-circuits, so the rule lists are only compared once the base
            // fields already match.
            return base.Equals(other) &&
               Rules.EntriesEqual(other.Rules) &&
                HasRules == other.HasRules;
        }

        /// <summary>
        /// Accepts this type or any subclass of it, then defers to the typed Equals; an argument of
        /// another attribute type gives false rather than throwing.
        /// </summary>
        public override bool Equals(TekAttributeValueBase other)
        {
            return ((object)other != null) &&
                 typeof(TekAttributeValueNewDnFilterTbl).IsAssignableFrom(other.GetType()) &&
                 Equals((TekAttributeValueNewDnFilterTbl)other);
        }

        /// <summary>
        /// Writes the base fields first and then each rule in list order. When HasRules is false,
        /// only the base portion is written and the rules are skipped.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Must match the same condition in GetSpecificByteLength, or the declared length and
            // the written bytes would disagree.
            if(HasRules)
            {
                for(int i = 0; i < Rules.Count; ++i)
                    Rules[i].Pack(writer);
            }
        }

        /// <summary>
        /// Builds a fresh instance, whose constructor sets the leaf, and gives it a cloned rule
        /// list; this method assigns no other field.
        /// </summary>
        public TekAttributeValueNewDnFilterTbl CloneSpecific()
        {
            var o = new TekAttributeValueNewDnFilterTbl();
            // Goes through the Rules setter, so the cloned list must keep the same MinimumEntries
            // and MaximumEntries, or this throws.
            o.Rules = Rules.Clone();
            return o;
        }

        /// <summary>
        /// Sums each rule's own byte length, e.g. three rules of 6 bytes each give 18. It returns 0
        /// when HasRules is false, even if the list holds entries.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Mirrors Pack, so the size reported here matches what Pack writes after the base.
            if(HasRules)
            {
                for(int i = 0; i < Rules.Count; ++i)
                    length += Rules[i].GetByteLength();
            }
            return length;
        }

        /// <summary>
        /// Runs after the base has read the common fields; it fills Rules from the rest of the
        /// stream and stores whatever is not consumed.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Check attribute set when classifier is loaded.
            // Attribute is the last field set so it's safe to check for it being set here.
            try
            {
                // When HasRules is false the list is left untouched, and every remaining byte
                // falls through to unparsedBytes below.
                if(HasRules)
                {
                    // Clearing first keeps rules from a previous unpack on the same instance from
                    // piling up.
                    Rules.Clear();
                    // Reads rules back to back until the stream position reaches its length, so
                    // the stream must end where this attribute's data ends; a truncated last rule
                    // fails inside Unpack.
                    while(reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        TekOnuRule item = new TekOnuRule();
                        item.Unpack(reader);
                        Rules.Add(item);
                    }
                }
            }
            catch(MessageUnpackException ex)
            {
                // Rethrows with "Rules" plus the inner FailurePath, so the error points at the
                // field that failed. Only MessageUnpackException is rewrapped; other exceptions
                // pass through unchanged.
                throw new MessageUnpackException("Rules", ex.FailurePath);
            }
            // Captures any remaining bytes. When the rules loop ran, it reads to the end of the
            // stream, so this collection is empty in that case.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Clone returns a TekAttributeValueNewDnFilterTbl typed as Object by forwarding to
        /// CloneSpecific, so both give the same copy.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "Incorrectly flagging object.Clone because it uses the new keyword")]
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
namespace Ixnedex.Host.Messages.Oam.Structures
{

    /// <summary>
    /// Describes the attribute to the message framework under the name
    /// "TekAttributeValueNewDnFilterTbl" in the Misc category, with an empty description and null
    /// for the last constructor argument.
    /// </summary>
    internal class TekAttributeValueNewDnFilterTblDescriptor : StructureDescriptor<TekAttributeValueNewDnFilterTbl>
    {

        public TekAttributeValueNewDnFilterTblDescriptor()
            : base("TekAttributeValueNewDnFilterTbl", "Tek Attribute Value New Dn Filter Tbl", "", 
                   Categories.Misc, 
                   null)
        {
        }

        /// <summary>
        /// Lists Rules as the only type-specific field and builds a new descriptor array on each
        /// call. The leaf and width fields are listed by the base descriptor's GetCommonFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TekAttributeValueNewDnFilterTbl_RulesFieldDescriptor()
            };
        }

    }
}

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Exposes Rules as a list-typed field, routing gets and sets through the property so its null
    /// and bounds checks apply.
    /// </summary>
    internal class TekAttributeValueNewDnFilterTbl_RulesFieldDescriptor : FieldDescriptor<BoundedList<TekOnuRule>, TekAttributeValueNewDnFilterTbl>
    {

        public TekAttributeValueNewDnFilterTbl_RulesFieldDescriptor()
            : base("Rules", "Rules", "")
        {
        }



        /// <summary>
        /// All four arguments passed to ListFieldInfo are null.
        /// </summary>
        public override IListFieldInfo GetListInfo() 
        {
            return new ListFieldInfo<TekOnuRule>(null, null,
                        null, null);
        }



        public override BoundedList<TekOnuRule> GetValue(TekAttributeValueNewDnFilterTbl parent)
        {
            return parent.Rules;
        }

        /// <summary>
        /// Throws the same exceptions as the Rules setter: null, or a list whose bounds differ from
        /// the current one.
        /// </summary>
        public override void SetValue(TekAttributeValueNewDnFilterTbl parent, BoundedList<TekOnuRule> value)
        {
            parent.Rules = value;
        }

        /// <summary>
        /// Reports the field as present exactly when HasRules is true, so it follows the inherited
        /// widthCache rather than whether the list has entries.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueNewDnFilterTbl parent)
        {
            return parent.HasRules;
        }
    }

}

namespace Ixnedex.Host.Messages.Oam.Structures
{

    /// <summary>
    /// Describes the abstract attribute base: the Leaf field is the classifier that selects a
    /// subtype, and the Width field, through the length info, bounds the subtype's body.
    /// </summary>
    internal class TekAttributeValueBaseDescriptor : ClassifiedStructureDescriptor<TekAttributeValueBase, TekLeafAttribute>
    {

        /// <summary>
        /// Wires in the length information, which points at the width field, and the leaf field
        /// descriptor that supplies the classifier value.
        /// </summary>
        public TekAttributeValueBaseDescriptor():base("TekAttributeValueBase", "Tek Attribute Value Base", "", Categories.Misc, new TekAttributeValueBaseLengthFieldInfo(), new TekAttributeValueBase_LeafFieldDescriptor())
        {
        }

        /// <summary>
        /// Leaf comes before Width here, and the same leaf and width descriptors are also passed to
        /// the constructor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new TekAttributeValueBase_LeafFieldDescriptor(),
                new TekAttributeValueBase_WidthFieldDescriptor()
            };
        }

        /// <summary>
        /// Maps each TekLeafAttribute value to the class that parses it, e.g. NewDnFilterTbl
        /// selects TekAttributeValueNewDnFilterTbl. A new leaf type needs an entry here, or its
        /// value is not associated with any class in this table.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TekLeafAttribute>> GetSubStructures()
        {
            // The first entry names a type without a classifier value; every other entry pairs one
            // type with one leaf value.
            return new SubStructureDescriptor<TekLeafAttribute>[]
            {
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueUnknown)),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacFramesTxOk), TekLeafAttribute.StdMacFramesTxOk),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacSingleCollFrames), TekLeafAttribute.StdMacSingleCollFrames),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMacMultipleCollFrames), TekLeafAttribute.StdMacMultipleCollFrames),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMacFramesRxOk), TekLeafAttribute.StdMacFramesRxOk),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacFcsErr), TekLeafAttribute.StdMacFcsErr),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacAlignErr), TekLeafAttribute.StdMacAlignErr),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMacOctetsTxOk), TekLeafAttribute.StdMacOctetsTxOk),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacLateCollisions), TekLeafAttribute.StdMacLateCollisions),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMacExcessiveCollisions), TekLeafAttribute.StdMacExcessiveCollisions),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacOctetsRxOk), TekLeafAttribute.StdMacOctetsRxOk),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMacMcastFramesTxOk), TekLeafAttribute.StdMacMcastFramesTxOk),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacBcastFramesTxOk), TekLeafAttribute.StdMacBcastFramesTxOk),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacMcastFramesRxOk), TekLeafAttribute.StdMacMcastFramesRxOk),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacBcastFramesRxOk), TekLeafAttribute.StdMacBcastFramesRxOk),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacInRangeLenErr), TekLeafAttribute.StdMacInRangeLenErr),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacFrameTooLong), TekLeafAttribute.StdMacFrameTooLong),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMacEnableStatus), TekLeafAttribute.StdMacEnableStatus),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdPhySymbolErrDuringCarrier), TekLeafAttribute.StdPhySymbolErrDuringCarrier),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMacCtrlPauseTx), TekLeafAttribute.StdMacCtrlPauseTx),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMacCtrlPauseRx), TekLeafAttribute.StdMacCtrlPauseRx),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdOamLocalErrFrameSecsEvent), TekLeafAttribute.StdOamLocalErrFrameSecsEvent),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdOamEmulCrc8Err), TekLeafAttribute.StdOamEmulCrc8Err),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMpcpMacCtrlFramesTx), TekLeafAttribute.StdMpcpMacCtrlFramesTx),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMpcpMacCtrlFramesRx), TekLeafAttribute.StdMpcpMacCtrlFramesRx),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueStdMpcpTxRegAck), TekLeafAttribute.StdMpcpTxRegAck),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMpcpTxRegRequest), TekLeafAttribute.StdMpcpTxRegRequest),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMpcpTxReport), TekLeafAttribute.StdMpcpTxReport),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMpcpRxGate), TekLeafAttribute.StdMpcpRxGate),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueStdMpcpRxRegister), TekLeafAttribute.StdMpcpRxRegister),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueDynLearnTblSize), TekLeafAttribute.DynLearnTblSize),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueDynLearnAgeLimit), TekLeafAttribute.DynLearnAgeLimit),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueRxUnicastFrames), TekLeafAttribute.RxUnicastFrames),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueTxUnicastFrames), TekLeafAttribute.TxUnicastFrames),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueRxFrameTooShort), TekLeafAttribute.RxFrameTooShort),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueRxFrame64), TekLeafAttribute.RxFrame64),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueRxFrame65To127), TekLeafAttribute.RxFrame65To127),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueRxFrame128To255), TekLeafAttribute.RxFrame128To255),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueRxFrame256To511), TekLeafAttribute.RxFrame256To511),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueRxFrame512To1023), TekLeafAttribute.RxFrame512To1023),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueRxFrame1024To1518), TekLeafAttribute.RxFrame1024To1518),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueRxFrame1519Plus), TekLeafAttribute.RxFrame1519Plus),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueTxFrame64), TekLeafAttribute.TxFrame64),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueTxFrame65To127), TekLeafAttribute.TxFrame65To127),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueTxFrame128To255), TekLeafAttribute.TxFrame128To255),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueTxFrame256To511), TekLeafAttribute.TxFrame256To511),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueTxFrame512To1023), TekLeafAttribute.TxFrame512To1023),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueTxFrame1024To1518), TekLeafAttribute.TxFrame1024To1518),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueTxFrame1519Plus), TekLeafAttribute.TxFrame1519Plus),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueTxDelayThreshold), TekLeafAttribute.TxDelayThreshold),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueTxDelay), TekLeafAttribute.TxDelay),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueTxFramesDropped), TekLeafAttribute.TxFramesDropped),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueTxBytesDropped), TekLeafAttribute.TxBytesDropped),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueTxBytesDelayed), TekLeafAttribute.TxBytesDelayed),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueTxBytesUnused), TekLeafAttribute.TxBytesUnused),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueRxDelayThreshold), TekLeafAttribute.RxDelayThreshold),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueRxDelay), TekLeafAttribute.RxDelay),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueRxFramesDropped), TekLeafAttribute.RxFramesDropped),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueRxBytesDropped), TekLeafAttribute.RxBytesDropped),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueRxBytesDelayed), TekLeafAttribute.RxBytesDelayed),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValuePortStatThreshold), TekLeafAttribute.PortStatThreshold),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueLinkStatThreshold), TekLeafAttribute.LinkStatThreshold),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueEncryptKeyExpiryTime), TekLeafAttribute.EncryptKeyExpiryTime),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueLenErrorDiscard), TekLeafAttribute.LenErrorDiscard),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueDynMacTbl), TekLeafAttribute.DynMacTbl),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueVlanEthertype), TekLeafAttribute.VlanEthertype),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValuePortCapability), TekLeafAttribute.PortCapability),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueNewDnFilterTbl), TekLeafAttribute.NewDnFilterTbl),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueNewUpFilterTbl), TekLeafAttribute.NewUpFilterTbl),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueArpReplicateDest), TekLeafAttribute.ArpReplicateDest),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueLacpDest), TekLeafAttribute.LacpDest),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueOnuIgmpVlan), TekLeafAttribute.OnuIgmpVlan),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueDynLearningMode), TekLeafAttribute.DynLearningMode),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueMinMacLimit), TekLeafAttribute.MinMacLimit),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueOnuAggregateLimit), TekLeafAttribute.OnuAggregateLimit),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueNvsScratchpad), TekLeafAttribute.NvsScratchpad),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueFloodUnknown), TekLeafAttribute.FloodUnknown),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueLocalSwitching), TekLeafAttribute.LocalSwitching),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValueDownBurstToll), TekLeafAttribute.DownBurstToll),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueFecMode), TekLeafAttribute.FecMode),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValuePowerMonTemperature), TekLeafAttribute.PowerMonTemperature),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValuePowerMonVcc), TekLeafAttribute.PowerMonVcc),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValuePowerMonTxBias), TekLeafAttribute.PowerMonTxBias),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValuePowerMonTxPower), TekLeafAttribute.PowerMonTxPower),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(BeltaraAttributeValuePowerMonRxPower), TekLeafAttribute.PowerMonRxPower),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueNetworkPonMap), TekLeafAttribute.NetworkPonMap),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueVlanDestinations), TekLeafAttribute.VlanDestinations),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueSleMode), TekLeafAttribute.SleMode),
                new SubStructureDescriptor<TekLeafAttribute>(typeof(TekAttributeValueLearnTableMode), TekLeafAttribute.LearnTableMode)
            };
        }

        /// <summary>
        /// Tells the framework that the width field holds the body length, with nothing added to it
        /// and the length field itself excluded from the count.
        /// </summary>
        private class TekAttributeValueBaseLengthFieldInfo : ILengthFieldInfo
        {
            /// <summary>
            /// Returns a new width descriptor on each read instead of a shared instance.
            /// </summary>
            public IFieldDescriptor Field
            {
                get { return new TekAttributeValueBase_WidthFieldDescriptor(); }
            }

            /// <summary>
            /// With 0 added, a width of 12 is taken to mean 12 body bytes.
            /// </summary>
            public int Add
            {
                get { return 0; }
            }

            /// <summary>
            /// NotCountingLengthField means the width byte itself is excluded from the length it
            /// states.
            /// </summary>
            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.NotCountingLengthField; }
            }

            /// <summary>
            /// Casts the parent to TekAttributeValueBase, so passing any other object throws
            /// InvalidCastException.
            /// </summary>
            public System.Collections.Generic.IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TekAttributeValueBase)parent).GetUnparsedBytes();
            }

        }
    }
}

namespace Ixnedex.Host.Messages.Oam.Structures
{

    /// <summary>
    /// Exposes the classifier value as an editable field that reads and writes the parent's Leaf
    /// property.
    /// </summary>
    internal class TekAttributeValueBase_LeafFieldDescriptor : FieldDescriptor<TekLeafAttribute, TekAttributeValueBase>
    {

        public TekAttributeValueBase_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }




        public override TekLeafAttribute GetValue(TekAttributeValueBase parent)
        {
            return parent.Leaf;
        }

        /// <summary>
        /// Subclasses may override Leaf: on TekAttributeValueNewDnFilterTbl, setting any value
        /// other than NewDnFilterTbl throws MessageFrameworkOperationException.
        /// </summary>
        public override void SetValue(TekAttributeValueBase parent, TekLeafAttribute value)
        {
            parent.Leaf = value;
        }


        }

}
namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Exposes Width as a read-only byte field.
    /// </summary>
    internal class TekAttributeValueBase_WidthFieldDescriptor : FieldDescriptor<byte, TekAttributeValueBase>
    {

        public TekAttributeValueBase_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        /// <summary>
        /// Always false, so framework editors must not offer to write Width; this class defines no
        /// SetValue override.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }


        /// <summary>
        /// Returns the parent's Width property as a byte.
        /// </summary>
        public override byte GetValue(TekAttributeValueBase parent)
        {
            return parent.Width;
        }


        }

}
namespace Ixnedex.Host.Messages.Oam.Structures
{

    /// <summary>
    /// Describes TekAlarmContext as an enum stored in one byte; the false argument is passed
    /// through to the base descriptor.
    /// </summary>
    internal class TekAlarmContextDescriptor : EnumDescriptor<TekAlarmContext, byte>
    {

        public TekAlarmContextDescriptor()
            : base("TekAlarmContext", "Tek Alarm Context", "",
                   Categories.Misc, false)
        {
        }

        /// <summary>
        /// Builds a new array on each call, and the entry order matches the ascending byte values.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Onu is 0, Port is 1, Link is 2 and Queue is 3; these are the byte values stored for
            // each context, so changing one changes how that byte is read.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Onu", "ONU", "", 0),
                new EnumEntryDescriptor<byte>("Port", "Port", "", 1),
                new EnumEntryDescriptor<byte>("Link", "Link", "", 2),
                new EnumEntryDescriptor<byte>("Queue", "Queue", "", 3)
            };
        }

    }
}
