/*
 * Callback signature with no arguments and no return value.
 */
namespace Utilities
{
    public delegate void SimpleDelegate();
}
