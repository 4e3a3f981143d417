using System;
using System.Linq;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// An interface defining a set of functions to allow
    /// redimensioning an object.
    /// </summary>
    public interface IRedimensionable
    {
        /// <summary>
        /// Sets the size of this item to the given values.  If the size decreases,
        /// items from the end will be discarded.  If the size increases, the new
        /// storage will get the default value for the given type.
        /// </summary>
        /// <param name="numEntries">The new number of entries.</param>
        void Redimension(int numEntries);

        /// <summary>
        /// Sets the size of this item to the given values.  If the size decreases,
        /// items from the end will be discarded.  If the size increases, the new
        /// storage will get the default value for the given type.
        /// </summary>
        /// <param name="numEntries">The new number of entries.</param>
        /// <param name="defaultType">The type to use to initialize new items.</param>
        void Redimension(int numEntries, Type defaultType);
    }
}
