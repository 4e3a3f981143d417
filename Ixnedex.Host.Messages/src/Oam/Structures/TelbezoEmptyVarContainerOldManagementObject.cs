/*
 * Variable container whose branch is fixed to OldManagementObject and which carries one
 * old-management-object value. The constructor writes the branch through base.Branch, because this
 * class's Branch setter rejects other values and stores nothing. Pack writes the base part and
 * then the object, while UnpackClassifiedFields reads only the object. Object is never null after
 * construction: it starts as TelbezoOldManagementObjectUnknown, and its setter refuses null.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class TelbezoEmptyVarContainerOldManagementObject : TelbezoEmptyVarContainerBase, IEquatable<TelbezoEmptyVarContainerOldManagementObject>
    {
        #region Fields

        private TelbezoOldManagementObjectBase @object;

        #endregion

        #region Constructors

        public TelbezoEmptyVarContainerOldManagementObject()
        {
            @object = new TelbezoOldManagementObjectUnknown();
            base.Branch = TelbezoBranch.OldManagementObject;
        }

        public TelbezoEmptyVarContainerOldManagementObject(TelbezoOldManagementObjectBase @object)
            : this()
        {
            Object = @object;
        }

        #endregion

        #region Properties

        public TelbezoOldManagementObjectBase Object
        {
            get
            {
                return @object;
            }
            set
            {
                // Assigning the instance already held returns early, so no change event is raised.
                if (ReferenceEquals(value, Object))
                {
                    return;
                }

                if (ReferenceEquals(value, null))
                {
                    throw new ArgumentNullException();
                }

                @object = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Object"));
            }
        }

        public override TelbezoBranch Branch
        {
            get 
            {
                return base.Branch;
            }
            set
            {
                // Any other branch throws; a matching value is accepted but not stored, since the
                // base value already holds it.
                if (value != TelbezoBranch.OldManagementObject)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OldManagementObject");
                }
            }
        }

        #endregion

        #region Methods

        public bool Equals(TelbezoEmptyVarContainerOldManagementObject other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Matches only when the base parts are equal and the two objects compare equal by
            // their own Equals.
            return (
                    base.Equals(other) &&
                    (Object.Equals(other.Object))
                   );
        }

        public override bool Equals(TelbezoEmptyVarContainerBase other)
        {
            // IsAssignableFrom lets an instance of a derived class match as well; any other
            // container type returns false without a cast.
            return !ReferenceEquals(other, null) && 
                typeof (TelbezoEmptyVarContainerOldManagementObject).IsAssignableFrom(other.GetType()) && 
                (Equals((TelbezoEmptyVarContainerOldManagementObject) other));
        }

        public override void Pack(BinaryWriter writer)
        {
            // The base part is written first, then the object's own bytes.
            base.Pack(writer);

            Object.Pack(writer);
        }

        public TelbezoEmptyVarContainerOldManagementObject CloneSpecific()
        {
            var newTelbezoEmptyVarContainerOldManagementObject = new TelbezoEmptyVarContainerOldManagementObject();

            // The copy receives the result of the object's Clone instead of this instance's
            // reference.
            newTelbezoEmptyVarContainerOldManagementObject.Object = (TelbezoOldManagementObjectBase) Object.Clone();

            return newTelbezoEmptyVarContainerOldManagementObject;
        }

        protected override int GetSpecificByteLength()
        {
            var result = 0;

            // Counts only the object's bytes; the base part's length is not added here.
            result += ((IHasByteLength) Object).GetByteLength();

            return result;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                Object = TelbezoOldManagementObjectBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The failure is rethrown with Object in front of the inner failure path;
                // exceptions of other types are not caught and pass through.
                throw new MessageUnpackException(@"Object", ex.FailurePath);
            }
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }
}
