using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// OnuRuleClauseDescriptor.
    /// ONU single rule clause
    /// </summary>
    internal sealed class OnuRuleClauseDescriptor : StructureDescriptor<OnuRuleClause>
    {

        #region Properties

        /// <summary>
        /// Short name.
        /// </summary>
        public override string ShortName { get { return "OnuRuleClause"; } }

        /// <summary>
        /// Long name.
        /// </summary>
        public override string LongName { get { return "ONU Rule Clause"; } }

        /// <summary>
        /// Description.
        /// </summary>
        public override string Description { get { return @"ONU single rule clause"; } }

        /// <summary>
        /// Category.
        /// </summary>
        public override ICategory Category { get { return Categories.Classification; } }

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
            // The yield order follows the wire layout of OnuRuleClause.
            yield return new FieldSelectIdxFieldDescriptor();
            yield return new LookupValueFieldDescriptor();
            yield return new OpFieldDescriptor();
        }

        #endregion

        #region Fields

        /// <summary>
        /// FieldDescriptor for the FieldSelectIdx field..
        /// </summary>
        private sealed class FieldSelectIdxFieldDescriptor : FieldDescriptor<byte>
        {

            #region Properties

            /// <summary>
            /// Short name.
            /// </summary>
            public override string ShortName { get { return "FieldSelectIdx"; } }

            /// <summary>
            /// Long name.
            /// </summary>
            public override string LongName { get { return "Field Select Idx"; } }

            /// <summary>
            /// Description.
            /// </summary>
            public override string Description { get { return @"ONU field selector for this clause"; } }

            #endregion
                                    
            #region Methods

            /// <summary>
            /// Retrieves this field from the passed structure.
            /// </summary>
            /// <param name="parent">Structure to retrieve field value from.</param>
            /// <returns>Field value retrieved from the passed structure.</returns>
            public override byte GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before the type test is reached.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The class is sealed, so this test passes only for an OnuRuleClause instance
                // itself.
                if (parent != null && typeof(OnuRuleClause).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuRuleClause)parent).FieldSelectIdx;
                }

                // Any other non-null type falls through to here.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets this field in the passed structure.
            /// </summary>
            /// <param name="parent">Structure to set field value in.</param>
            /// <param name="value">The field value to set.</param>
            public override void SetValue(object parent, byte value)
            {
                // The setter checks null and then type, the same way the getter does.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // FieldSelectIdx is stored without checking its range; any byte value is accepted.
                if (parent != null && typeof(OnuRuleClause).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuRuleClause)parent).FieldSelectIdx = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// FieldDescriptor for the LookupValue field..
        /// </summary>
        private sealed class LookupValueFieldDescriptor : FieldDescriptor<UInt64>
        {

            #region Properties

            /// <summary>
            /// Short name.
            /// </summary>
            public override string ShortName { get { return "LookupValue"; } }

            /// <summary>
            /// Long name.
            /// </summary>
            public override string LongName { get { return "Lookup Value"; } }

            /// <summary>
            /// Description.
            /// </summary>
            public override string Description { get { return @"Lookup value to check against"; } }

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

                // LookupValue is returned as the full 64-bit value, however many of its bits the
                // selected field actually uses.
                if (parent != null && typeof(OnuRuleClause).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuRuleClause)parent).LookupValue;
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

                // The value is stored as given, with no masking to the width of the selected
                // field.
                if (parent != null && typeof(OnuRuleClause).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuRuleClause)parent).LookupValue = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// FieldDescriptor for the Op field..
        /// </summary>
        private sealed class OpFieldDescriptor : FieldDescriptor<OltRuleOp>
        {

            #region Properties

            /// <summary>
            /// Short name.
            /// </summary>
            public override string ShortName { get { return "Op"; } }

            /// <summary>
            /// Long name.
            /// </summary>
            public override string LongName { get { return "Op"; } }

            /// <summary>
            /// Description.
            /// </summary>
            public override string Description { get { return @"Operator to use"; } }

            #endregion

            #region Methods

            /// <summary>
            /// Retrieves this field from the passed structure.
            /// </summary>
            /// <param name="parent">Structure to retrieve field value from.</param>
            /// <returns>Field value retrieved from the passed structure.</returns>
            public override OltRuleOp GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Op is returned as the enum, which may hold an unnamed value that came from
                // unpacking.
                if (parent != null && typeof(OnuRuleClause).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuRuleClause)parent).Op;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets this field in the passed structure.
            /// </summary>
            /// <param name="parent">Structure to set field value in.</param>
            /// <param name="value">The field value to set.</param>
            public override void SetValue(object parent, OltRuleOp value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Any OltRuleOp value is accepted here; it must still fit in the single byte that
                // Pack writes.
                if (parent != null && typeof(OnuRuleClause).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuRuleClause)parent).Op = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
        #endregion
    }
}
