/*
 * Describes the per-VLAN IGMP structure OnuOneIgmpVlan to the message framework without packing it
 * itself. GetFields returns three nested field descriptors, for the network VID, the EPON VID and
 * the maximum group count. Each one reads or writes one property on a parent passed in as a plain
 * object. Every getter and setter first rejects a null parent with ArgumentNullException, then
 * rejects a parent that is not an OnuOneIgmpVlan with ArgumentException, so a wrong argument
 * produces an exception rather than a default value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuOneIgmpVlanDescriptor : StructureDescriptor<OnuOneIgmpVlan>
    {

        #region IDescriptor Members

        public override string ShortName
        {
            get { return "OnuOneIgmpVlan"; }
        }

        public override string LongName
        {
            get { return "ONU One IGMP Vlan"; }
        }

        public override string Description
        {
            get { return "ONU IGMP VLAN info (per VLAN)"; }
        }

        #endregion

        #region IHasAttributes Members


        public override ICategory Category
        {
            get { return Categories.Igmp; }
        }

        #endregion

        #region ICustomTypeDescriptor Members

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }
        #endregion

        #region StructureDescriptorBase Implementation

        /// <summary>
        /// Builds a new list of fresh descriptor instances on each call and returns it read-only,
        /// so callers cannot add or remove fields. The order is NetVid, EponVid, MaxGroups.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();

            fields.Add(new NetVidFieldDescriptor());
            fields.Add(new EponVidFieldDescriptor());
            fields.Add(new MaxGroupsFieldDescriptor());

            return fields.AsReadOnly();
        }

        #endregion

        #region Private Field Descriptor Classes

        /// <summary>
        /// Exposes NetVid as an unsigned 16-bit value, so any number from 0 to 65535 passes
        /// through. This descriptor adds no range check of its own.
        /// </summary>
        private sealed class NetVidFieldDescriptor : FieldDescriptor<ushort>
        {
            #region IDescriptor Members

            public override string ShortName
            {
                get { return "NetVid"; }
            }

            public override string LongName
            {
                get { return "Net Vid"; }
            }

            public override string Description
            {
                get { return "Network VID"; }
            }

            #endregion

            #region FieldDescriptorBase<ushort> Implementation

            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // IsAssignableFrom accepts a parent whose type is OnuOneIgmpVlan. Any other
                // object, for example a string, reaches the ArgumentException below.
                if (parent != null && typeof(OnuOneIgmpVlan).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuOneIgmpVlan)parent).NetVid;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes through the NetVid property, so whatever that property does on assignment
            /// still applies. The value lands on the parent passed in, and nothing is kept in this
            /// descriptor.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuOneIgmpVlan).IsAssignableFrom(parent.GetType()))
                {
                     ((OnuOneIgmpVlan)parent).NetVid = value;
                     return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// Follows the same get and set pattern as the network VID descriptor, applied to the
        /// EponVid property with the same 0 to 65535 range.
        /// </summary>
        private sealed class EponVidFieldDescriptor : FieldDescriptor<ushort>
        {
            #region IDescriptor Members

            public override string ShortName
            {
                get { return "EponVid"; }
            }

            public override string LongName
            {
                get { return "EPON Vid"; }
            }

            public override string Description
            {
                get { return "EPON VID"; }
            }

            #endregion

            #region FieldDescriptorBase<ushort> Implementation

            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // A null parent is already caught by the check above, so only a non-null object of
                // the wrong type ends at the ArgumentException.
                if (parent != null && typeof(OnuOneIgmpVlan).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuOneIgmpVlan)parent).EponVid;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuOneIgmpVlan).IsAssignableFrom(parent.GetType()))
                {
                     ((OnuOneIgmpVlan)parent).EponVid = value;
                     return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// MaxGroups is a single byte, so the largest group limit it can carry is 255. Values pass
        /// through unchanged.
        /// </summary>
        private sealed class MaxGroupsFieldDescriptor : FieldDescriptor<byte>
        {
            #region IDescriptor Members

            public override string ShortName
            {
                get { return "MaxGroups"; }
            }

            public override string LongName
            {
                get { return "Max Groups"; }
            }

            public override string Description
            {
                get { return "Maximum allowed number of groups"; }
            }

            #endregion

            #region FieldDescriptorBase<byte> Implementation

            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuOneIgmpVlan).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuOneIgmpVlan)parent).MaxGroups;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A limit of 0 is handed to the parent like any other byte value. This descriptor
            /// gives zero no special meaning.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuOneIgmpVlan).IsAssignableFrom(parent.GetType()))
                {
                     ((OnuOneIgmpVlan)parent).MaxGroups = value;
                     return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
    }

}
