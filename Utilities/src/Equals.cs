/*
 * Declares a generic callback that compares two items of one type and returns a bool.
 */
namespace Utilities
{
    public delegate bool EqualityComparison<T>(T item1, T item2);
}
