namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using MessageFramework;
    using Utilities;

    /// <summary>
    /// The OnuIgmpGroup Structure descriptor class.
    /// </summary>
    internal sealed class OnuIgmpGroupDescriptor: StructureDescriptor<OnuIgmpGroup>
    {
        /// <summary>
        /// Gets the short name of the structure type.
        /// </summary>
        public override string ShortName { get { return "OnuIgmpGroup"; } }

        /// <summary>
        /// Gets the friendly long name of the structure type.
        /// </summary>
        public override string LongName { get { return "ONU IGMP Group"; } }

        /// <summary>
        /// Gets a brief description of the structure type.
        /// </summary>
        public override string Description { get { return "Single ONU IGMP group info"; } }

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
            // The order of these field descriptors matches the wire layout: IP, then Ports, then
            // Vid.
            return new IFieldDescriptor[]
            {
                new IpFieldDescriptor(),
                new PortsFieldDescriptor(),
                new VidFieldDescriptor(),
            };
        }

        /// <summary>
        /// The IP field descriptor class
        /// </summary>
        private class IpFieldDescriptor: FieldDescriptor<IpAddress>
        {
            /// <summary>
            /// Gets the short name of the field.
            /// </summary>
            public override string ShortName { get { return "Ip"; } }

            /// <summary>
            /// Gets the friendly long name of the field.
            /// </summary>
            public override string LongName { get { return "IP"; } }

            /// <summary>
            /// Gets a brief description of the field.
            /// </summary>
            public override string Description { get { return "IP address of the group"; } }

            /// <summary>
            /// Retrieves the value of the field from its containing data structure.
            /// </summary>
            /// <param name="parent">The containing structure instance.</param>
            /// <returns>The field's value.</returns>
            public override IpAddress GetValue(object parent)
            {
                // A null parent throws ArgumentNullException, which is distinct from the
                // ArgumentException thrown for a parent of the wrong type.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Any instance assignable to OnuIgmpGroup is accepted. Any other type falls
                // through to the ArgumentException below.
                if (parent != null && typeof(OnuIgmpGroup).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuIgmpGroup)parent).Ip;
                }

                // The parent is neither null nor an OnuIgmpGroup, so the field cannot be read from
                // it.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of the field in its containing data structure.
            /// </summary>
            /// <param name="parent">The containing structure instance.</param>
            /// <param name="value">The value to set the field to.</param>
            public override void SetValue(object parent, IpAddress value)
            {
                // A null parent is rejected before any type check.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The value is assigned through the Ip property, so a null value throws
                // ArgumentNullException there.
                if (parent != null && typeof(OnuIgmpGroup).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuIgmpGroup)parent).Ip = value;
                    // Returning here skips the wrong-type exception below.
                    return;
                }

                // The parent is not an OnuIgmpGroup, so the field cannot be written.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The Ports field descriptor class
        /// </summary>
        private class PortsFieldDescriptor: FieldDescriptor<OnuIgmpPortBitmap>
        {
            /// <summary>
            /// Gets the short name of the field.
            /// </summary>
            public override string ShortName { get { return "Ports"; } }

            /// <summary>
            /// Gets the friendly long name of the field.
            /// </summary>
            public override string LongName { get { return "Ports"; } }

            /// <summary>
            /// Gets a brief description of the field.
            /// </summary>
            public override string Description { get { return "Ports to which the group applies"; } }

            /// <summary>
            /// Retrieves the value of the field from its containing data structure.
            /// </summary>
            /// <param name="parent">The containing structure instance.</param>
            /// <returns>The field's value.</returns>
            public override OnuIgmpPortBitmap GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before the type check.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The port bitmap is read only from an OnuIgmpGroup or a subtype of it.
                if (parent != null && typeof(OnuIgmpGroup).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuIgmpGroup)parent).Ports;
                }

                // The parent is neither null nor the expected type.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of the field in its containing data structure.
            /// </summary>
            /// <param name="parent">The containing structure instance.</param>
            /// <param name="value">The value to set the field to.</param>
            public override void SetValue(object parent, OnuIgmpPortBitmap value)
            {
                // A null parent is rejected first.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The value is stored without validation, so any bit combination is accepted.
                if (parent != null && typeof(OnuIgmpGroup).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuIgmpGroup)parent).Ports = value;
                    return;
                }

                // The parent is not an OnuIgmpGroup.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The Vid field descriptor class
        /// </summary>
        private class VidFieldDescriptor: FieldDescriptor<ushort>
        {
            /// <summary>
            /// Gets the short name of the field.
            /// </summary>
            public override string ShortName { get { return "Vid"; } }

            /// <summary>
            /// Gets the friendly long name of the field.
            /// </summary>
            public override string LongName { get { return "Vid"; } }

            /// <summary>
            /// Gets a brief description of the field.
            /// </summary>
            public override string Description { get { return "VID associated with the group"; } }

            /// <summary>
            /// Retrieves the value of the field from its containing data structure.
            /// </summary>
            /// <param name="parent">The containing structure instance.</param>
            /// <returns>The field's value.</returns>
            public override ushort GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before the type check.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The VID is read only from an OnuIgmpGroup.
                if (parent != null && typeof(OnuIgmpGroup).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuIgmpGroup)parent).Vid;
                }

                // The parent is neither null nor the expected type.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of the field in its containing data structure.
            /// </summary>
            /// <param name="parent">The containing structure instance.</param>
            /// <param name="value">The value to set the field to.</param>
            public override void SetValue(object parent, ushort value)
            {
                // A null parent is rejected first.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Any ushort value is stored; no VLAN ID range is enforced here.
                if (parent != null && typeof(OnuIgmpGroup).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuIgmpGroup)parent).Vid = value;
                    return;
                }

                // The parent is not an OnuIgmpGroup.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
