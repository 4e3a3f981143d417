/*
 * Describes the IgmpOneGroupAddGet structure to the message framework. It supplies names, the Igmp
 * category and no length field, plus four field descriptors in the order multicast label, join
 * state, queue count, queues. Each field descriptor checks that the parent is non-null and is an
 * IgmpOneGroupAddGet before it reads or writes the matching property. QueuesCount is read-only and
 * is named as the count field in the list info for Queues, so the count is reported from the
 * parent instead of being written on its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class IgmpOneGroupAddGetDescriptor : StructureDescriptor<IgmpOneGroupAddGet>
    {
        public override string ShortName
        {
            get
            {
                return "IgmpOneGroupAddGet";
            }
        }

        public override string LongName
        {
            get
            {
                return "IGMP One Group Add Get";
            }
        }

        public override string Description
        {
            get
            {
                return "Single IGMP group info for add/get operations";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Igmp;
            }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                // Null means no length field is declared for this structure.
                return null;
            }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // QueuesCount is listed just before Queues, the list it counts.
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();
            fields.Add(new McastLabelFieldDescriptor());
            fields.Add(new JoinStateFieldDescriptor());
            fields.Add(new QueuesCountFieldDescriptor());
            fields.Add(new QueuesFieldDescriptor());
            return fields;
        }

        private class McastLabelFieldDescriptor : FieldDescriptor<MulticastGroupLabel>
        {
            public override string ShortName
            {
                get
                {
                    return "McastLabel";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Mcast Label";
                }
            }

            public override string Description
            {
                get
                {
                    return "Mutlicast group label";
                }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException and any other type throws
            /// ArgumentException. Every GetValue and SetValue in this descriptor follows the same
            /// pattern.
            /// </summary>
            public override MulticastGroupLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupAddGet)
                {
                    return ((IgmpOneGroupAddGet)parent).McastLabel;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// This method adds no check on the value itself. Any null or range handling is left to
            /// the IgmpOneGroupAddGet property setter.
            /// </summary>
            public override void SetValue(object parent, MulticastGroupLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupAddGet)
                {
                    ((IgmpOneGroupAddGet)parent).McastLabel = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class JoinStateFieldDescriptor : FieldDescriptor<MulticastGroupJoinState>
        {
            public override string ShortName
            {
                get
                {
                    return "JoinState";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Join State";
                }
            }

            public override string Description
            {
                get
                {
                    return "Join mode/state for the IGMP group";
                }
            }

            /// <summary>
            /// The JoinState property is returned as it is; the descriptor contributes only the
            /// parent checks.
            /// </summary>
            public override MulticastGroupJoinState GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupAddGet)
                {
                    return ((IgmpOneGroupAddGet)parent).JoinState;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The join state is passed straight to the parent's property, with no validation of
            /// the value here.
            /// </summary>
            public override void SetValue(object parent, MulticastGroupJoinState value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupAddGet)
                {
                    ((IgmpOneGroupAddGet)parent).JoinState = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class QueuesCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get
                {
                    return "QueuesCount";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Queues Count";
                }
            }

            public override string Description
            {
                get
                {
                    return "Number of elements in Queues";
                }
            }

            /// <summary>
            /// Returning false, together with the absence of a SetValue override, means this
            /// descriptor offers no way to write the count.
            /// </summary>
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// The count is read from the parent's QueuesCount property as a byte, so it cannot go
            /// above 255 whatever the list holds.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupAddGet)
                {
                    return ((IgmpOneGroupAddGet)parent).QueuesCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Describes the list of OltQueueLabel entries whose size QueuesCount reports.
        /// </summary>
        private class QueuesFieldDescriptor : FieldDescriptor<BoundedList<OltQueueLabel>>
        {
            public override string ShortName
            {
                get
                {
                    return "Queues";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Queues";
                }
            }

            public override string Description
            {
                get
                {
                    return "Path/queues that have been joined";
                }
            }

            public override IListFieldInfo GetListInfo()
            {
                // The list is capped at two queue labels. The null first argument leaves the
                // minimum unset, and QueuesCount is given as the list's count field.
                return new ListFieldInfo<OltQueueLabel>(null, 2, new QueuesCountFieldDescriptor());
            }

            /// <summary>
            /// Whatever the parent's Queues property returns is handed back without a copy being
            /// made here.
            /// </summary>
            public override BoundedList<OltQueueLabel> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupAddGet)
                {
                    return ((IgmpOneGroupAddGet)parent).Queues;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Any bounds or null checks on the new list are left to the parent's Queues setter;
            /// this method checks only the parent.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltQueueLabel> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is IgmpOneGroupAddGet)
                {
                    ((IgmpOneGroupAddGet)parent).Queues = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
