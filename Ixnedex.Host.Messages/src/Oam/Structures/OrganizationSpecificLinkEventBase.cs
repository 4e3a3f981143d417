/*
 * Forms the base for organization-specific link events: a one-byte length, a three-byte OUI, then
 * a body that each subclass defines. Unpack reads the length, narrows the reader to the bytes that
 * length covers, reads the OUI, and then hands the narrowed reader to the subclass's
 * UnpackClassifiedFields. StaticUnpack does the same reading itself and picks the subclass from
 * the OUI: Tek selects the Beltara type and every other value the Unknown type. Length and
 * GetByteLength both add the subclass's GetSpecificByteLength and the unparsed bytes to a fixed
 * header count. The descriptor classes present Length as read-only, OUI as the classifier, and the
 * two subclasses as substructures.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IO;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    
    /// <summary>
    /// Organization Specific Link Event Base
    /// </summary>
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This is a generated file, we don't want it to be maintained.")]
    public abstract class OrganizationSpecificLinkEventBase: PackableNotifyBase, ICustomType, IEquatable<OrganizationSpecificLinkEventBase>
    {
        
        /// <summary>
        /// Field [Oui] OUI backing storage
        /// </summary>
        WellKnownOui oui = (WellKnownOui)0;
        /// <summary>
        /// <para>Field [Oui] OUI</para>
        /// </summary>
        public virtual WellKnownOui Oui
        {
            get
            {
                return this.oui;
            }
            set
            {
                // Setting the same OUI returns early, so no change event is raised.
                if (value == this.Oui)
                {
                    return;
                }
                this.oui = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Oui"));
            }
        }
        
        /// <summary>
        /// Starts empty. Subclasses replace it with whatever bytes their unpack leaves unread, and
        /// both Length and GetCommonByteLength count them.
        /// </summary>
        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
        /// <summary>
        /// This is the value carried in the length byte, and it exceeds GetByteLength by one. A
        /// 4-byte body with no unparsed bytes gives 4 + 3 + 2 = 9 here, against 1 + 3 + 4 = 8 from
        /// GetByteLength. The readers subtract 2, so a value of 9 leaves 7 bytes for the OUI and
        /// body.
        /// </summary>
        public byte Length
        {
            get
            {
                int length = this.unparsedBytes.Count;
                length += this.GetSpecificByteLength();
                length += 3; //Oui
                length += 2; //The length must be at least 2. Include 2 bytes for length/OUI.
                // The cast keeps only the low 8 bits, so a sum of 300 is written as 44.
                return (byte)length;
            }
        }
        
        /// <summary>
        /// Returns the stored read-only collection itself, so callers cannot modify the bytes
        /// through it.
        /// </summary>
        public IList<byte> GetUnparsedBytes()
        {
            return this.unparsedBytes;
        }
        
        /// <summary>
        /// Construct a OrganizationSpecificLinkEventBase
        /// </summary>
        public OrganizationSpecificLinkEventBase()
        {
        }
        
        /// <summary>
        /// Perform the IEquatable.Equals(value) operation.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0", Justification="In an Equals method, null is ok.")]
        public virtual bool Equals(OrganizationSpecificLinkEventBase other)
        {
            if (other == null)
            {
                return false;
            }
            // Only the OUI is compared at this level; subclasses compare their own fields.
            if (!this.Oui.Equals(other.Oui))
            {
                return false;
            }
            return true;
        }
        
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0",
            Justification="The plugin writer is to assure a valid value prior to calling.")]
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Writes only the length byte and the OUI as a 24-bit value; subclasses append their
            // bodies after calling this.
            writer.Write(this.Length);
            ((UInt24)(UInt32)this.Oui).Pack(writer);
        }
        
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0",
            Justification="The plugin writer is to assure a valid value prior to calling.")]
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The reader is passed by ref so that the narrowed reader created in
            // UnpackCommonFields is the one handed to UnpackClassifiedFields, which keeps the body
            // from reading past the length.
            this.UnpackCommonFields(ref reader);
            this.UnpackClassifiedFields(reader);
        }
        /// <summary>
        /// Unpack fields common to all derived types
        /// </summary>
        /// <param name="reader">Stream containing the values</param>
        protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
        {
            byte length = 0;
            try
            {
                length = reader.ReadByte();
                // Builds a reader of the same runtime type over a ConstrainedStream of length - 2
                // bytes, which requires that type to have a constructor taking one stream.
                // Replacing the ref parameter makes the caller see the new reader.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, (length - 2)));
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Length");
            }
            try
            {
                // The three OUI bytes are read as a UInt24 and widened through UInt32 to the enum.
                this.Oui = (WellKnownOui)(UInt32)UInt24.StaticUnpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Oui");
            }
        }
        protected int GetCommonByteLength()
        {
            // Counts the length byte, the OUI and any unparsed bytes; GetByteLength adds the
            // subclass part to this.
            int length = 0;
            length += this.unparsedBytes.Count;
            length += 1;//Length
            length += 3;//Oui
            return length;
        }
        /// <summary>
        /// Unpack the fields of the derived type
        /// </summary>
        /// <param name="reader">Stream containing the values</param>
        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);
        /// <summary>
        /// Create another OrganizationSpecificLinkEventBase with the same values as this one.
        /// </summary>
        [ContractVerification(false)]
        public abstract object Clone();
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0",
            Justification="The plugin writer is assured the reader is open.")]
        public static OrganizationSpecificLinkEventBase StaticUnpack(System.IO.BinaryReader reader)
        {
            // Repeats the common-field reading because no instance exists yet; the OUI read here
            // decides which subclass to create.
            byte length = 0;
            try
            {
                length = reader.ReadByte();
                // Applies the same narrowing as UnpackCommonFields, so the chosen subclass reads
                // only within the length.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, (length - 2)));
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Length");
            }
            WellKnownOui oui = (WellKnownOui)0;
            try
            {
                oui = (WellKnownOui)(UInt32)UInt24.StaticUnpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Oui");
            }
            // Tek is the one OUI with a dedicated subclass. Every other value, listed in the enum
            // or not, falls through to the Unknown subclass.
            if (oui == WellKnownOui.Tek)
            {
                OrganizationSpecificLinkEventBeltara tmp = new OrganizationSpecificLinkEventBeltara();
                // The OUI is set on the instance before its body is read. StaticUnpack has already
                // consumed those bytes and never calls Unpack on the new instance.
                tmp.Oui = oui;
                tmp.UnpackClassifiedFields(reader);
                return tmp;
            }
            OrganizationSpecificLinkEventUnknown tmp2 = new OrganizationSpecificLinkEventUnknown();
            tmp2.Oui = oui;
            tmp2.UnpackClassifiedFields(reader);
            return tmp2;
        }
        protected abstract int GetSpecificByteLength();
    }
    [CLSCompliant(false)]
    [ContractVerification(true)]
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable")]
    [SuppressMessage("Microsoft.Reliability", "CA1001", Justification="This is a string stream which will NEVER have a need to dispose.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This is a generated file, we don't want it to be maintained.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This is a generated file, we don't want it to be maintained.")]
    internal class OrganizationSpecificLinkEventBaseDescriptor: ClassifiedStructureDescriptor<OrganizationSpecificLinkEventBase, WellKnownOui>
    {
        public OrganizationSpecificLinkEventBaseDescriptor()
        :
            base("OrganizationSpecificLinkEventBase",
                 "Organization Specific Link Event Base",
                 "",
                 Categories.Misc,
                 new OrganizationSpecificLinkEventBaseLengthFieldInfo(),
                 new OrganizationSpecificLinkEventBase_OuiFieldDescriptor())
        {
        }
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new OrganizationSpecificLinkEventBase_LengthFieldDescriptor(),
                new OrganizationSpecificLinkEventBase_OuiFieldDescriptor(),
            };
        }
        
        public override IEnumerable<SubStructureDescriptor<WellKnownOui>> GetSubStructures()
        {
            // The Unknown subclass is registered without a classifier value, while Beltara is
            // bound to Tek, mirroring the choice made in StaticUnpack.
            return new SubStructureDescriptor<WellKnownOui>[]
            {
                new SubStructureDescriptor<WellKnownOui>(typeof(OrganizationSpecificLinkEventUnknown)),
                new SubStructureDescriptor<WellKnownOui>(typeof(OrganizationSpecificLinkEventBeltara), WellKnownOui.Tek),
            };
        }
        private class OrganizationSpecificLinkEventBaseLengthFieldInfo: ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get
                {
                    return new OrganizationSpecificLinkEventBase_LengthFieldDescriptor();
                }
            }
            public Int32 Add
            {
                get
                {
                    // Matches the + 2 in Length and the length - 2 that the readers use when they
                    // narrow the stream.
                    return 2;
                }
            }
            public LengthFieldOptions Options
            {
                get
                {
                    return LengthFieldOptions.None;
                }
            }
            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((OrganizationSpecificLinkEventBase)parent).GetUnparsedBytes();
            }
        }
    }
    
    internal class OrganizationSpecificLinkEventBase_LengthFieldDescriptor: FieldDescriptor<System.Byte, OrganizationSpecificLinkEventBase>
    {
        public OrganizationSpecificLinkEventBase_LengthFieldDescriptor()
        :
            base("Length", "Length", "")
        {
        }
        /// <summary>
        /// Length is derived from the content, so this descriptor refuses writes.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        public override byte GetValue(OrganizationSpecificLinkEventBase parent)
        {
            return parent.Length;
        }
    }
    internal class OrganizationSpecificLinkEventBase_OuiFieldDescriptor: FieldDescriptor<WellKnownOui, OrganizationSpecificLinkEventBase>
    {
        public OrganizationSpecificLinkEventBase_OuiFieldDescriptor()
        :
            base("Oui", "OUI", "")
        {
        }
        public override WellKnownOui GetValue(OrganizationSpecificLinkEventBase parent)
        {
            return parent.Oui;
        }
        public override void SetValue(OrganizationSpecificLinkEventBase parent, WellKnownOui value)
        {
            parent.Oui = value;
        }
    }
}
