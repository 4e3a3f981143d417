/*
 * Contract for an editor exposing a typed Value plus a ValueChanged event.
 */
using System;

namespace Utilities
{
    public interface IGenericEditor<T>
    {
        T Value
        {
            get;
            set;
        }

        event System.EventHandler ValueChanged;
    }
}
