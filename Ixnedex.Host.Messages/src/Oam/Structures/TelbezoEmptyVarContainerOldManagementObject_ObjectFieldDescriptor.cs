/*
 * Lets the framework read and write a container's Object field by name.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    internal class TelbezoEmptyVarContainerOldManagementObject_ObjectFieldDescriptor : FieldDescriptor<TelbezoOldManagementObjectBase, TelbezoEmptyVarContainerOldManagementObject>
    {
        #region Constructors

        public TelbezoEmptyVarContainerOldManagementObject_ObjectFieldDescriptor()
            : base("Object",
            "Object",
            "")
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the property directly; on a constructed container the value is never null.
        /// </summary>
        public override TelbezoOldManagementObjectBase GetValue(TelbezoEmptyVarContainerOldManagementObject parent)
        {
            return parent.Object;
        }

        /// <summary>
        /// Writes through the Object property, so a null value throws ArgumentNullException and a
        /// different object raises the change event.
        /// </summary>
        public override void SetValue(TelbezoEmptyVarContainerOldManagementObject parent, TelbezoOldManagementObjectBase value)
        {
            parent.Object = value;
        }

        #endregion
    }
}
