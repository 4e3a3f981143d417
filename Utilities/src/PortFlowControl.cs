/*
 * Byte-sized flow control setting where 0 means disabled and 1 means enabled.
 */
namespace Utilities
{
    public enum PortFlowControl : byte
    {
        Disabled = 0,
        Enabled = 1
    }
}
