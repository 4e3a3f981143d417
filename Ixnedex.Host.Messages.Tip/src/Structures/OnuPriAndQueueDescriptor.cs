/*
 * Describes OnuPriAndQueue to the message framework under the PortManagement category, with a
 * nested descriptor for each of its two byte fields. Each nested descriptor reads or sets its
 * property on a parent passed as Object. It throws ArgumentNullException for a null parent and
 * ArgumentException for a parent of any other type.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuPriAndQueueDescriptor : StructureDescriptor<OnuPriAndQueue>
    {
        #region Properties

        public override string ShortName { get { return "OnuPriAndQueue"; } }

        public override string LongName { get { return "ONU Pri And Queue"; } }

        public override string Description { get { return "Priority level + FIFO queue index"; } }

        public override ICategory Category { get { return Categories.PortManagement; } }

        /// <summary>
        /// Returns null, since OnuPriAndQueue has no member holding its own length.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new two-element array, Pri then Queue, in the same order Pack writes the
        /// bytes.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields =
            {
                new PriFieldDescriptor(),
                new QueueFieldDescriptor()
            };
            return fields;
        }

        #endregion

        #region Nested
        #region Classes

        /// <summary>
        /// Exposes OnuPriAndQueue.Pri as a byte field.
        /// </summary>
        private class PriFieldDescriptor : FieldDescriptor<Byte>
        {
            #region Properties

            public override string ShortName { get { return "Pri"; } }

            public override string LongName { get { return "Pri"; } }

            public override string Description { get { return "Priority value in the frame"; } }

            #endregion

            #region Methods

            /// <summary>
            /// The null check comes before the type test, so each failure maps to its own exception
            /// type.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");
                // Because OnuPriAndQueue is sealed, the is test matches only that exact type.
                if (parent is OnuPriAndQueue)
                    return ((OnuPriAndQueue)parent).Pri;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Any byte value is accepted; only the parent is validated.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");
                if (parent is OnuPriAndQueue)
                    ((OnuPriAndQueue)parent).Pri = value;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
        /// <summary>
        /// Exposes OnuPriAndQueue.Queue, following the same pattern as the priority descriptor.
        /// </summary>
        private class QueueFieldDescriptor : FieldDescriptor<Byte>
        {
            #region Properties

            public override string ShortName { get { return "Queue"; } }

            public override string LongName { get { return "Queue"; } }

            public override string Description { get { return "Destination queue number for priority"; } }

            #endregion

            #region Methods

            /// <summary>
            /// Returns the second byte of the packed pair.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");
                if (parent is OnuPriAndQueue)
                    return ((OnuPriAndQueue)parent).Queue;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Writes through the Queue property, which stores the byte without a range check.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");
                if (parent is OnuPriAndQueue)
                    ((OnuPriAndQueue)parent).Queue = value;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
        #endregion
    }
}
