/*
 * Declares a callback signature that takes one byte array and returns nothing.
 */
namespace Utilities
{
    public delegate void ByteSender(byte[] b);
}
