/*
 * Callback signature that takes a single byte and returns nothing.
 */
namespace Utilities
{
    public delegate void SingleByteSender(byte b);
}
