namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Metadata for StatElemOnuLinkTx. It exposes only the Element field, and only by name and
    /// accessors.
    /// </summary>
    internal sealed class StatElemOnuLinkTxDescriptor : StructureDescriptor<StatElemOnuLinkTx>
    {
        /// <summary>
        /// Gets the short name.
        /// </summary>
        /// <value>
        /// The short name.
        /// </value>
        public override string ShortName
        {
            // Must match the structure's type name exactly, because tools may look it up by this
            // string.
            get { return "StatElemOnuLinkTx"; }
        }
        
        /// <summary>
        /// Gets the long name.
        /// </summary>
        /// <value>
        /// The long name.
        /// </value>
        public override string LongName
        {
            get { return "Stat Elem ONU Link Tx"; }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public override string Description
        {
            get { return "Uniquely identifies a statistic in the group 'OnuLinkTx'"; }
        }

        /// <summary>
        /// Gets the <see cref="ICategory"/> of this Structure as defined in the Message Framework.
        /// For a list of available categories, see the MessageFrameworkLibrary.XML document.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        /// <summary>
        /// Gets the length field info. If this structure has no length field,
        /// or it is undetermined at compile time where to find it,
        /// this will return null.
        /// </summary>
        /// <value>The length field info.</value>
        public override ILengthFieldInfo LengthFieldInfo
        {
            // Null because the structure has a fixed size: the base fields plus one byte. No
            // length field is ever read from the wire.
            get { return null; }
        }
        
        /// <summary>
        /// Gets all <see cref="IFieldDescriptor"/>s that describe this
        /// message or structure.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A single entry. If fields are added to the structure, they must be listed here in
            // the same order that Pack writes them.
            return new IFieldDescriptor[]
            {
                new ElementFieldDescriptor()
            };
        }

        /// <summary>
        /// Contains logic for accessing the <see cref="Element"/> field.
        /// </summary>
        private class ElementFieldDescriptor : FieldDescriptor<StatOnuLinkTx>
        {
            /// <summary>
            /// Gets the short name.
            /// </summary>
            public override string ShortName
            {
                get { return "Element"; }
            }

            /// <summary>
            /// Gets the long name.
            /// </summary>
            public override string LongName
            {
                get { return "Element"; }
            }

            /// <summary>
            /// Gets the description.
            /// </summary>
            public override string Description
            {
                get { return "Statistic element"; }
            }

            /// <summary>
            /// Gets the value of this field for a given instance of StatElemOnuLinkTx.
            /// </summary>
            public override StatOnuLinkTx GetValue(object parent)
            {
                // A null parent and a parent of another type get separate exceptions. This lets
                // callers tell a missing argument from a mismatched descriptor.
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is StatElemOnuLinkTx)
                    return ((StatElemOnuLinkTx)parent).Element;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of this field given the parent message and a value.
            /// </summary>
            public override void SetValue(object parent, StatOnuLinkTx value)
            {
                // Same checks as GetValue. The value is stored through the Element property, so
                // any setter logic still applies.
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is StatElemOnuLinkTx)
                    ((StatElemOnuLinkTx)parent).Element = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
