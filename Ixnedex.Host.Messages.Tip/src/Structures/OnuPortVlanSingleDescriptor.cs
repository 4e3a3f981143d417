/*
 * Describes OnuPortVlanSingle to the message framework: its names, description and
 * SwitchProvisioning category, plus one nested field descriptor per property. Each field
 * descriptor reads or writes its property on a parent passed as Object. It first rejects a null
 * parent with ArgumentNullException and any other type with ArgumentException. GetFields lists the
 * fields in the same order that OnuPortVlanSingle.Pack writes them.
 */
using System;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuPortVlanSingleDescriptor : StructureDescriptor<OnuPortVlanSingle>
    {
        #region Properties

        public override string ShortName { get { return "OnuPortVlanSingle"; } }

        public override string LongName { get { return "ONU Port Vlan Single"; } }

        public override string Description { get { return "Single port VLAN information"; } }

        public override ICategory Category { get { return Categories.SwitchProvisioning; } }

        /// <summary>
        /// No length field is described, since OnuPortVlanSingle has no member that holds its own
        /// length.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new array of five descriptors on each call: IngressVlan, TranslatedVlan,
        /// IngressMod, EgressMod and Reserved. This matches the field order of Pack and Unpack.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields =
            {
                new IngressVlanFieldDescriptor(),
                new TranslatedVlanFieldDescriptor(),
                new IngressModFieldDescriptor(),
                new EgressModFieldDescriptor(),
                new ReservedFieldDescriptor()
            };
            return fields;
        }

        #endregion

        #region Nested
        #region Classes

        /// <summary>
        /// Exposes OnuPortVlanSingle.IngressVlan as a VlanTag-typed field.
        /// </summary>
        private class IngressVlanFieldDescriptor : FieldDescriptor<Utilities.VlanTag>
        {
            #region Properties

            public override string ShortName { get { return "IngressVlan"; } }

            public override string LongName { get { return "Ingress Vlan"; } }

            public override string Description { get { return "Ingress VLAN tag"; } }

            #endregion

            #region Methods

            /// <summary>
            /// Checks for null before the type test, so a missing parent reports
            /// ArgumentNullException naming the parameter, while a parent of another type reports
            /// ArgumentException.
            /// </summary>
            public override Utilities.VlanTag GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // The is test followed by a cast reads the property only when the parent is an
                // OnuPortVlanSingle; no subclass can match because the class is sealed.
                if (parent is OnuPortVlanSingle)
                    return ((OnuPortVlanSingle)parent).IngressVlan;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// A null value passes these checks but is rejected by the IngressVlan setter, which
            /// throws ArgumentNullException.
            /// </summary>
            public override void SetValue(Object parent, Utilities.VlanTag value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is OnuPortVlanSingle)
                    ((OnuPortVlanSingle)parent).IngressVlan = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
        /// <summary>
        /// Exposes OnuPortVlanSingle.TranslatedVlan with the same checks as the ingress tag
        /// descriptor.
        /// </summary>
        private class TranslatedVlanFieldDescriptor : FieldDescriptor<Utilities.VlanTag>
        {
            #region Properties

            public override string ShortName { get { return "TranslatedVlan"; } }

            public override string LongName { get { return "Translated Vlan"; } }

            public override string Description { get { return "Translated VLAN tag"; } }

            #endregion

            #region Methods

            /// <summary>
            /// Applies the same two checks as the other GetValue methods: a null parent first, then
            /// the type.
            /// </summary>
            public override Utilities.VlanTag GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is OnuPortVlanSingle)
                    return ((OnuPortVlanSingle)parent).TranslatedVlan;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// As with the ingress tag, a null value reaches the TranslatedVlan setter and throws
            /// ArgumentNullException there.
            /// </summary>
            public override void SetValue(Object parent, Utilities.VlanTag value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is OnuPortVlanSingle)
                    ((OnuPortVlanSingle)parent).TranslatedVlan = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
        /// <summary>
        /// Exposes OnuPortVlanSingle.IngressMod, an OnuPortVlanMod value that Pack writes as one
        /// byte.
        /// </summary>
        private class IngressModFieldDescriptor : FieldDescriptor<OnuPortVlanMod>
        {
            #region Properties

            public override string ShortName { get { return "IngressMod"; } }

            public override string LongName { get { return "Ingress Mod"; } }

            public override string Description { get { return "Ingress tag modification"; } }
 
            #endregion

            #region Methods

            public override OnuPortVlanMod GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is OnuPortVlanSingle)
                    return ((OnuPortVlanSingle)parent).IngressMod;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Only the parent is checked: an enumeration value cannot be null, and the property
            /// setter stores any value unchanged.
            /// </summary>
            public override void SetValue(Object parent, OnuPortVlanMod value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is OnuPortVlanSingle)
                    ((OnuPortVlanSingle)parent).IngressMod = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
        /// <summary>
        /// Exposes OnuPortVlanSingle.EgressMod, following the same pattern as the ingress mode
        /// descriptor.
        /// </summary>
        private class EgressModFieldDescriptor : FieldDescriptor<OnuPortVlanMod>
        {
            #region Properties

            public override string ShortName { get { return "EgressMod"; } }

            public override string LongName { get { return "Egress Mod"; } }

            public override string Description { get { return "Egress tag modification"; } }

            #endregion

            #region Methods

            public override OnuPortVlanMod GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is OnuPortVlanSingle)
                    return ((OnuPortVlanSingle)parent).EgressMod;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Stores the value through the EgressMod property, which performs no range check.
            /// </summary>
            public override void SetValue(Object parent, OnuPortVlanMod value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is OnuPortVlanSingle)
                    ((OnuPortVlanSingle)parent).EgressMod = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
        /// <summary>
        /// Exposes the reserved byte, which stays settable here even though its description says
        /// not to use it.
        /// </summary>
        private class ReservedFieldDescriptor : FieldDescriptor<Byte>
        {
            #region Properties

            public override string ShortName { get { return "Reserved"; } }

            public override string LongName { get { return "Reserved"; } }

            public override string Description { get { return "Reserved -- do not use"; } }

            #endregion

            #region Methods

            /// <summary>
            /// Returns the byte that Pack writes last in the structure.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is OnuPortVlanSingle)
                    return ((OnuPortVlanSingle)parent).Reserved;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Any byte from 0 to 255 is accepted and stored as is.
            /// </summary>
            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is OnuPortVlanSingle)
                    ((OnuPortVlanSingle)parent).Reserved = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
        #endregion
    }
}
