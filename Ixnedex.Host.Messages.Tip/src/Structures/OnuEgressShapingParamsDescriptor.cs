/*
 * Exposes OnuEgressShapingParams to the message framework as a structure descriptor. Its four
 * nested field descriptors read and write properties through an untyped parent. The fields are
 * listed in the order OnuEgressShapingParams.Pack writes them: traffic types, rate units, shaper
 * count, shapers. Every accessor throws ArgumentNullException for a null parent and
 * ArgumentException for any parent that is not an OnuEgressShapingParams. The shaper count is
 * read-only because OnuEgressShapingParams computes it from the Shapers list.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Internal and sealed. The generic argument binds it to OnuEgressShapingParams, matching the
    /// type check in every nested descriptor.
    /// </summary>
    internal sealed class OnuEgressShapingParamsDescriptor:
        StructureDescriptor<OnuEgressShapingParams>
    {
        public override string ShortName
        {
            get { return "OnuEgressShapingParams"; }
        }

        public override string LongName
        {
            get { return "ONU Egress Shaping Params"; }
        }

        public override string Description
        {
            get { return "Egress shaping information"; }
        }

        /// <summary>
        /// Shares the switch-provisioning category with the OnuEgressShaper descriptor.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.SwitchProvisioning; }
        }

        /// <summary>
        /// Returns null, so no length-field information is given for this structure.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// A new array is built on each call. Its order follows Pack, so the two must change
        /// together when a field is added or moved.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor>
            GetFields()
        {
            return new IFieldDescriptor[] {
                new TrafficTypesFieldDescriptor(),
                new RateUnitsFieldDescriptor(),
                new ShapersCountFieldDescriptor(),
                new ShapersFieldDescriptor(),
            };
        }


        /// <summary>
        /// Field typed by the OnuTrafficType enum, which a new params object sets to None.
        /// </summary>
        class TrafficTypesFieldDescriptor: FieldDescriptor<OnuTrafficType>
        {
            public override string ShortName
            {
                get { return "TrafficTypes"; }
            }

            public override string LongName
            {
                get { return "Traffic Types"; }
            }

            public override string Description
            {
                get { return "Types of traffic to control"; }
            }

            public override OnuTrafficType GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShapingParams)
                {
                    return ((OnuEgressShapingParams)parent).TrafficTypes;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            /// <summary>
            /// Stores the enum as given, with no filtering. Pack later writes it as a single byte.
            /// </summary>
            public override void SetValue(object parent, OnuTrafficType value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShapingParams)
                {
                    ((OnuEgressShapingParams)parent).TrafficTypes = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// Field for the OnuRateUnits enum, which a new params object sets to Kbps.
        /// </summary>
        class RateUnitsFieldDescriptor: FieldDescriptor<OnuRateUnits>
        {
            public override string ShortName
            {
                get { return "RateUnits"; }
            }

            public override string LongName
            {
                get { return "Rate Units"; }
            }

            public override string Description
            {
                get { return "Rate units"; }
            }

            /// <summary>
            /// Returns RateUnits after the null and type checks that every accessor in this file
            /// shares.
            /// </summary>
            public override OnuRateUnits GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShapingParams)
                {
                    return ((OnuEgressShapingParams)parent).RateUnits;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            public override void SetValue(object parent, OnuRateUnits value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShapingParams)
                {
                    ((OnuEgressShapingParams)parent).RateUnits = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// Read-only view of ShapersCount, which is the Shapers list count cast to a byte.
        /// </summary>
        class ShapersCountFieldDescriptor: FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "ShapersCount"; }
            }

            public override string LongName
            {
                get { return "Shapers Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Shapers"; }
            }

            /// <summary>
            /// Returns false, and no SetValue override is given. The count follows the list and is
            /// not stored on its own.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShapingParams)
                {
                    return ((OnuEgressShapingParams)parent).ShapersCount;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// List field for the shapers, typed as a BoundedList of OnuEgressShaper.
        /// </summary>
        class ShapersFieldDescriptor:
            FieldDescriptor<BoundedList<OnuEgressShaper>>
        {
            public override string ShortName
            {
                get { return "Shapers"; }
            }

            public override string LongName
            {
                get { return "Shapers"; }
            }

            public override string Description
            {
                get { return "Egress shapers"; }
            }

            /// <summary>
            /// Returns new list info on each call, with a fresh ShapersFieldDescriptor and null for
            /// the other three arguments.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OnuEgressShaper>(null, null,
                    new ShapersFieldDescriptor(), null);
            }

            public override BoundedList<OnuEgressShaper> GetValue(
                object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShapingParams)
                {
                    return ((OnuEgressShapingParams)parent).Shapers;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            /// <summary>
            /// Assigns through the Shapers property. That property throws ArgumentNullException for
            /// a null list and ArgumentException when the list's MinimumEntries or MaximumEntries
            /// differ from the current list's.
            /// </summary>
            public override void SetValue(object parent,
                BoundedList<OnuEgressShaper> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShapingParams)
                {
                    ((OnuEgressShapingParams)parent).Shapers = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }
    }
}
