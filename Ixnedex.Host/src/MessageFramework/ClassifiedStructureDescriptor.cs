using System.Collections.Generic;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes an object that can be used by this API that is
    /// a structure with a fixed part and one or more conditional
    /// parts.  (C++ "unions" with transaction specific fields.)
    /// </summary>
    /// <typeparam name="TStruct">Main structure type.</typeparam>
    /// <typeparam name="TClassifier">Classifier type.</typeparam>
    public abstract class ClassifiedStructureDescriptor<TStruct, TClassifier> : CustomTypeDescriptor<TStruct>, IClassifiedStructureDescriptor where TClassifier : struct
    {
        #region Constructors

        /// <summary>
        /// The classifier field's value picks which sub-structure applies; the length field info
        /// may be null when the structure has no length field.
        /// </summary>
        public ClassifiedStructureDescriptor(string shortName, string longName, string description,
            ICategory category, ILengthFieldInfo lengthFieldInfo, FieldDescriptor<TClassifier> classifierField)
            : base(shortName, longName, description, category)
        {
            // Both values are fixed at construction; nothing in this class changes them
            // afterwards.
            this.LengthFieldInfo = lengthFieldInfo;
            this.ClassifierField = classifierField;
        }

        /// <summary>
        /// A classified structure without a length field.
        /// </summary>
        public ClassifiedStructureDescriptor(string shortName, string longName, string description,
            ICategory category, FieldDescriptor<TClassifier> classifierField)
            : this(shortName, longName, description, category, null, classifierField)
        {
        }

        #endregion Constructors

        #region Public Members

        /// <summary>
        /// Gets information about the length bytearray field in this structure, if any.
        /// </summary>
        public ILengthFieldInfo LengthFieldInfo { get; private set; }

        /// <summary>
        /// Gets the classifier field.
        /// </summary>
        public FieldDescriptor<TClassifier> ClassifierField { get; private set; }

        /// <summary>
        /// Gets all of the common fields of this structure.
        /// </summary>
        /// <returns>An array of field descriptors.</returns>
        public abstract IEnumerable<IFieldDescriptor> GetCommonFields();

        /// <summary>
        /// Gets all of the type classifications that exist for this structure.
        /// </summary>
        public abstract IEnumerable<SubStructureDescriptor<TClassifier>> GetSubStructures();

        #endregion Public Members

        #region Private Members

        /// <summary>
        /// Gets the classifier field.
        /// </summary>
        IFieldDescriptor IClassifiedStructureDescriptor.ClassifierField { get { return ClassifierField; } }

        /// <summary>
        /// Gets all of the type classifications that exist for this structure.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> IClassifiedStructureDescriptor.GetSubStructures()
        {
            // Re-yields each typed sub-structure through the non-generic interface, since an
            // IEnumerable of the generic type is not covariant to ISubStructureDescriptor here.
            foreach (var substruct in GetSubStructures())
                yield return substruct;
        }

        #endregion Private Members
    }
}
