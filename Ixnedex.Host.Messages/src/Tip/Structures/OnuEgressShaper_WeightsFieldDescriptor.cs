using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Structures

    #region OnuEgressShaper

    /// <summary>
    /// Weights field descriptor
    /// </summary>
    internal class OnuEgressShaper_WeightsFieldDescriptor : FieldDescriptor<BoundedList<byte>, OnuEgressShaper>
    {

        /// <summary>
        /// Construct field descriptor
        /// </summary>
        public OnuEgressShaper_WeightsFieldDescriptor() : base("Weights", "Weights", "Scheduling weights")
        {

        }

        #region Implementation of IValueFieldDescriptor<BoundedList<byte>>

        /// <summary>
        /// Get list information
        /// </summary>
        /// <returns>List information</returns>
        public override IListFieldInfo GetListInfo()
        {
            // The list is capped at 5 entries, and its element count is described by the separate
            // weights count field descriptor rather than by this field.
            return new ListFieldInfo<byte>(null, 5, new OnuEgressShaper_WeightsCountFieldDescriptor(), null);
        }

        #endregion

        #region Implementation of IMessageFieldDescriptor<OnuEgressShaper,BoundedList<byte>>

        /// <summary>
        /// Gets the Weights
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Weights</returns>
        public override BoundedList<byte> GetValue(OnuEgressShaper parent)
        {
            // Returns the parent's list itself, not a copy, so edits through this value change the
            // parent.
            return parent.Weights;
        }

        /// <summary>
        /// Sets the Weights
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Weights</param>
        public override void SetValue(OnuEgressShaper parent, BoundedList<byte> value)
        {
            // Replaces the whole list; the setter on the parent decides what happens with a null
            // value.
            parent.Weights = value;
        }

        #endregion //IMessageFieldDescriptor<OnuEgressShaper,BoundedList<byte>>

    }

    #endregion

    #endregion
}
