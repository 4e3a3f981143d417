/*
 * Declares an empty class that has no members beyond its constructor.
 */
namespace Ixnedex.Utils.Nrv2Decompress
{
    public class Decompressor
    {
        /// <summary>
        /// As the only constructor, being private stops code outside the class from creating
        /// instances.
        /// </summary>
        private Decompressor()
        {
        }


    }
}
