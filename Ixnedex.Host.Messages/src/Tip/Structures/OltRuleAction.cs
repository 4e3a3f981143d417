/*
 * Defines the shared wire layout for OLT rule actions: one action-code byte, one length byte, then
 * action-specific data that a subclass decodes. Reading usually goes through StaticUnpack, which
 * reads the two header bytes, rebuilds the reader around a ConstrainedStream sized by the length
 * byte, and picks a subclass from the action code. An instance's own Unpack does the same rebuild
 * before handing off to UnpackClassifiedFields. Pack writes only the header here, and overrides
 * append their body after it. Byte lengths are summed from a common part (the header plus any
 * retained raw bytes) and a subclass-specific part, and ActionInfoLen is computed from those same
 * pieces rather than stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.Collections.ObjectModel;
using Utilities;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Class describing an action that can be taken when using an OLT rule to reclassify an upstream packet.
    /// </summary>
    /// <remarks>
    /// 
    /// Derived classes allow specific actions to be taken on an upstream packet.
    /// 
    /// This object is polymorphic.  The value of its Action property controls which type of 
    /// Action Value is to be instantiated, and how to perform serialization, cloning and equality
    /// comparison. Depending on the Action, some or none of the properties will have meaning.
    /// 
    /// 
    /// </remarks>
    public abstract class OltRuleAction : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltRuleAction>
    {
        /// <summary>
        /// Backing field for Action. It starts as the raw value zero cast to OltRuleCmd, and
        /// subclass constructors or StaticUnpack set the real code afterward.
        /// </summary>
        private OltRuleCmd action;
        /// <summary>
        /// Raw action-info bytes kept when a subclass does not decode its body field by field. It
        /// starts as an empty read-only collection, so ActionInfoLen and GetByteLength count
        /// nothing extra until a subclass's UnpackClassifiedFields assigns a new collection;
        /// subclasses replace the whole collection rather than editing it.
        /// </summary>
        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new Byte[0]);

        /// <summary>
        /// Returns a list of bytes that have not been parsed by the existing set of rules for each action type.
        /// </summary>
        /// <remarks>
        /// Some rule actions enable different classification fields to be modified.  We have to have complete 
        /// coverage of every field movement if we are to deem what we do here to be a proper and general solution.  However,
        /// this would present us with such a huge list of classifiers that we'd never get complete coverage in any reasonable
        /// time frame.  Furthermore, modifier actions are being deemed a secondary level of filtering within our model today.
        /// If we encounter a more complex modifier action, (say the AndOutputField case in the OLT sdk, we currently fall back
        /// to keeping a raw list of bytes so that the action packs properly at least.)
        /// </remarks>
        public IList<byte> GetUnparsedBytes()
        {
            // Hands out the read-only collection itself, typed as IList. Calls that try to add or
            // remove through it raise NotSupportedException, as ReadOnlyCollection does.
            return this.unparsedBytes;
        }







        /// <summary>
        /// Decodes the action-specific body. Unpack and StaticUnpack both call it with a reader
        /// built over a ConstrainedStream sized by the length byte, so an implementation such as
        /// OltRuleActionNoOperation can treat the end of that reader's stream as the end of its own
        /// data.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        public abstract object Clone();
        /// <summary>
        /// Size in bytes of the decoded fields a subclass packs, excluding the two header bytes and
        /// any unparsedBytes; both ActionInfoLen and GetByteLength add it in.
        /// </summary>
        protected abstract int GetSpecificByteLength();

        public OltRuleAction() : base()
        {
            // Zero is only a placeholder until a subclass constructor or the unpack path assigns
            // the real code.
            action = (OltRuleCmd)0;
        }
        
        /// <summary>
        /// Name of the rule action.
        /// </summary>
        public virtual OltRuleCmd Action
        {
            get { return this.action; }
            set
            {
                // Returning early on an equal value keeps PropertyChanged from firing when nothing
                // changes, including when unpacking writes back the same code.
                if (value == this.Action)
                    return;
                this.action = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Action"));
            }
        }
        /// <summary>
        /// Length of the following rule, Action info (irrespective of the current Action type.)
        /// </summary>
        public byte ActionInfoLen
        {
            // Computes the body length instead of storing it: the count of unparsed raw bytes plus
            // the subclass's decoded field size. For example, 3 raw bytes and 0 specific bytes
            // give 3. The cast to byte keeps only the low eight bits, so a total of 260 would give
            // 4. The length byte read during unpacking is not kept, so this value reflects what
            // the object holds now.
            get
            {
                int result = this.unparsedBytes.Count;
                result += GetSpecificByteLength();
                return (byte)result;
            }
        }

        /// <summary>
        /// Returns whether this OltRuleAction is equal to another (polyorphic) OltRuleAction.
        /// </summary>
        public virtual bool Equals(OltRuleAction other)
        {
            // Compares only the action code; subclass overrides add a type check and their own
            // fields on top of this.
            if (other == null)
                return false;
            return this.Action.Equals(other.Action);
        }

        /// <summary>
        /// Writes only the two header bytes. Overrides call this first and then write their body,
        /// so the wire order is action code, length, body.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Action);
            writer.Write((byte)this.ActionInfoLen);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // UnpackCommonFields takes the reader by ref and replaces the local variable with a
            // reader over a ConstrainedStream, so the next call reads the body through that
            // wrapper. Swapping the two calls would make the body decoder read the header bytes
            // instead.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Reads the action code and the info length, then replaces the caller's reader variable;
        /// because the parameter is by ref, Unpack sees the replacement. Any read failure, such as
        /// reaching the end of the stream, is rethrown as MessageUnpackException naming the field
        /// that failed.
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            
            try
            {
                this.Action = (OltRuleCmd)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Action");
            }
            
            byte actionInfoLen = default(byte);
            try
            {
                actionInfoLen = reader.ReadByte();
                // Uses reflection to build a new reader of the same runtime type as the incoming
                // one, around a ConstrainedStream over the same base stream and the length byte.
                // This needs the reader type to have a public constructor taking a single stream.
                // If it lacks one, the reflection error is caught below and reported as an
                // ActionInfoLen unpack failure.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, (byte)actionInfoLen));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ActionInfoLen");
            }
            
        }

        /// <summary>
        /// Factory for callers that do not know the concrete action type in advance. It reads the
        /// same two header bytes as UnpackCommonFields and wraps the reader the same way. It then
        /// creates the subclass that matches the code, sets its Action and lets that subclass
        /// decode the body.
        /// </summary>
        public static OltRuleAction StaticUnpack(BinaryReader reader)
        {
            OltRuleCmd action = (OltRuleCmd)0;
            try
            {
                action = (OltRuleCmd)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Action");
            }
            byte actionInfoLen = (byte)0;
            try
            {
                actionInfoLen = reader.ReadByte();
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, (byte)actionInfoLen));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ActionInfoLen");
            }
            
            // Each branch tests one OltRuleCmd member in turn and the first match wins, so each
            // new instance's Action setter receives exactly the code its type was built for.
            if (action == OltRuleCmd.IncrementStat)
            {
                OltRuleActionIncrementStat value = new OltRuleActionIncrementStat();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.SetDiscardFlag)
            {
                OltRuleActionSetDiscardFlag value = new OltRuleActionSetDiscardFlag();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.ClearDiscardFlag)
            {
                OltRuleActionClearDiscardFlag value = new OltRuleActionClearDiscardFlag();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.AddVlanTag)
            {
                OltRuleActionAddVlanTag value = new OltRuleActionAddVlanTag();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.DeleteVlanTag)
            {
                OltRuleActionDeleteVlanTag value = new OltRuleActionDeleteVlanTag();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.CaptureToHostPreMod)
            {
                OltRuleActionCaptureToHostPreMod value = new OltRuleActionCaptureToHostPreMod();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.ClearAddVlan)
            {
                OltRuleActionClearAddVlan value = new OltRuleActionClearAddVlan();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.ClearDeleteVlan)
            {
                OltRuleActionClearDeleteVlan value = new OltRuleActionClearDeleteVlan();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.SetQueue)
            {
                OltRuleActionSetQueue value = new OltRuleActionSetQueue();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.SetUnicastLink)
            {
                OltRuleActionSetUnicastLink value = new OltRuleActionSetUnicastLink();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.SetMulticastLink)
            {
                OltRuleActionSetMulticastLink value = new OltRuleActionSetMulticastLink();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.NoOperation)
            {
                OltRuleActionNoOperation value = new OltRuleActionNoOperation();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.ClearCos)
            {
                OltRuleActionClearCos value = new OltRuleActionClearCos();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.SetCos)
            {
                OltRuleActionSetCos value = new OltRuleActionSetCos();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.ClearTos)
            {
                OltRuleActionClearTos value = new OltRuleActionClearTos();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.SetTos)
            {
                OltRuleActionSetTos value = new OltRuleActionSetTos();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.CopyCos)
            {
                OltRuleActionCopyCos value = new OltRuleActionCopyCos();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.SetCosWithReplaceTag)
            {
                OltRuleActionSetCosWithReplaceTag value = new OltRuleActionSetCosWithReplaceTag();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.AndOutputField)
            {
                OltRuleActionAndOutputField value = new OltRuleActionAndOutputField();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.OrOutputField)
            {
                OltRuleActionOrOutputField value = new OltRuleActionOrOutputField();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.CopyOutputField)
            {
                OltRuleActionCopyOutputField value = new OltRuleActionCopyOutputField();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.SetOutputField)
            {
                OltRuleActionSetOutputField value = new OltRuleActionSetOutputField();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.CaptureToHostPostMod)
            {
                OltRuleActionCaptureToHostPostMod value = new OltRuleActionCaptureToHostPostMod();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.SetQueuePending)
            {
                OltRuleActionSetQueuePending value = new OltRuleActionSetQueuePending();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.ClearQueuePending)
            {
                OltRuleActionClearQueuePending value = new OltRuleActionClearQueuePending();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.AddOutputField)
            {
                OltRuleActionAddOutputField value = new OltRuleActionAddOutputField();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.CaptureToHostPreModDomain)
            {
                OltRuleActionCaptureToHostPreModDomain value = new OltRuleActionCaptureToHostPreModDomain();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (action == OltRuleCmd.CaptureToHostPostModDomain)
            {
                OltRuleActionCaptureToHostPostModDomain value = new OltRuleActionCaptureToHostPostModDomain();
                value.Action = action;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            
            // Any code not matched above, including byte values with no named OltRuleCmd member,
            // ends up in OltRuleActionUnknown rather than raising an exception.
            OltRuleActionUnknown value0 = new OltRuleActionUnknown();
            value0.Action = action;
            value0.UnpackClassifiedFields(reader);
            return value0;
        }
        /// <summary>
        /// Common share of the packed size: the two header bytes plus any unparsedBytes. For an
        /// action holding 3 raw bytes, this is 3 + 1 + 1 = 5.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int result = 0;
            result += this.unparsedBytes.Count;
            result++;//this.Action
            result++;//this.ActionInfoLen
            return result;
        }
        /// <summary>
        /// Total packed size, header included. With 3 raw bytes and no decoded fields it is 5 + 0 =
        /// 5, while ActionInfoLen for the same object is 3.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
    }
}
