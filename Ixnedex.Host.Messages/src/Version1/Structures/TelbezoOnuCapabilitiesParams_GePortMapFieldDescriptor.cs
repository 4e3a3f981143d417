using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoOnuCapabilitiesParams.GePortMap"/> field.
    /// </summary>
    internal class TelbezoOnuCapabilitiesParams_GePortMapFieldDescriptor : FieldDescriptor<ulong,TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuCapabilitiesParams_GePortMapFieldDescriptor"/> class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_GePortMapFieldDescriptor()
            : base("GePortMap", "Ge Port Map", "Bitmap of ports that are gigabit ethernet ports")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoOnuCapabilitiesParams.GePortMap"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override ulong GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            // Returns the whole 64-bit map as one value, so callers test individual port bits
            // themselves; bit N set means port N is listed.
            return parent.GePortMap;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoOnuCapabilitiesParams.GePortMap"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, ulong value)
        {
            // Writes the full 64-bit map in one step; nothing here keeps the number of set bits
            // equal to NumGePorts.
            parent.GePortMap = value;
        }
    }
}
