using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a sub-structure of a classified structure.  Contains
    /// all information needed by the API.
    /// </summary>
    /// <typeparam name="TClassifier">The type of the classifier.</typeparam>
    public class SubStructureDescriptor<TClassifier> : ISubStructureDescriptor where TClassifier : struct
    {
        #region Constructors

        /// <summary>
        /// Initializes a new type that is the default type to use if we don't
        /// have enough information to be able to render or structure this type.
        /// </summary>
        /// <param name="target">The type of structure to use.</param>
        public SubStructureDescriptor(Type target)
        {
            // The default entry covers structures without an explicit classifier; its classifier
            // value is only the type's default and must not be matched against.
            this.IsDefault = true;
            this.ClassifierValue = default(TClassifier);
            this.TargetType = target;
        }

        /// <summary>
        /// Initializes a new type with a value that is used to classify this
        /// structure.
        /// </summary>
        /// <param name="target">The type of structure to use.</param>
        /// <param name="classifierValue">The value that identifies this structure.</param>
        public SubStructureDescriptor(Type target, TClassifier classifierValue)
        {
            // A real classifier value; nothing prevents two descriptors sharing the same value.
            this.IsDefault = false;
            this.ClassifierValue = classifierValue;
            this.TargetType = target;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets whether this structure is the "default" classifier instance.
        /// If so, any structure that isn't explicitly decorated with a classifier value
        /// is treated as this default value.
        /// </summary>
        public bool IsDefault { get; private set; }

        /// <summary>
        /// Gets the value chosen to identify this structure.
        /// </summary>
        public TClassifier ClassifierValue { get; private set; }

        /// <summary>
        /// Gets the type of structure that corresponds to this classifier value.
        /// </summary>
        public Type TargetType { get; private set; }

        #endregion Public Properties

        #region Public Interface 

        /// <summary>
        /// Boxes the classifier for the non-generic interface; compare it with Equals.
        /// </summary>
        object ISubStructureDescriptor.ClassifierValue { get { return ClassifierValue; } }

        #endregion Public Interface
    }
}
