using System;
using Utilities;
using AutoPacker;

namespace VelvaLin
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TkTaggedLabelClassifierAttribute : ObjectClassifierAttribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="classifier">The classifier value</param>
        public TkTaggedLabelClassifierAttribute(object classifier) : 
                base(classifier)
        {
        }

        /// <summary>
        /// Constructor - uses the Type.Name as the classifier
        /// </summary>
        public TkTaggedLabelClassifierAttribute() : 
                base()
        {
        }
    }
}
