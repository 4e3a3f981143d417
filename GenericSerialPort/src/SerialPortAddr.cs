namespace GenericSerialPort
{
    // This is abstract so that a class which subclasses can implement a constructor, and take
    // only parameters. In this way, when the port is saved to XML, we create an object into XML
    // looking like:
    // <SerialPort Assembly="$assemblyName" Type="$Type">
    //      <ClasseSpecificStuff/>
    // </SerialPort/>
    // This allows the COM port to nicely exist where it is supposed to exist, in its own cs file,
    // but with its own addressing and serialization scheme.

    public abstract class SerialPortAddr
    {
        /// <summary>
        /// Builds the port this address describes; Equals and GetHashCode below assume ToString
        /// identifies the address.
        /// </summary>
        public abstract SerialPortBase ToSerialPort();

        public override bool Equals(object obj)
        {
            // Two addresses are equal only when their ToString texts match, so a subclass must put
            // every identifying field into ToString.
            return (obj is SerialPortAddr) && (ToString() == obj.ToString());
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

    }
}
