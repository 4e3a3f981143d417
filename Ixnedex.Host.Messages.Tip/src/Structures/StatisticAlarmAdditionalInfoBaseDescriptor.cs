/*
 * Tells the message framework how the StatisticAlarmAdditionalInfoBase record is laid out. It
 * names the two header fields, marks InfoType as the classifier and Length as the body-length
 * field, and maps each type value to its concrete subclass. The sub-structure table mirrors the
 * dispatch in StaticUnpack, with StatisticAlarmAdditionalInfoUnknown listed without a type value.
 * The nested field descriptors read and write the record through its InfoType and Length
 * properties. They reject a null or wrongly typed parent.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The generic arguments tie the descriptor to the abstract base and to
    /// StatisticAlarmAdditionalInfoType as the classifier type.
    /// </summary>
    internal sealed class StatisticAlarmAdditionalInfoBaseDescriptor
		: ClassifiedStructureDescriptor<StatisticAlarmAdditionalInfoBase, StatisticAlarmAdditionalInfoType>
    {
        #region ClassifiedStructureDescriptor

        #region IBaseDescriptor

        public override string ShortName
        {
            get { return "StatisticAlarmAdditionalInfoBase"; }
        }

        public override string LongName
        {
            get { return "Statistic Alarm Additional Info Base"; }
        }

        public override string Description
        {
            get { return "A structure containing additional information to provision statistic alarms"; }
        }

        public override ICategory Category
        {
            get { return Categories.Alarms; }
        }
        #endregion

        /// <summary>
        /// Builds a new length-info object on every read; no instance is cached.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return new StatisticAlarmAdditionalInfoBaseLengthFieldInfo(); }
        }

        /// <summary>
        /// InfoType is the field whose value is matched against the type values in
        /// GetSubStructures.
        /// </summary>
        public override FieldDescriptor<StatisticAlarmAdditionalInfoType> ClassifierField
        {
            get { return new InfoTypeFieldDescriptor(); }
        }

        /// <summary>
        /// Links the length header to the record's leftover bytes. Field names the Length
        /// descriptor, both Add and ZeroValue are 0, and GetUnparsedBytes casts the parent straight
        /// to StatisticAlarmAdditionalInfoBase, so a parent of another type throws
        /// InvalidCastException.
        /// </summary>
        private class StatisticAlarmAdditionalInfoBaseLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo

            public IFieldDescriptor Field
            {
                get { return new LengthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public int ZeroValue
            {
                get { return 0; }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((StatisticAlarmAdditionalInfoBase)parent).GetUnparsedBytes();
            }

            #endregion
        }

        #endregion

        #region StructureDescriptor

        /// <summary>
        /// Listed in packed order, type then length, matching Pack and the header reads in
        /// StaticUnpack.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
                       {
                           new InfoTypeFieldDescriptor(),
                           new LengthFieldDescriptor()
                       };
        }

        #endregion

        /// <summary>
        /// Soak, SampleInterval and Gpio each carry their type value, while Unknown is given only
        /// its Type, matching the catch-all at the end of StaticUnpack. A new subclass needs an
        /// entry here and a branch there.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<StatisticAlarmAdditionalInfoType>> GetSubStructures()
        {
            return new SubStructureDescriptor<StatisticAlarmAdditionalInfoType>[]
                       {
                           new SubStructureDescriptor<StatisticAlarmAdditionalInfoType>
                               (typeof(StatisticAlarmAdditionalInfoUnknown)),
                           new SubStructureDescriptor<StatisticAlarmAdditionalInfoType>
                               (typeof(StatisticAlarmAdditionalInfoSoak),
                                StatisticAlarmAdditionalInfoType.Soak),
                           new SubStructureDescriptor<StatisticAlarmAdditionalInfoType>
                               (typeof(StatisticAlarmAdditionalInfoSampleInterval),
                                StatisticAlarmAdditionalInfoType.SampleInterval),
                           new SubStructureDescriptor<StatisticAlarmAdditionalInfoType>
                               (typeof(StatisticAlarmAdditionalInfoGpio),
                                StatisticAlarmAdditionalInfoType.Gpio),
                       };
        }

        #region FieldDescriptors

        #region InfoTypeFieldDescriptor

        /// <summary>
        /// Goes through the virtual InfoType property, so any subclass override of it also applies
        /// to framework reads and writes.
        /// </summary>
        private class InfoTypeFieldDescriptor : FieldDescriptor<StatisticAlarmAdditionalInfoType>
        {
            #region FieldDescriptor<TFieldType>

            #region IBaseDescriptor

            public override string ShortName
            {
                get { return "InfoType"; }
            }

            public override string LongName
            {
                get { return "Info Type"; }
            }

            public override string Description
            {
                get { return "The type of information to follow"; }
            }
            #endregion

            public override StatisticAlarmAdditionalInfoType GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before the type test. Any object that
                // is not a StatisticAlarmAdditionalInfoBase or a subclass of it throws
                // ArgumentException.
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmAdditionalInfoBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((StatisticAlarmAdditionalInfoBase)parent).InfoType;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Changing the type does not change the object's subclass: a Soak instance stays a
            /// Soak with its body layout, while Pack writes the new type byte.
            /// </summary>
            public override void SetValue(object parent, StatisticAlarmAdditionalInfoType value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmAdditionalInfoBase).IsAssignableFrom(parent.GetType()))
                {
                    ((StatisticAlarmAdditionalInfoBase)parent).InfoType = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            #endregion
        }

        #endregion

        #region LengthFieldDescriptor

        /// <summary>
        /// Read-only: CanSetValue is false and only GetValue is overridden, because Length has no
        /// public setter and is filled only by unpacking.
        /// </summary>
        private class LengthFieldDescriptor : FieldDescriptor<byte>
        {
            #region FieldDescriptor<TFieldType>

            #region IBaseDescriptor

            public override string ShortName
            {
                get { return "Length"; }
            }

            public override string LongName
            {
                get { return "Length"; }
            }

            public override string Description
            {
                get { return "The length of information to follow"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            #endregion

            /// <summary>
            /// Same parent checks as InfoTypeFieldDescriptor.GetValue. A valid parent returns
            /// early, so the final throw is reached only for a wrongly typed one.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmAdditionalInfoBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((StatisticAlarmAdditionalInfoBase)parent).Length;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion

        #endregion
    }
}
