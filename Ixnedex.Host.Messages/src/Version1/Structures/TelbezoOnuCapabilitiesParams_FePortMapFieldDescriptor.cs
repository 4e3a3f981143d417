using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoOnuCapabilitiesParams.FePortMap"/> field.
    /// </summary>
    internal class TelbezoOnuCapabilitiesParams_FePortMapFieldDescriptor : FieldDescriptor<ulong,TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuCapabilitiesParams_FePortMapFieldDescriptor"/> class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_FePortMapFieldDescriptor()
            : base("FePortMap", "Fe Port Map", "Bitmap of ports that are fast ethernet ports")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoOnuCapabilitiesParams.FePortMap"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override ulong GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            // Returns the whole 64-bit map; for example, a value of 0x6 marks ports 1 and 2 as
            // fast ethernet ports.
            return parent.FePortMap;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoOnuCapabilitiesParams.FePortMap"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, ulong value)
        {
            // Writes the full map; nothing here checks for overlap with GePortMap, so a port may
            // be marked in both maps.
            parent.FePortMap = value;
        }
    }
}
