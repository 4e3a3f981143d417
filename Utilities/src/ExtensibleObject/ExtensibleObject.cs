using System;
using System.IO;
using System.Xml;

namespace Utilities.ExtensibleObject
{
    /// <summary>
    /// Object whose properties are compared, cloned and saved (XML, bytes) by reflection. Every
    /// public read/write instance property takes part unless [ExtensibleField(...)] says
    /// otherwise; a marked property takes part by its flags even with a non-public setter.
    /// Members go base class first, each class in declaration order, so ToBytes/FromBytes agree.
    /// </summary>
    public class ExtensibleObject : IExtensibleObject
    {
        /// <summary>
        /// Free slot for the caller; not compared, not saved. A clone holds the same tag.
        /// </summary>
        [ExtensibleField]
        public object Tag { get; set; }

        #region ICloneable

        /// <summary>
        /// Member-wise copy whose IncludeInClone members are deep copies (TreatAsReference members
        /// keep the same object).
        /// </summary>
        public virtual object Clone()
        {
            ExtensibleObject clone = (ExtensibleObject)MemberwiseClone();
            foreach (ExtensibleMember m in ExtensibleMember.GetMembers(GetType()))
            {
                if (m.Has(ExtensibleFieldBehaviors.IncludeInClone) &&
                    !m.Has(ExtensibleFieldBehaviors.TreatAsReference) &&
                    m.CanWrite)
                {
                    m.SetValue(clone, ExtensibleValue.Clone(m.GetValue(this)));
                }
            }
            return clone;
        }

        #endregion

        #region Equality

        /// <summary>
        /// Equal when of the same type and every IncludeInEquality member is equal (lists item by
        /// item; TreatAsReference members by reference).
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            if (obj == null || obj.GetType() != GetType())
                return false;
            return ExtensibleValue.MembersEqual(this, obj);
        }

        public override int GetHashCode()
        {
            return ExtensibleValue.MembersHash(this);
        }

        #endregion

        #region XML

        /// <summary>
        /// Writes one child element per IncludeInXml member, named after the member.
        /// </summary>
        public virtual void ToXml(XmlElement element)
        {
            ExtensibleValue.WriteMembersXml(element, this);
        }

        /// <summary>
        /// Reads the child elements ToXml writes. A member whose element is missing keeps its
        /// value; unknown elements are ignored.
        /// </summary>
        public virtual void FromXml(XmlElement element)
        {
            ExtensibleValue.ReadMembersXml(element, this);
        }

        #endregion

        #region Bytes

        public virtual byte[] ToBytes()
        {
            using (MemoryStream mem = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(mem);
                ExtensibleValue.WriteMembers(writer, this);
                writer.Flush();
                return mem.ToArray();
            }
        }

        public virtual void FromBytes(byte[] bytes)
        {
            using (MemoryStream mem = new MemoryStream(bytes))
            {
                BinaryReader reader = new BinaryReader(mem);
                ExtensibleValue.ReadMembers(reader, this);
            }
        }

        #endregion
    }
}
