using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoOnuCapabilitiesParams.NumFePorts"/> field.
    /// </summary>
    internal class TelbezoOnuCapabilitiesParams_NumFePortsFieldDescriptor : FieldDescriptor<byte,TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuCapabilitiesParams_NumFePortsFieldDescriptor"/> class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_NumFePortsFieldDescriptor()
            : base("NumFePorts", "Num Fe Ports", "Number of fast ethernet ports")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoOnuCapabilitiesParams.NumFePorts"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            // Reads straight from the parent with no null check, so a null parent throws here. The
            // byte type limits the count to 0 through 255.
            return parent.NumFePorts;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoOnuCapabilitiesParams.NumFePorts"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            // Assigns the parent's property directly; nothing here checks the count against
            // FePortMap or against the gigabit ports.
            parent.NumFePorts = value;
        }
    }
}
