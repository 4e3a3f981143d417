using System;
using System.Xml;

namespace Utilities.ExtensibleObject
{
    [Flags]
    public enum ExtensibleFieldBehaviors
    {
        None             = 0x00,
        IncludeInEquality = 0x01,
        IncludeInClone = 0x02,
        IncludeInXml = 0x04,
        IncludeInBytes = 0x08,
        /// <summary>
        /// Union of the four Include bits (0x01|0x02|0x04|0x08); TreatAsReference is kept outside
        /// it and must be added separately.
        /// </summary>
        IncludeInAll = 0x0f,
        TreatAsReference = 0x10,

        // The names the callers use, as combinations of the bits above.
        /// <summary>What an unmarked public read/write property gets.</summary>
        Default = IncludeInAll,
        NotExtensible = None,
        ExcludeFromAll = None,
        /// <summary>Back-references (a parent): the clone keeps the same object; not compared, not saved.</summary>
        DontSave = IncludeInClone | TreatAsReference,
        Unsortable = IncludeInClone | TreatAsReference,
        /// <summary>The class writes the member as its own XML element; the generic XML code leaves it out.</summary>
        SaveAsXmlElement = IncludeInEquality | IncludeInClone | IncludeInBytes,
        Syncable = IncludeInAll,
        /// <summary>An enum written to XML by name instead of by number.</summary>
        EnumString = IncludeInAll | 0x20,
        /// <summary>Loading fills the object already held (e.g. a list) instead of replacing it.</summary>
        PreserveObject = IncludeInAll | 0x40
    }

    public interface IExtensibleObject : ICloneable
    {
        object Tag { get; set; }
        /// <summary>
        /// Fields write to XML only if marked IncludeInXml, and to bytes only if marked
        /// IncludeInBytes.
        /// </summary>
        void ToXml(XmlElement element);
        void FromXml(XmlElement element);
        /// <summary>
        /// FromBytes must accept the exact layout ToBytes produces.
        /// </summary>
        byte[] ToBytes();
        void FromBytes(byte[] bytes);
    }

}
