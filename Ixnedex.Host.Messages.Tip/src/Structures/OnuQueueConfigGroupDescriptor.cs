/*
 * Describes OnuQueueConfigGroup to the message framework under OnuManagement, as a read-only count
 * field followed by a list field of byte queue sizes. The count descriptor only reads, since the
 * count comes from the list. The list descriptor gets and replaces the whole list, and its list
 * information passes 17, the same maximum the structure gives its list.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuQueueConfigGroupDescriptor : StructureDescriptor<OnuQueueConfigGroup>
    {
        #region Properties

        public override string ShortName { get { return "OnuQueueConfigGroup"; } }

        public override string LongName { get { return "ONU Queue Config Group"; } }

        public override string Description { get { return "Queue sizes per link or port"; } }

        public override ICategory Category { get { return Categories.OnuManagement; } }

        /// <summary>
        /// Returns null; the count byte is listed among the fields below instead.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new array on each call with the count before the list, the order in which Pack
        /// writes them.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields =
            {
                new QueueSizesCountFieldDescriptor(),
                new QueueSizesFieldDescriptor()
            };
            return fields;
        }

        #endregion

        #region Nested
        #region Classes

        private class QueueSizesCountFieldDescriptor : FieldDescriptor<Byte>
        {
            #region Properties

            public override string ShortName { get { return "QueueSizesCount"; } }

            public override string LongName { get { return "Queue Sizes Count"; } }

            public override string Description { get { return "Number of elements in Queue Sizes"; } }

            /// <summary>
            /// Returns false because QueueSizesCount has no setter; its value follows the list's
            /// size.
            /// </summary>
            public override Boolean CanSetValue { get { return false; } }

            #endregion

            #region Methods

            /// <summary>
            /// Reads the derived count; this descriptor does not override SetValue.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");
                if (parent is OnuQueueConfigGroup)
                    return ((OnuQueueConfigGroup)parent).QueueSizesCount;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
        private class QueueSizesFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
        {
            #region Properties

            public override string ShortName{ get { return "QueueSizes"; } }

            public override string LongName{ get { return "Queue Sizes"; } }

            public override string Description { get { return "The size of each queue"; } }

            #endregion

            #region Methods

            /// <summary>
            /// Builds new list information on each call, passing null, 17, a fresh
            /// QueueSizesFieldDescriptor and null. The 17 equals the maximum that the structure's
            /// constructor sets.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Byte>(null, 17, new QueueSizesFieldDescriptor(), null);
            }
            public override BoundedList<Byte> GetValue(object parent)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");
                if (parent is OnuQueueConfigGroup)
                    return ((OnuQueueConfigGroup)parent).QueueSizes;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// The QueueSizes setter throws ArgumentNullException for null and ArgumentException
            /// when the list's minimum or maximum entries differ from the current list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Byte> value)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");
                if (parent is OnuQueueConfigGroup)
                    ((OnuQueueConfigGroup)parent).QueueSizes = value;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
        #endregion
    }
}
