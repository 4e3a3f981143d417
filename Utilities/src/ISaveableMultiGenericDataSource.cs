/*
 * Adds SaveState and LoadState to the multi-item data source, passing state as an untyped object.
 */
using System;

namespace Utilities
{
    public interface ISaveableMultiGenericDataSource<T> : IMultiGenericDataSource<T> where T : System.ICloneable
    {
        object SaveState();
        void LoadState(object state);
    }
}
