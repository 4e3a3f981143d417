/*
 * Describes the TelbezoManagementObjectBase structure to the message framework: its two common
 * fields, Leaf and Length, the five concrete types picked by the Leaf value, and how its length
 * field is read. The descriptor hands a Leaf field descriptor to its base as the classifier. Its
 * nested length info points the framework at the Length field and at the object's unparsed bytes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// <para>Class descriptor for the structure TelbezoManagementObjectBase.</para>
    /// </summary>
    [StructureDescriptorExport(Name = "TELBEZO Management Object Base")]
    internal class TelbezoManagementObjectBaseDescriptor : ClassifiedStructureDescriptor<TelbezoManagementObjectBase, TelbezoLeafManagementObject>
    {
        /// <summary>
        /// The Leaf descriptor passed here is the classifier; its TelbezoLeafManagementObject value
        /// selects an entry from GetSubStructures.
        /// </summary>
        public TelbezoManagementObjectBaseDescriptor()
            : base("TelbezoManagementObjectBase", "TELBEZO Management Object Base", "", Categories.Misc, new TelbezoManagementObjectBaseLengthFieldInfo(), new TelbezoManagementObjectBase_LeafFieldDescriptor())
        {
        }

        /// <summary>
        /// Leaf comes before Length in this array, and a new array of new descriptors is built on
        /// each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] 
            { 
				new TelbezoManagementObjectBase_LeafFieldDescriptor(),
				new TelbezoManagementObjectBase_LengthFieldDescriptor()
            };
        }

        /// <summary>
        /// Each entry maps a leaf value to a concrete type. TelbezoManagementObjectUnknown is the
        /// only entry registered without a leaf value. Port, Card, Llid and PonIF each map to the
        /// class of the matching name.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TelbezoLeafManagementObject>> GetSubStructures()
        {
            return new SubStructureDescriptor<TelbezoLeafManagementObject>[] 
            {
				new SubStructureDescriptor<TelbezoLeafManagementObject>(typeof(TelbezoManagementObjectUnknown)),
				new SubStructureDescriptor<TelbezoLeafManagementObject>(typeof(TelbezoManagementObjectPort), TelbezoLeafManagementObject.Port),
				new SubStructureDescriptor<TelbezoLeafManagementObject>(typeof(TelbezoManagementObjectCard), TelbezoLeafManagementObject.Card),
				new SubStructureDescriptor<TelbezoLeafManagementObject>(typeof(TelbezoManagementObjectLlid), TelbezoLeafManagementObject.Llid),
				new SubStructureDescriptor<TelbezoLeafManagementObject>(typeof(TelbezoManagementObjectPonIF), TelbezoLeafManagementObject.PonIF)
            };
        }

        /// <summary>
        /// Every instance names the Length field, with Add returning 0 and Options returning
        /// Content, so the stored length is taken with no offset.
        /// </summary>
        private class TelbezoManagementObjectBaseLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get { return new TelbezoManagementObjectBase_LengthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.Content; }
            }

            /// <summary>
            /// The cast means a parent that is not a TelbezoManagementObjectBase throws
            /// InvalidCastException, and a null parent throws NullReferenceException.
            /// </summary>
            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TelbezoManagementObjectBase)parent).GetUnparsedBytes();
            }
        }
    }

    /// <summary>
    /// <para>Class descriptor for the field Management Object.</para>
    /// <para>This field will hold the identifying information for the Management Object.</para>
    /// </summary>
    internal class TelbezoManagementObjectBase_LeafFieldDescriptor : FieldDescriptor<TelbezoLeafManagementObject, TelbezoManagementObjectBase>
    {
        public TelbezoManagementObjectBase_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override TelbezoLeafManagementObject GetValue(TelbezoManagementObjectBase parent)
        {
            return parent.Leaf;
        }

        /// <summary>
        /// Assigns through the Leaf property, so any check in that property's setter also applies
        /// here.
        /// </summary>
        public override void SetValue(TelbezoManagementObjectBase parent, TelbezoLeafManagementObject value)
        {
            parent.Leaf = value;
        }
    }

    /// <summary>
    /// <para>Class descriptor for the field Length.</para>
    /// <para>This field Length of the Management Object structure in bytes.</para>
    /// </summary>
    internal class TelbezoManagementObjectBase_LengthFieldDescriptor : FieldDescriptor<Byte, TelbezoManagementObjectBase>
    {
        public TelbezoManagementObjectBase_LengthFieldDescriptor()
            : base("Length", "Length", "")
        {
        }

        /// <summary>
        /// Length cannot be written through this descriptor; it only reports parent.Length.
        /// </summary>
        public override Boolean CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override Byte GetValue(TelbezoManagementObjectBase parent)
        {
            return parent.Length;
        }
    }
}
