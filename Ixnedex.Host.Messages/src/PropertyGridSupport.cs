using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Ixnedex.Host.Messages
{
    /// <summary>
    /// Shows a packable structure in a property grid as an expandable entry of its properties.
    /// </summary>
    internal class ExpandablePackableTypeConverter : ExpandableObjectConverter
    {
    }

    /// <summary>
    /// Shows a list field in a property grid as an expandable entry.
    /// </summary>
    internal class ExpandableCollectionTypeConverter : ExpandableObjectConverter
    {
    }

    /// <summary>
    /// Shows an ONU LUE field selectors utility in a property grid as an expandable entry.
    /// </summary>
    internal class OnuLueFieldSelectorsUtilConverter : ExpandableObjectConverter
    {
    }

    /// <summary>
    /// Edits a list property in the standard collection dialog; Cancel leaves the list as it was.
    /// </summary>
    internal class AbortableCollectionEditor : CollectionEditor
    {
        public AbortableCollectionEditor(Type type)
            : base(type)
        {
        }
    }

    /// <summary>
    /// Editor of an expandable property: edited through its sub-properties, so no drop-down or dialog.
    /// </summary>
    internal class AbortableExpandableTypeEditor : UITypeEditor
    {
    }
}
