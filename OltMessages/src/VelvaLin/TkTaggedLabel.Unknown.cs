using Utilities;
using AutoPacker;

namespace VelvaLin
{
    /// <summary>
    /// This is the message used when the Label ID is unknown
    /// </summary>
    [Comment("Unknown tagged label")]
    [TkTaggedLabelClassifier]
    public class TkTaggedLabelUnknown : TkTaggedLabelBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TkTaggedLabelUnknown() : 
            base()
        {
        }
    }
}
