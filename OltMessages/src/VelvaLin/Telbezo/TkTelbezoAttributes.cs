using System;
using AutoPacker;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Marks the different VLAN modes so that the appropriate data fields are packed/unpacked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TkTelbezoOnuPortVlanClassifierAttribute : ObjectClassifierAttribute
    {
        /// <summary>
        /// Specifies the classifier explicitly.
        /// </summary>
        /// <param name="classifier">The classifier.</param>
        public TkTelbezoOnuPortVlanClassifierAttribute(object classifier)
            : base(classifier)
        { }
        /// <summary>
        /// Use the default classifier (to catch unknown types).
        /// </summary>
        public TkTelbezoOnuPortVlanClassifierAttribute()
            : base()
        { }
    }
    /// <summary>
    /// Marks the different multicast group labels so that the appropriate data fields are packed/unpacked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TkTelbezoMulticastLabelClassifierAttribute : ObjectClassifierAttribute
    {
        /// <summary>
        /// Specifies the classifier explicitly.
        /// </summary>
        /// <param name="classifier">The classifier.</param>
        public TkTelbezoMulticastLabelClassifierAttribute(object classifier)
            : base(classifier)
        { }
        /// <summary>
        /// Use the default classifier (to catch unknown types).
        /// </summary>
        public TkTelbezoMulticastLabelClassifierAttribute()
            : base()
        { }
    }
    /// <summary>
    /// Marks the different multicast group list types so that the appropriate data fields are packed/unpacked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TkTelbezoMulticastGroupListClassifierAttribute : ObjectClassifierAttribute
    {
        /// <summary>
        /// Specifies the classifier explicitly.
        /// </summary>
        /// <param name="classifier">The classifier.</param>
        public TkTelbezoMulticastGroupListClassifierAttribute(object classifier)
            : base(classifier)
        { }
        /// <summary>
        /// Use the default classifier (to catch unknown types).
        /// </summary>
        public TkTelbezoMulticastGroupListClassifierAttribute()
            : base()
        { }
    }
}
