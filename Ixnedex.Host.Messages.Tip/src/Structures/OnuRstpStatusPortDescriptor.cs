using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// OnuRstpStatusPortDescriptor.
    /// RSTP status (per port)
    /// </summary>
    internal sealed class OnuRstpStatusPortDescriptor : StructureDescriptor<OnuRstpStatusPort>
    {

        #region Properties

        /// <summary>
        /// Short name.
        /// </summary>
        public override string ShortName { get { return "OnuRstpStatusPort"; } }

        /// <summary>
        /// Long name.
        /// </summary>
        public override string LongName { get { return "ONU Rstp Status Port"; } }

        /// <summary>
        /// Description.
        /// </summary>
        public override string Description { get { return @"RSTP status (per port)"; } }

        /// <summary>
        /// Category.
        /// </summary>
        public override ICategory Category { get { return Categories.Rstp; } }

        /// <summary>
        /// LengthFieldInfo.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        #endregion
                                    
        #region Methods

        /// <summary>
        /// Returns collection of IFieldDescriptor objects associated with this descriptor.
        /// </summary>
        /// <returns>Collection of IFieldDescriptor objects</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are yielded in wire order, so any display built from this list matches the
            // packed layout.
            yield return new StateFieldDescriptor();
            yield return new RootIdFieldDescriptor();
            yield return new CostFieldDescriptor();
            yield return new BridgeIdFieldDescriptor();
            yield return new PortFieldDescriptor();
            yield return new ForwardTransitionsFieldDescriptor();
        }

        #endregion

        #region Fields

        /// <summary>
        /// FieldDescriptor for the State field..
        /// </summary>
        private sealed class StateFieldDescriptor : FieldDescriptor<OnuRstpPortState>
        {

            #region Properties

            /// <summary>
            /// Short name.
            /// </summary>
            public override string ShortName { get { return "State"; } }

            /// <summary>
            /// Long name.
            /// </summary>
            public override string LongName { get { return "State"; } }

            /// <summary>
            /// Description.
            /// </summary>
            public override string Description { get { return @"Port current state"; } }

            #endregion

            #region Methods

            /// <summary>
            /// Retrieves this field from the passed structure.
            /// </summary>
            /// <param name="parent">Structure to retrieve field value from.</param>
            /// <returns>Field value retrieved from the passed structure.</returns>
            public override OnuRstpPortState GetValue(object parent)
            {
                // A null parent is reported separately so callers can tell a missing structure
                // apart from one of the wrong type.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // IsAssignableFrom accepts only OnuRstpStatusPort, since the class is sealed; the
                // null test here is redundant after the check above.
                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuRstpStatusPort)parent).State;
                }

                // Reached only when parent is not null and is of some other type.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets this field in the passed structure.
            /// </summary>
            /// <param name="parent">Structure to set field value in.</param>
            /// <param name="value">The field value to set.</param>
            public override void SetValue(object parent, OnuRstpPortState value)
            {
                // SetValue follows the same rules as GetValue: null throws ArgumentNullException
                // and a wrong type throws ArgumentException.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuRstpStatusPort)parent).State = value;
                    // Returning early keeps execution from falling through to the type-mismatch
                    // throw below.
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// FieldDescriptor for the RootId field..
        /// </summary>
        private sealed class RootIdFieldDescriptor : FieldDescriptor<UInt64>
        {

            #region Properties

            /// <summary>
            /// Short name.
            /// </summary>
            public override string ShortName { get { return "RootId"; } }

            /// <summary>
            /// Long name.
            /// </summary>
            public override string LongName { get { return "Root ID"; } }

            /// <summary>
            /// Description.
            /// </summary>
            public override string Description { get { return @"Designated root ID"; } }

            #endregion
                                    
            #region Methods

            /// <summary>
            /// Retrieves this field from the passed structure.
            /// </summary>
            /// <param name="parent">Structure to retrieve field value from.</param>
            /// <returns>Field value retrieved from the passed structure.</returns>
            public override UInt64 GetValue(object parent)
            {
                // Every field descriptor in this file uses the same null-then-type checks,
                // differing only in the property it reads.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    // RootId is a UInt64 and is returned whole, with no split into priority and
                    // address parts.
                    return ((OnuRstpStatusPort)parent).RootId;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets this field in the passed structure.
            /// </summary>
            /// <param name="parent">Structure to set field value in.</param>
            /// <param name="value">The field value to set.</param>
            public override void SetValue(object parent, UInt64 value)
            {
                // The null check runs before the type test, so a null parent never gets to
                // GetType.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuRstpStatusPort)parent).RootId = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// FieldDescriptor for the Cost field..
        /// </summary>
        private sealed class CostFieldDescriptor : FieldDescriptor<UInt16>
        {

            #region Properties

            /// <summary>
            /// Short name.
            /// </summary>
            public override string ShortName { get { return "Cost"; } }

            /// <summary>
            /// Long name.
            /// </summary>
            public override string LongName { get { return "Cost"; } }

            /// <summary>
            /// Description.
            /// </summary>
            public override string Description { get { return @"Designated cost"; } }

            #endregion
                                    
            #region Methods

            /// <summary>
            /// Retrieves this field from the passed structure.
            /// </summary>
            /// <param name="parent">Structure to retrieve field value from.</param>
            /// <returns>Field value retrieved from the passed structure.</returns>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Cost is a UInt16, so the designated cost shown here is limited to 0 to 65535.
                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuRstpStatusPort)parent).Cost;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets this field in the passed structure.
            /// </summary>
            /// <param name="parent">Structure to set field value in.</param>
            /// <param name="value">The field value to set.</param>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The type must match exactly, because the cast that follows would otherwise throw
                // InvalidCastException.
                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuRstpStatusPort)parent).Cost = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// FieldDescriptor for the BridgeId field..
        /// </summary>
        private sealed class BridgeIdFieldDescriptor : FieldDescriptor<UInt64>
        {

            #region Properties

            /// <summary>
            /// Short name.
            /// </summary>
            public override string ShortName { get { return "BridgeId"; } }

            /// <summary>
            /// Long name.
            /// </summary>
            public override string LongName { get { return "Bridge ID"; } }

            /// <summary>
            /// Description.
            /// </summary>
            public override string Description { get { return @"Designated bridge ID"; } }

            #endregion
                                    
            #region Methods

            /// <summary>
            /// Retrieves this field from the passed structure.
            /// </summary>
            /// <param name="parent">Structure to retrieve field value from.</param>
            /// <returns>Field value retrieved from the passed structure.</returns>
            public override UInt64 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    // BridgeId is shown as a raw 64-bit number, just as it was unpacked.
                    return ((OnuRstpStatusPort)parent).BridgeId;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets this field in the passed structure.
            /// </summary>
            /// <param name="parent">Structure to set field value in.</param>
            /// <param name="value">The field value to set.</param>
            public override void SetValue(object parent, UInt64 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuRstpStatusPort)parent).BridgeId = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// FieldDescriptor for the Port field..
        /// </summary>
        private sealed class PortFieldDescriptor : FieldDescriptor<UInt16>
        {

            #region Properties

            /// <summary>
            /// Short name.
            /// </summary>
            public override string ShortName { get { return "Port"; } }

            /// <summary>
            /// Long name.
            /// </summary>
            public override string LongName { get { return "Port"; } }

            /// <summary>
            /// Description.
            /// </summary>
            public override string Description { get { return @"Designated port"; } }

            #endregion
                                    
            #region Methods

            /// <summary>
            /// Retrieves this field from the passed structure.
            /// </summary>
            /// <param name="parent">Structure to retrieve field value from.</param>
            /// <returns>Field value retrieved from the passed structure.</returns>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    // Port holds the designated port value exactly as it appeared on the wire.
                    return ((OnuRstpStatusPort)parent).Port;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets this field in the passed structure.
            /// </summary>
            /// <param name="parent">Structure to set field value in.</param>
            /// <param name="value">The field value to set.</param>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuRstpStatusPort)parent).Port = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// FieldDescriptor for the ForwardTransitions field..
        /// </summary>
        private sealed class ForwardTransitionsFieldDescriptor : FieldDescriptor<UInt16>
        {

            #region Properties

            /// <summary>
            /// Short name.
            /// </summary>
            public override string ShortName { get { return "ForwardTransitions"; } }

            /// <summary>
            /// Long name.
            /// </summary>
            public override string LongName { get { return "Forward Transitions"; } }

            /// <summary>
            /// Description.
            /// </summary>
            public override string Description { get { return @"Forward transitions"; } }

            #endregion
                                    
            #region Methods

            /// <summary>
            /// Retrieves this field from the passed structure.
            /// </summary>
            /// <param name="parent">Structure to retrieve field value from.</param>
            /// <returns>Field value retrieved from the passed structure.</returns>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // ForwardTransitions is a UInt16 counter; the structure keeps whatever value the
                // device sent, including wrapped values.
                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuRstpStatusPort)parent).ForwardTransitions;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets this field in the passed structure.
            /// </summary>
            /// <param name="parent">Structure to set field value in.</param>
            /// <param name="value">The field value to set.</param>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Setting the count here only changes host-side state until the structure is
                // packed again.
                if (parent != null && typeof(OnuRstpStatusPort).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuRstpStatusPort)parent).ForwardTransitions = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
        #endregion
    }
}
