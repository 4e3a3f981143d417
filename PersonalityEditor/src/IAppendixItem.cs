using Utilities;

namespace PersonalityEditor
{
    /// <summary>
    /// Interface describing a member of a PersAppendixSequence.
    /// </summary>
    public interface IAppendixItem
    {
        uint GetNumBytes();
        void GetBytes(BitWriter writer);
        /// <summary>
        /// Returns a ushort type code, as PersAppendix.SetBytes does with the header type.
        /// </summary>
        ushort SetBytes(BitReader reader, AppendixHeader header);
        void Clear();
    }
}
