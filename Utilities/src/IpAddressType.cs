namespace Utilities
{
    /// <summary>
    /// Used to tell the IP Address editor what type of address to emulate.
    /// </summary>
    public enum IpAddressType
    {
        Broadcast,
        /// <summary>
        /// The member name is used as spelled; renaming it breaks code and saved values that refer
        /// to it by name.
        /// </summary>
        Mutlicast,
        ClassA,
        ClassB,
        ClassC,
        Subnet
    }
}
