/*
 * Callback signature that takes one ushort and returns nothing.
 */
namespace Utilities
{
    public delegate void UshortSender(ushort u);
}
