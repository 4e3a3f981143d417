namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// One-byte churning opcodes: a new key request is 0 and a new churning key is 1.
    /// </summary>
    public enum TelbezoChurningOpCode : byte
    {
        NewKeyRequest = 0,
        NewChurningKey = 1,
    }
}
