using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents an OLT Rule Action as a packable object.
    /// </summary>
    public abstract class OltRuleAction : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltRuleAction> {
#region Class declarations (cut-past if you are modifying code manually
#region Constructors
        /// <summary>
        /// Initializes a new instance of the OltRuleAction class.
        /// </summary>
        public OltRuleAction () {
            // The zero classifier is only a placeholder; each concrete subclass constructor
            // overwrites it through base.Action with its own command.
            action = (OltRuleCmd)0;
            // The info length stays zero until an unpack stores the value read from the wire. Pack
            // writes the length computed from the subclass fields.
            actionInfoLen = 0;
        }
#endregion //Constructors
#region Properties
        /// <summary>
        /// Gets the 'Classifier' or discriminator field for the OltRuleAction class.
        /// </summary>
        /// <seealso cref="Action "/>
        public virtual OltRuleCmd Action
        {
            // This is virtual so that each subclass can lock the classifier to its own command
            // value.
            get {
                return action;
            }
            set
            {
                action = value;
            }
        }

        /// <summary>
        /// Gets the 'ActionInfoLen' field for the OltRuleAction class.
        /// </summary>
        /// <remarks>
        /// Note that the length does not include an unparsed bytes that were unpacked.
        /// Unparsed bytes are preserved across parsing operations (if there are any),
        /// but will not be packed when the message is packed using Pack().
        /// </remarks>
        public byte ActionInfoLen {
            // This is read-only to callers. Only unpacking in this class assigns it, so the field
            // descriptor also reports it as not settable.
            get {
                return actionInfoLen;
            }
        }
#endregion //Properties
#region Member Fields
        /// <summary>
        /// Type field for the OltRuleAction class.
        /// Backing store for the public Action property.
        /// </summary>
        /// <remarks>
        /// Action (Classifier)
        /// </remarks>
        private OltRuleCmd action;
        /// <summary>
        /// ActionInfoLen field for the OltRuleAction class.
        /// Backing store for the ActionInfoLen property.
        /// </summary>
        /// <remarks>
        /// Number of bytes following this Info Len field
        /// </remarks>
        private Byte actionInfoLen;
#endregion //Member Fields
#region Methods
        /// <summary>
        /// Gets extra bytes that were parsed from the base type, if there are any.
        /// </summary>
        /// <returns>The bytes, or an empty collection.</returns>
        public IList<byte> GetUnparsedBytes() {
            // This is never null. It starts as an empty read-only collection and is replaced only
            // by a subclass unpack.
            return unparsedBytes;
        }
        /// <summary>
        /// Determines whether the specified OltRuleAction instance is equal to another.
        /// </summary>
        /// <param name="other">The OltRuleAction instance to compare with this instance.</param>
        /// <returns>True if other is equal to this instance; otherwise, false.</returns>
        public virtual bool Equals(OltRuleAction other) {
            // The cast to object makes this a reference null check, so no overloaded equality
            // operator is invoked.
            if((object)other == null) {
                return false;
            }
            // The base comparison looks only at the classifier. Unparsed bytes and the info length
            // take no part in equality, so subclasses must add their own fields.
            return Action.Equals(other.Action);
        }

        /// <summary>
        /// Each subclass returns its strongly typed CloneSpecific result, so the copy keeps its
        /// concrete action type.
        /// </summary>
        public abstract object Clone();
        /// <summary>
        /// Gets the byte length of the data following the length byte itself.
        /// </summary>
        /// <returns>The number of bytes in the structure, excluding the
        /// length byte itself and any preceding structure type bytes, but
        /// including any 'Unparsed Bytes'.</returns>
        protected abstract int GetSpecificByteLength();
        /// <summary>
        /// Gets the unread bytes that were parsed. These bytes will
        /// be future-proofing, but may be of zero length.
        /// </summary>
        protected System.Collections.ObjectModel.ReadOnlyCollection<byte> unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(new byte[0]);

        /// <summary>
        /// Packs the common fields of a OltRuleAction using the supplied BinaryWriter.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            // The order on the wire is the classifier byte, then the length byte, then the
            // subclass fields. The subclass Pack methods call this first to keep that order.
            writer.Write((Byte)Action);
            // The length byte is computed from the subclass field bytes that Pack writes.
            writer.Write((Byte)GetSpecificByteLength());
        }

        /// <summary>
        /// Unpacks a OltRuleAction using the supplied BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader to use for unpacking.</param>
        public override void Unpack(BinaryReader reader) {
            // The common header must be consumed before the classified fields, because the
            // subclass reads start right after the two header bytes.
            UnpackCommonFields(reader);
            reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, (long) (actionInfoLen==0? 0 : (actionInfoLen))));
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpacks the common fields of a OltRuleAction using the supplied BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader to use for unpacking.</param>
        protected void UnpackCommonFields(BinaryReader reader) {
            // This goes through the virtual setter. On a subclass, a byte that does not match its
            // fixed command throws MessageFrameworkOperationException.
            Action = (OltRuleCmd)reader.ReadByte();
            actionInfoLen = reader.ReadByte();
            // The replacement reader is built with the same reader type over a ConstrainedStream
            // limited to actionInfoLen bytes. A zero length gives a zero-byte window.
            reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, (long) (actionInfoLen==0? 0 : (actionInfoLen))));
        }
        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        /// <summary>
        /// Initialize a new instance of the appropriate subclass for the type of message.
        /// </summary>
        public static OltRuleAction StaticUnpack(BinaryReader reader) {
            // The zero initial value is overwritten straight away by the byte read on the next
            // line.
            OltRuleCmd classifierValue = (OltRuleCmd)0;
            classifierValue = (OltRuleCmd)reader.ReadByte();
            Byte actionInfoLen = 0;
            actionInfoLen = reader.ReadByte();
            // Subclass reads run against a window of exactly actionInfoLen bytes. Reading past the
            // declared length fails inside this action, and any bytes left inside the window
            // become unparsed bytes. For example, an AddVlanTag with length 7 reads 5 field bytes
            // and keeps 2 unparsed.
            reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, (long) (actionInfoLen==0? 0 : (actionInfoLen))));
            // Dispatch is on the classifier byte alone. Each branch copies the already-read header
            // into the new instance before the subclass reads its own fields.
            if(classifierValue == OltRuleCmd.IncrementStat) {
                var x = new OltRuleActionIncrementStat();
				// Assigning the same command it was constructed with passes the subclass setter
				// check. Any other value would throw.
				x.Action = classifierValue;
                // The private field is set directly because ActionInfoLen has no setter. Without
                // this line, a later Pack would write a zero length.
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.SetDiscardFlag) {
                var x = new OltRuleActionSetDiscardFlag();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.ClearDiscardFlag) {
                var x = new OltRuleActionClearDiscardFlag();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.AddVlanTag) {
                var x = new OltRuleActionAddVlanTag();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.DeleteVlanTag) {
                var x = new OltRuleActionDeleteVlanTag();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.CaptureToHost) {
                var x = new OltRuleActionCaptureToHost();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.ClearAddVlan) {
                var x = new OltRuleActionClearAddVlan();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.ClearDeleteVlan) {
                var x = new OltRuleActionClearDeleteVlan();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.SetQueue) {
                var x = new OltRuleActionSetQueue();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.SetUnicastLink) {
                var x = new OltRuleActionSetUnicastLink();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.SetMulticastLink) {
                var x = new OltRuleActionSetMulticastLink();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.NoOperation) {
                var x = new OltRuleActionNoOperation();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.ClearCos) {
                var x = new OltRuleActionClearCos();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.SetCos) {
                var x = new OltRuleActionSetCos();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.ClearTos) {
                var x = new OltRuleActionClearTos();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.SetTos) {
                var x = new OltRuleActionSetTos();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.CopyCos) {
                var x = new OltRuleActionCopyCos();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.SetCosWithReplaceTag) {
                var x = new OltRuleActionSetCosWithReplaceTag();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.AndOutputField) {
                var x = new OltRuleActionAndOutputField();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.OrOutputField) {
                var x = new OltRuleActionOrOutputField();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.CopyOutputField) {
                var x = new OltRuleActionCopyOutputField();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            if(classifierValue == OltRuleCmd.SetOutputField) {
                var x = new OltRuleActionSetOutputField();
				x.Action = classifierValue;
                x.actionInfoLen = actionInfoLen;
                x.UnpackClassifiedFields(reader);
                return x;
            }
            // Any classifier byte without a branch above, including values not named in the enum,
            // falls back to OltRuleActionUnknown so the stream can still be consumed.
            var y = new OltRuleActionUnknown();
            y.Action = classifierValue;
            y.actionInfoLen = actionInfoLen;
            y.UnpackClassifiedFields(reader);
            return y;
        }
        /// <summary>
        /// Gets the number of bytes in the common part of OltRuleAction.
        /// </summary>
        /// <remarks>
        /// Built-in IP types are not included in the returned length,
        /// but byte, word, dword and qword are.
        /// </remarks>
        /// <returns>The number of bytes in common.</returns>
        
        protected int GetCommonByteLength() {
            // This counts the two header bytes plus any unparsed bytes. Unparsed bytes are counted
            // here once and not again in the subclass length.
            int len = 0;
            len += unparsedBytes.Count;
            len += 1; // Action (Type: byte)
            len += 1; // ActionInfoLen (Type: byte)
            return len;
        }
        /// <summary>
        /// This is the total packed size. For example, an AddVlanTag with no unparsed bytes is 2
        /// header bytes plus 5 field bytes, which gives 7.
        /// </summary>
        public int GetByteLength() {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
#endregion //Methods
#endregion //Class declarations
    }

    /// <summary>
    /// Provides meta-information about the OltRuleAction.
    /// </summary>
    sealed class OltRuleActionDescriptor :
        ClassifiedStructureDescriptor<OltRuleAction, OltRuleCmd> {
        /// <summary>
        /// This tells tools that ActionInfoLen is the length field, with no offset and zero as its
        /// empty value.
        /// </summary>
        class OltRuleActionLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo Members

            public Ixnedex.Host.MessageFramework.IFieldDescriptor Field
            {
                get { return new ActionInfoLenFieldDescriptor(); }
            }

            public int Add
            {
                // An Add of zero means the stored length equals the byte count that follows the
                // length byte, with no adjustment for the header.
                get { return 0; }
            }

            public int ZeroValue
            {
                get { return 0; }
            }

            #endregion
			/// <summary>
			/// Tools use this to reach bytes that were read inside the length window but not mapped
			/// to a field.
			/// </summary>
			public IList<byte> GetUnparsedBytes(Object parent) {
                return ((OltRuleAction)parent).GetUnparsedBytes();
            }
		}
        class ActionFieldDescriptor : FieldDescriptor<OltRuleCmd> {
            #region IFieldDescriptor Members
            public override string ShortName {
                get {
                    return "Action";
                }
            }
            public override string LongName {
                get {
                    return "Action";
                }
            }
            public override string Description {
                get {
                    return "Command to execute if true";
                }
            }
            public override OltRuleCmd GetValue(object parent) {
                // A null parent and a parent of the wrong type raise different exceptions, so
                // callers can tell the two cases apart.
                if(parent == null) { throw new ArgumentNullException("parent"); }
                
                // IsAssignableFrom accepts every subclass, so this one descriptor serves all
                // action types.
                if(parent != null && typeof(OltRuleAction).IsAssignableFrom(parent.GetType())) {
                    return ((OltRuleAction)parent).Action;
                } else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(object parent, OltRuleCmd value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                
                // Setting the classifier through a descriptor on a concrete subclass still passes
                // that subclass's setter check. A different command throws.
                if(parent != null && typeof(OltRuleAction).IsAssignableFrom(parent.GetType())) {
                    ((OltRuleAction)parent).Action = value;
                } else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            #endregion
        }
            #region IFieldDescriptor Members
        class ActionInfoLenFieldDescriptor : FieldDescriptor<byte> {
            
            public override string ShortName {
                get {
                    return "ActionInfoLen";
                }
            }
            public override string LongName {
                get {
                    return "Action Info Len";
                }
            }
            public override string Description {
                get {
                    return "Length of the action-specific data to follow";
                }
            }
            /// <summary>
            /// This returns false because the length is taken from unpacked data and the class
            /// exposes no setter for it.
            /// </summary>
            public override bool CanSetValue {
                get {
                    return false;
                }
            }
            public override byte GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                
                if(parent != null && typeof(OltRuleAction).IsAssignableFrom(parent.GetType())) {
                    return ((OltRuleAction)parent).ActionInfoLen;
                } else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            #endregion
        }

        #region ClassifiedStructureDescriptor<OltRuleAction,OltRuleCmd> implementation
        public override string ShortName {
            get {
                return "OltRuleAction";
            }
        }
        
        public override string LongName {
            get {
                return "OLT Rule Action";
            }
        }
        
        public override string Description {
            get {
                return "OLT single rule action";
            }
        }
        
        public override ICategory Category {
            get {
                return Categories.Classification;
            }
        }
        
        public override ILengthFieldInfo LengthFieldInfo {
            get {
                // A new instance is returned on every call. The type holds no state, so callers
                // get equal behaviour each time.
                return new OltRuleActionLengthFieldInfo();
            }
        }
        
        public override FieldDescriptor<OltRuleCmd> ClassifierField {
            get {
                return new ActionFieldDescriptor();
            }
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields() {            
            // The yield order matches the wire order of the header, classifier first and then
            // length.
            yield return new ActionFieldDescriptor();
            yield return new ActionInfoLenFieldDescriptor();
        }

        public override IEnumerable<SubStructureDescriptor<OltRuleCmd>> GetSubStructures() {            
            // This entry has no classifier value, which marks it as the fallback for unmatched
            // commands.
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionUnknown));
            // Each entry ties a subtype to the byte that StaticUnpack dispatches on. These values
            // must stay in step with the branches there.
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionIncrementStat), (OltRuleCmd)(byte)1);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetDiscardFlag), (OltRuleCmd)(byte)2);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearDiscardFlag), (OltRuleCmd)(byte)3);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionAddVlanTag), (OltRuleCmd)(byte)4);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionDeleteVlanTag), (OltRuleCmd)(byte)5);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionCaptureToHost), (OltRuleCmd)(byte)6);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearAddVlan), (OltRuleCmd)(byte)7);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearDeleteVlan), (OltRuleCmd)(byte)8);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetQueue), (OltRuleCmd)(byte)9);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetUnicastLink), (OltRuleCmd)(byte)10);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetMulticastLink), (OltRuleCmd)(byte)11);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionNoOperation), (OltRuleCmd)(byte)12);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearCos), (OltRuleCmd)(byte)13);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetCos), (OltRuleCmd)(byte)14);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearTos), (OltRuleCmd)(byte)15);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetTos), (OltRuleCmd)(byte)16);
            // The list jumps from 16 to 18, so a byte of 17 has no entry here and falls back to
            // the unknown type.
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionCopyCos), (OltRuleCmd)(byte)18);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetCosWithReplaceTag), (OltRuleCmd)(byte)19);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionAndOutputField), (OltRuleCmd)(byte)20);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionOrOutputField), (OltRuleCmd)(byte)21);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionCopyOutputField), (OltRuleCmd)(byte)22);
            yield return new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetOutputField), (OltRuleCmd)(byte)23);
        }
        #endregion
    }
}
