/*
 * Defines two classified structures and the descriptors that expose their fields by name.
 * TelbezoEmptyVarContainerExtAction fixes its base classifier to ExtAction and adds a 16-bit leaf
 * and an 8-bit error code. TelbezoAttributeValueFecMode fixes its leaf classifier to FecMode and
 * adds a 32-bit State that is present only while the base widthCache is below 128. Each Pack
 * writes the base part first and then its own fields, and UnpackClassifiedFields reads those
 * fields back in the same order, so GetSpecificByteLength must agree with both. The descriptor
 * classes bind field names to property getters and setters, so an edit made through a descriptor
 * runs through the same setters and change notifications.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    
    #region TelbezoEmptyVarContainerBase

    /***************************************************************************
     * Branch TelbezoEmptyVarContainerBase -----------------------------------------
     ***************************************************************************/

    #region TelbezoEmptyVarContainerExtAction
    public class TelbezoEmptyVarContainerExtAction : TelbezoEmptyVarContainerBase, IEquatable<TelbezoEmptyVarContainerExtAction>
    {
        /// <summary>
        /// The fields are packed in this order, leaf then error, after the base part; the
        /// parameterless constructor starts them at UnknownExtAct and NoError.
        /// </summary>
        private TelbezoLeafExtAction leaf;
        private OamErrorCode error;

        /// <summary>Ctor to provide default values</summary>
        public TelbezoEmptyVarContainerExtAction()
            : base()
        {
            leaf = TelbezoLeafExtAction.UnknownExtAct;
            error = OamErrorCode.NoError;
            // This is written through base because the overriding Branch setter below never stores
            // a value, so this is where the ExtAction classifier gets set for this class.
            base.Branch = TelbezoBranch.ExtAction;
        }

        /// <summary>
        /// This chains to the default constructor so the classifier is set first, then assigns
        /// through the properties, which raise PropertyChanged only where the values differ from
        /// the defaults.
        /// </summary>
        public TelbezoEmptyVarContainerExtAction(TelbezoLeafExtAction leaf, OamErrorCode error)
            : this()
        {
            Leaf = leaf;
            Error = error;
        }

        #region Properties
        /// <summary>TelbezoLeafExtAction</summary>
        public TelbezoLeafExtAction Leaf
        {
            get { return leaf; }
            set
            {
                // Assigning the current value returns early, so PropertyChanged fires only on a
                // real change; Error follows the same rule.
                if (value == Leaf) return;
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        /// <summary>OamErrorCode</summary>
        public OamErrorCode Error
        {
            get { return error; }
            set
            {
                if (value == Error) return;
                error = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Error"));
            }
        }

        public override TelbezoBranch Branch
        {
            get
            {
                return base.Branch;
            }
            set
            {
                // ExtAction is accepted silently without being stored, since base.Branch already
                // holds it; any other value throws, so the instance's type and its classifier can
                // never disagree.
                if (value != TelbezoBranch.ExtAction)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from ExtAction");
            }
        }
        #endregion

        #region REQUIRED METHODS

        /// <summary>
        /// Two instances are equal when the base part, the leaf and the error all match; a null
        /// argument gives false rather than throwing.
        /// </summary>
        public bool Equals(TelbezoEmptyVarContainerExtAction other)
        {
            // Check for null
            if (ReferenceEquals(other, null)) return false;

            // Check for typed equality
            return base.Equals(other)
                && Leaf.Equals(other.Leaf)
                && Error.Equals(other.Error);
        }

        /// <summary>
        /// Any instance whose runtime type is this class or derives from it passes; other branches
        /// of the base type return false before the typed comparison runs.
        /// </summary>
        public override bool Equals(TelbezoEmptyVarContainerBase other)
        {
            // Check for null
            if (ReferenceEquals(other, null)) return false;

            // Ensure that other is same branch class as this one
            if (!typeof(TelbezoEmptyVarContainerExtAction).IsAssignableFrom(other.GetType())) return false;

            // Return typed equality function
            return Equals(other as TelbezoEmptyVarContainerExtAction);
        }

        /// <summary>
        /// After the base part come the leaf as a little-endian UInt16 and then the error as a
        /// single byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((UInt16)Leaf);
            writer.Write((Byte)Error);
        }

        /// <summary>
        /// A fresh default instance is built and Leaf and Error are copied through the setters; the
        /// classifier comes from the constructor.
        /// </summary>
        public TelbezoEmptyVarContainerExtAction CloneSpecific()
        {
            TelbezoEmptyVarContainerExtAction cloned = new TelbezoEmptyVarContainerExtAction();
            cloned.Leaf = Leaf;
            cloned.Error = Error;
            return cloned;
        }

        /// <summary>
        /// This returns 3, two bytes for the leaf and one for the error, the same count that Pack
        /// writes after the base part.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 2;// 16-bit leaf
            ++length;   // 8-bit error
            return length;
        }

        /// <summary>
        /// Fields are read in Pack's order, and any read failure, such as the stream ending early,
        /// is replaced by a MessageUnpackException naming the field. Cast values are not checked
        /// against the enum's named members.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try { Leaf = (TelbezoLeafExtAction)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Leaf"); }
            try { Error = (OamErrorCode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Error"); }
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }

    #endregion
    #endregion TelbezoEmptyVarContainerBase

    #region TelbezoDbaProvBase

    /***************************************************************************
     * Branch TelbezoDbaProvBase ---------------------------------------------------
     ***************************************************************************/

    #endregion // TelbezoDbaProvBase

    #region TelbezoAttributeValueBase

    /***************************************************************************
     * Branch TelbezoAttributeValueBase --------------------------------------------
     ***************************************************************************/

    #region TelbezoAttributeValueFecMode
    public class TelbezoAttributeValueFecMode : TelbezoAttributeValueBase, IEquatable<TelbezoAttributeValueFecMode>
    {
        /// <summary>
        /// This is an optional 32-bit field; whether it appears on the wire depends on HasState,
        /// not on its value.
        /// </summary>
        private TelbezoFecState state;

        #region Constructors
        /// <summary>Ctor to provide default values</summary>
        public TelbezoAttributeValueFecMode()
            : base()
        {
            state = TelbezoFecState.Uninitialized;
            // This is written through base because the overriding Leaf setter below never stores a
            // value.
            base.Leaf = VarLeafAttribute.FecMode;
        }

        public TelbezoAttributeValueFecMode(TelbezoFecState state)
            : this()
        {
            State = state;
        }
        #endregion 

        #region Properties
        /// <summary>TelbezoFecState</summary>
        public TelbezoFecState State
        {
            get { return state; }
            set
            {
                if (value == State) return;
                state = value;
                OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }

        #region Optional Fields
        /// <summary>
        /// Property to indicate presence of optional State field
        /// </summary>
        public Boolean HasState
        {
            get
            {
                // Presence depends only on the base widthCache: 127 or less means State is on the
                // wire, and 128 or more means it is absent. State keeps its value either way, but
                // it is not packed or read.
                if (widthCache >= 128) return false;
                else return true;
            }
        }
        #endregion 
        #endregion

        #region BaseClass Overrides
        public override VarLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // FecMode is accepted without being stored, and any other leaf throws, so the
                // classifier stays tied to this class.
                if (value != VarLeafAttribute.FecMode)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from FecMode");
            }
        }
        #endregion

        #region REQUIRED METHODS

        /// <summary>
        /// HasState is compared as well as State, so two instances with the same State but
        /// different presence are not equal.
        /// </summary>
        public bool Equals(TelbezoAttributeValueFecMode other)
        {
            // Check for null
            if (ReferenceEquals(other, null)) return false;

            // Check for typed equality
            return base.Equals(other)
                && State.Equals(other.State)
                && HasState == other.HasState;
        }

        public override bool Equals(TelbezoAttributeValueBase other)
        {
            // Check for null
            if (ReferenceEquals(other, null)) return false;

            // Ensure that other is same branch class as this one
            if (!typeof(TelbezoAttributeValueFecMode).IsAssignableFrom(other.GetType())) return false;

            // Return typed equality function
            return Equals(other as TelbezoAttributeValueFecMode);
        }

        /// <summary>
        /// Four bytes of State are written only when HasState is true; otherwise nothing follows
        /// the base part.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);    // Call base class Pack to handle leaf
            if (HasState) writer.Write((UInt32)State);
        }

        public TelbezoAttributeValueFecMode CloneSpecific()
        {
            TelbezoAttributeValueFecMode cloned = new TelbezoAttributeValueFecMode();
            cloned.State = State;
            return cloned;
        }

        /// <summary>
        /// This returns 4 when HasState is true and 0 otherwise, matching Pack; for example, a
        /// widthCache of 200 gives a length of 0.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            if (HasState) length += 4;// 32-bit state
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Only the State read is wrapped, so a failure there becomes a MessageUnpackException
            // named State.
            try
            {
                if (HasState) State = (TelbezoFecState)reader.ReadUInt32();
            }
            catch (Exception) { throw new MessageUnpackException("State"); }
            // Every byte left after State is kept in unparsedBytes; a 12-byte stream positioned at
            // 8 after State stores its last 4 bytes. This needs a stream that reports Length and
            // Position, and a failure here is not renamed.
            unparsedBytes = new ReadOnlyCollection<byte>(
                    reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }

    #endregion
    #endregion TelbezoAttributeValueBase

    #region MessageAndStructureDescriptors

    /// <summary>
    /// This registers the ExtAction structure under its type name with a display name, an empty
    /// description and the Misc category; the final argument is null.
    /// </summary>
    internal class TelbezoEmptyVarContainerExtActionDescriptor : StructureDescriptor<TelbezoEmptyVarContainerExtAction>
    {
        public TelbezoEmptyVarContainerExtActionDescriptor() :
            base(
                "TelbezoEmptyVarContainerExtAction",
                "TELBEZO Empty Var Container Ext Action",
                "",
                Categories.Misc,
                null)
        { }

        /// <summary>
        /// Leaf is listed before Error, the order Pack writes them, and a new array of new
        /// descriptors is built on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return
                new IFieldDescriptor[]
                {
                    new TelbezoEmptyVarContainerExtAction_LeafFieldDescriptor(),
                    new TelbezoEmptyVarContainerExtAction_ErrorFieldDescriptor()
                };
        }
    }

    internal class TelbezoEmptyVarContainerExtAction_LeafFieldDescriptor :
        FieldDescriptor<TelbezoLeafExtAction, TelbezoEmptyVarContainerExtAction>
    {
        public TelbezoEmptyVarContainerExtAction_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        { }

        /// <summary>
        /// The value is set through the Leaf property, so an equal value raises no PropertyChanged.
        /// </summary>
        public override TelbezoLeafExtAction GetValue(TelbezoEmptyVarContainerExtAction parent) { return parent.Leaf; }
        public override void SetValue(TelbezoEmptyVarContainerExtAction parent, TelbezoLeafExtAction value) { parent.Leaf = value; }
    }

    internal class TelbezoEmptyVarContainerExtAction_ErrorFieldDescriptor :
        FieldDescriptor<OamErrorCode, TelbezoEmptyVarContainerExtAction>
    {
        public TelbezoEmptyVarContainerExtAction_ErrorFieldDescriptor()
            : base("Error", "Error", "")
        { }

        public override OamErrorCode GetValue(TelbezoEmptyVarContainerExtAction parent) { return parent.Error; }
        public override void SetValue(TelbezoEmptyVarContainerExtAction parent, OamErrorCode value) { parent.Error = value; }
    }

    /// <summary>
    /// This describes the DBA provisioning family, whose DbaCode field is the classifier that
    /// GetSubStructures maps to a concrete subclass.
    /// </summary>
    internal class TelbezoDbaProvBaseDescriptor :
        ClassifiedStructureDescriptor<TelbezoDbaProvBase, TelbezoDbaOpCode>
    {
        public TelbezoDbaProvBaseDescriptor() :
            base(
                "TelbezoDbaProvBase",
                "TELBEZO Dba Prov Base",
                "",
                Categories.Misc,
                null,
                new TelbezoDbaProvBase_DbaCodeFieldDescriptor())
        { }

        /// <summary>
        /// DbaCode is the only common field returned for the family.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return
                new IFieldDescriptor[] { 
                    new TelbezoDbaProvBase_DbaCodeFieldDescriptor() };
        }

        /// <summary>
        /// Each typed entry pairs a subclass with the opcode that selects it.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TelbezoDbaOpCode>> GetSubStructures()
        {
            // The entry without an opcode is TelbezoDbaProvUnknown, which is presumably used when the
            // opcode matches none of the four listed.
            return new SubStructureDescriptor<TelbezoDbaOpCode>[]
            {
                new SubStructureDescriptor<TelbezoDbaOpCode>(typeof(TelbezoDbaProvUnknown)),
                new SubStructureDescriptor<TelbezoDbaOpCode>(typeof(TelbezoDbaProvGetRequest), TelbezoDbaOpCode.GetRequest),
                new SubStructureDescriptor<TelbezoDbaOpCode>(typeof(TelbezoDbaProvGetResponse), TelbezoDbaOpCode.GetResponse),
                new SubStructureDescriptor<TelbezoDbaOpCode>(typeof(TelbezoDbaProvSetRequest), TelbezoDbaOpCode.SetRequest),
                new SubStructureDescriptor<TelbezoDbaOpCode>(typeof(TelbezoDbaProvSetResponse), TelbezoDbaOpCode.SetResponse),
            };
        }
    }

    internal class TelbezoDbaProvBase_DbaCodeFieldDescriptor :
        FieldDescriptor<TelbezoDbaOpCode, TelbezoDbaProvBase>
    {
        public TelbezoDbaProvBase_DbaCodeFieldDescriptor()
            : base("DbaCode", "DBA Code", "")
        { }

        public override TelbezoDbaOpCode GetValue(TelbezoDbaProvBase parent) { return parent.DbaCode; }
        public override void SetValue(TelbezoDbaProvBase parent, TelbezoDbaOpCode value) { parent.DbaCode = value; }
    }

    internal class TelbezoAttributeValueFecModeDescriptor : StructureDescriptor<TelbezoAttributeValueFecMode>
    {
        public TelbezoAttributeValueFecModeDescriptor() :
            base(
                "TelbezoAttributeValueFecMode",
                "TELBEZO Attribute Value FEC Mode",
                "",
                Categories.Misc,
                null)
        { }

        /// <summary>
        /// State is the single field; its presence is reported through the field descriptor's
        /// GetHasValue.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return
                new IFieldDescriptor[]
                {
                    new TelbezoAttributeValueFecMode_StateFieldDescriptor()
                };
        }
    }

    internal class TelbezoAttributeValueFecMode_StateFieldDescriptor :
        FieldDescriptor<TelbezoFecState, TelbezoAttributeValueFecMode>
    {
        public TelbezoAttributeValueFecMode_StateFieldDescriptor()
            : base("State", "State", "")
        { }

        public override TelbezoFecState GetValue(TelbezoAttributeValueFecMode parent) { return parent.State; }
        public override void SetValue(TelbezoAttributeValueFecMode parent, TelbezoFecState value) { parent.State = value; }
        /// <summary>
        /// This reports HasState, so State shows as absent whenever the base widthCache is 128 or
        /// more.
        /// </summary>
        public override Boolean GetHasValue(TelbezoAttributeValueFecMode parent) { return parent.HasState; }
    }
    #endregion
}
