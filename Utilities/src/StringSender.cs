/*
 * Callback signature that takes one string and returns nothing.
 */
namespace Utilities
{
    public delegate void StringSender(string s);
}
