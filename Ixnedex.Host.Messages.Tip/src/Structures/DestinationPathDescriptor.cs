/*
 * Gives the message framework a description of DestinationPath: its names, category and seven
 * field accessors. The fields are a path ID, then a table size, a rule count and a rule list for
 * the downstream side, then the same three for upstream. The two count fields can be read but not
 * set, while the other five read and write through the matching DestinationPath properties. The
 * two list fields also report list information built around a constant of 64 and a new instance of
 * their own descriptor.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Descriptor

    /// <summary>
    /// Registered under Categories.Domain. LengthFieldInfo returns null, so no length field is
    /// described for the structure as a whole.
    /// </summary>
    internal sealed class DestinationPathDescriptor
        : StructureDescriptor<DestinationPath>
    {
        #region Overrides

        public override String ShortName
        {
            get { return "DestinationPath"; }
        }

        public override String LongName
        {
            get { return "Destination Path"; }
        }

        public override String Description
        {
            get { return "A destination path plus the rules that go with it"; }
        }

        public override ICategory Category
        {
            get { return Categories.Domain; }
        }

        

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds a new array on each call. Downstream fields come before upstream ones, and in
        /// each group the table size comes first, then the count, then the rules themselves.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                       {
                           new PathIdFieldDescriptor(), 
                           new DownTableSizeFieldDescriptor(), 
                           new DownRulesCountFieldDescriptor(),
                           new DownRulesFieldDescriptor(), 
                           new UpTableSizeFieldDescriptor(),
                           new UpRulesCountFieldDescriptor(),
                           new UpRulesFieldDescriptor()
                       };
        }

        #endregion

        #region Field Descriptors

        /// <summary>
        /// Accessor for PathId, a UInt16. Every accessor here throws ArgumentNullException for a
        /// null parent. It throws ArgumentException when DestinationPath is not assignable from the
        /// parent's runtime type.
        /// </summary>
        private class PathIdFieldDescriptor
            : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "PathId"; }
            }

            public override String LongName
            {
                get { return "Path ID"; }
            }

            public override String Description
            {
                get { return "The path ID"; }
            }

            /// <summary>
            /// The null check comes first, so the GetType call below only ever runs on a non-null
            /// parent.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationPath)parent).PathId;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationPath)parent).PathId = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Downstream table size as a Byte, 0 to 255. It is read and set on its own, and nothing
        /// here ties it to the count or the number of rules.
        /// </summary>
        private class DownTableSizeFieldDescriptor
            : FieldDescriptor<Byte>
        {
            public override String ShortName
            {
                get { return "DownTableSize"; }
            }

            public override String LongName
            {
                get { return "Down Table Size"; }
            }

            public override String Description
            {
                get { return "Downstream table size"; }
            }

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationPath)parent).DownTableSize;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationPath)parent).DownTableSize = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The downstream rule count is read from the parent's DownRulesCount property and cannot
        /// be written through this descriptor.
        /// </summary>
        private class DownRulesCountFieldDescriptor
            : FieldDescriptor<Byte>
        {
            public override String ShortName
            {
                get { return "DownRulesCount"; }
            }

            public override String LongName
            {
                get { return "Down Rules Count"; }
            }

            public override String Description
            {
                get { return "Number of elements in Down Rules"; }
            }

            /// <summary>
            /// Returning false marks the field read-only, and this class defines no SetValue
            /// override. The count shown is whatever DownRulesCount reports.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            /// <summary>
            /// Returns a Byte, so the count it reports lies in 0 to 255.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationPath)parent).DownRulesCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the downstream rule list, typed BoundedList&lt;OltRuleEntry&gt;, with list
        /// details supplied by GetListInfo.
        /// </summary>
        private class DownRulesFieldDescriptor
            : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override String ShortName
            {
                get { return "DownRules"; }
            }

            public override String LongName
            {
                get { return "Down Rules"; }
            }

            public override String Description
            {
                get { return "Downstream classification rules"; }
            }

            /// <summary>
            /// Each call makes a new ListFieldInfo and a new DownRulesFieldDescriptor. Nothing is
            /// cached, so two calls never return the same object.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltRuleEntry>(null, 64, new DownRulesFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns whatever the parent's DownRules property returns; the list itself is not
            /// inspected here.
            /// </summary>
            public override BoundedList<OltRuleEntry> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationPath)parent).DownRules;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the parent's DownRules setter, so any checks that setter makes apply
            /// to the value. This method checks only the parent, not the value, including null.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltRuleEntry> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationPath)parent).DownRules = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Upstream table size, handled like DownTableSize: a Byte that is read and written
        /// directly.
        /// </summary>
        private class UpTableSizeFieldDescriptor
            : FieldDescriptor<Byte>
        {
            public override String ShortName
            {
                get { return "UpTableSize"; }
            }

            public override String LongName
            {
                get { return "Up Table Size"; }
            }

            public override String Description
            {
                get { return "Upstream table size"; }
            }

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationPath)parent).UpTableSize;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationPath)parent).UpTableSize = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only like DownRulesCount: CanSetValue is false and only GetValue is defined,
        /// reading the parent's UpRulesCount.
        /// </summary>
        private class UpRulesCountFieldDescriptor
            : FieldDescriptor<Byte>
        {
            public override String ShortName
            {
                get { return "UpRulesCount"; }
            }

            public override String LongName
            {
                get { return "Up Rules Count"; }
            }

            public override String Description
            {
                get { return "Number of elements in Up Rules"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationPath)parent).UpRulesCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Upstream rule list, mirroring DownRules. Its GetListInfo builds a new ListFieldInfo
        /// around a fresh UpRulesFieldDescriptor on each call.
        /// </summary>
        private class UpRulesFieldDescriptor
            : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override String ShortName
            {
                get { return "UpRules"; }
            }

            public override String LongName
            {
                get { return "Up Rules"; }
            }

            public override String Description
            {
                get { return "Upstream classification rules"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltRuleEntry>(null, 64, new UpRulesFieldDescriptor(), null);
            }

            public override BoundedList<OltRuleEntry> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationPath)parent).UpRules;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// As with DownRules, the value goes straight to the parent's UpRules setter with no
            /// check here beyond the parent's type.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltRuleEntry> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationPath).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationPath)parent).UpRules = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }

    #endregion
}
