/*
 * Chooses whether a predicate converter returns a Boolean or a Visibility value.
 */
using System;

namespace Utilities
{
    public enum PredicateConverterReturnMode
    {
        Boolean,
        Visibility
    }
}
