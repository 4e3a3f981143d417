using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoOnuCapabilitiesParams.NumGePorts"/> field.
    /// </summary>
    internal class TelbezoOnuCapabilitiesParams_NumGePortsFieldDescriptor : FieldDescriptor<byte,TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuCapabilitiesParams_NumGePortsFieldDescriptor"/> class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_NumGePortsFieldDescriptor()
            : base("NumGePorts", "Num Ge Ports", "Number of gigabit ethernet ports")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoOnuCapabilitiesParams.NumGePorts"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            // Reads straight from the parent with no null check, so a null parent throws here. The
            // byte type limits the count to 0 through 255.
            return parent.NumGePorts;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoOnuCapabilitiesParams.NumGePorts"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            // Assigns the parent's property directly; any range or consistency check against
            // GePortMap is left to that property, since this descriptor adds none.
            parent.NumGePorts = value;
        }
    }
}
