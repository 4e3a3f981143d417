namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using MessageFramework;

    /// <summary>
    /// The OnuIgmpSnoopingPortCfg Structure descriptor class.
    /// </summary>
    internal sealed class OnuIgmpSnoopingPortCfgDescriptor: StructureDescriptor<OnuIgmpSnoopingPortCfg>
    {
        /// <summary>
        /// Gets the short name of the structure type.
        /// </summary>
        public override string ShortName { get { return "OnuIgmpSnoopingPortCfg"; } }

        /// <summary>
        /// Gets the friendly long name of the structure type.
        /// </summary>
        public override string LongName { get { return "ONU IGMP Snooping Port Cfg"; } }

        /// <summary>
        /// Gets a brief description of the structure type.
        /// </summary>
        public override string Description { get { return "IGMP snooping configuration (per port)"; } }

        /// <summary>
        /// Gets the category of the structure type.
        /// </summary>
        public override ICategory Category { get { return Categories.Igmp; } }

        /// <summary>
        /// Gets the length field information of the structure type. If the structure
        /// is never piped in length fields, this parameter should be set to null.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Retrieves the fields for this structure descriptor.
        /// </summary>
        /// <returns>This structure descriptor's fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order of these field descriptors matches the wire layout: group count, then
            // queue.
            return new IFieldDescriptor[]
            {
                new NumIgmpGroupsFieldDescriptor(),
                new QueueForClassificationFieldDescriptor(),
            };
        }

        /// <summary>
        /// The NumIgmpGroups field descriptor class
        /// </summary>
        private class NumIgmpGroupsFieldDescriptor: FieldDescriptor<byte>
        {
            /// <summary>
            /// Gets the short name of the field.
            /// </summary>
            public override string ShortName { get { return "NumIgmpGroups"; } }

            /// <summary>
            /// Gets the friendly long name of the field.
            /// </summary>
            public override string LongName { get { return "Num IGMP Groups"; } }

            /// <summary>
            /// Gets a brief description of the field.
            /// </summary>
            public override string Description { get { return "Maxmimum number of IGMP groups"; } }

            /// <summary>
            /// Retrieves the value of the field from its containing data structure.
            /// </summary>
            /// <param name="parent">The containing structure instance.</param>
            /// <returns>The field's value.</returns>
            public override byte GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before the type check.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The value is read only from an OnuIgmpSnoopingPortCfg or a subtype of it.
                if (parent != null && typeof(OnuIgmpSnoopingPortCfg).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuIgmpSnoopingPortCfg)parent).NumIgmpGroups;
                }

                // The parent is neither null nor the expected type.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of the field in its containing data structure.
            /// </summary>
            /// <param name="parent">The containing structure instance.</param>
            /// <param name="value">The value to set the field to.</param>
            public override void SetValue(object parent, byte value)
            {
                // A null parent is rejected first.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Any byte is stored; no limit is enforced here.
                if (parent != null && typeof(OnuIgmpSnoopingPortCfg).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuIgmpSnoopingPortCfg)parent).NumIgmpGroups = value;
                    return;
                }

                // The parent is not an OnuIgmpSnoopingPortCfg.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The QueueForClassification field descriptor class
        /// </summary>
        private class QueueForClassificationFieldDescriptor: FieldDescriptor<byte>
        {
            /// <summary>
            /// Gets the short name of the field.
            /// </summary>
            public override string ShortName { get { return "QueueForClassification"; } }

            /// <summary>
            /// Gets the friendly long name of the field.
            /// </summary>
            public override string LongName { get { return "Queue For Classification"; } }

            /// <summary>
            /// Gets a brief description of the field.
            /// </summary>
            public override string Description { get { return "Queue index for classification"; } }

            /// <summary>
            /// Retrieves the value of the field from its containing data structure.
            /// </summary>
            /// <param name="parent">The containing structure instance.</param>
            /// <returns>The field's value.</returns>
            public override byte GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before the type check.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The value is read only from an OnuIgmpSnoopingPortCfg.
                if (parent != null && typeof(OnuIgmpSnoopingPortCfg).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuIgmpSnoopingPortCfg)parent).QueueForClassification;
                }

                // The parent is neither null nor the expected type.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of the field in its containing data structure.
            /// </summary>
            /// <param name="parent">The containing structure instance.</param>
            /// <param name="value">The value to set the field to.</param>
            public override void SetValue(object parent, byte value)
            {
                // A null parent is rejected first.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The queue index is stored as given, without a range check.
                if (parent != null && typeof(OnuIgmpSnoopingPortCfg).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuIgmpSnoopingPortCfg)parent).QueueForClassification = value;
                    return;
                }

                // The parent is not an OnuIgmpSnoopingPortCfg.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
