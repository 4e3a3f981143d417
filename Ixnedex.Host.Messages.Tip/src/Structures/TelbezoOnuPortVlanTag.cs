/*
 * Models the Tag-mode VLAN TLV: a VLAN EtherType and a VLAN tag that follow the common fields
 * handled by TelbezoOnuPortVlanTlv. Pack calls the base first and then writes the EtherType and
 * the tag. UnpackClassifiedFields reads those two fields back in the same order, and
 * GetSpecificByteLength counts them.
 */
using System;
using System.IO;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public sealed class TelbezoOnuPortVlanTag : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanTag>
  {
    private ushort vlanEtherType;
    private VlanTag vlanTag;

    public TelbezoOnuPortVlanTag()
    {
      vlanEtherType = 0;
      vlanTag = new VlanTag();
      // The mode is set through base.Mode because this class's Mode setter stores nothing; this
      // line is what makes the instance a Tag TLV.
      base.Mode = TelbezoOnuPortVlanMode.Tag;
    }

    public TelbezoOnuPortVlanTag(ushort vlanEtherType, VlanTag vlanTag)
      : this()
    {
      VlanEtherType = vlanEtherType;
      VlanTag = vlanTag;
    }

    public ushort VlanEtherType
    {
      get { return vlanEtherType; }
      set { vlanEtherType = value; }
    }

    public VlanTag VlanTag
    {
      get { return vlanTag; }
      set
      {
        if (value == null) throw new ArgumentNullException();
        vlanTag = value;
      }
    }
    /// <summary>
    /// The mode is fixed at Tag. Setting Tag is accepted and ignored, and any other value throws,
    /// so a generic editor cannot turn this object into another subtype.
    /// </summary>
    public override TelbezoOnuPortVlanMode Mode
    {
      get
      {
        return base.Mode;
      }
      set
      {
        if (value != TelbezoOnuPortVlanMode.Tag)
        {
          throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Tag");
        }
      }
    }

    #region IEquatable<TelbezoOnuPortVlanTag> Members

    public bool Equals(TelbezoOnuPortVlanTag other)
    {
      if (other == null) return false;
      // The base comparison runs first, then the EtherType, then the tag, and any mismatch returns
      // false.
      if (base.Equals(other))
      {
        if (VlanEtherType.Equals(other.VlanEtherType))
          return VlanTag.Equals(other.VlanTag);
      }
      return false;
    }

    public override bool Equals(TelbezoOnuPortVlanTlv other)
    {
      // An object of another TLV subtype is never equal, even if its common fields match.
      if ((other == null) || !typeof(TelbezoOnuPortVlanTag).IsAssignableFrom(other.GetType())) return false;
      return Equals((TelbezoOnuPortVlanTag)other);
    }

    #endregion

    #region IBytePackable Members

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
      writer.Write(VlanEtherType);
      VlanTag.Pack(writer);
    }

    #endregion

    #region ICloneable<TelbezoOnuPortVlanTag> Members

    public TelbezoOnuPortVlanTag CloneSpecific()
    {
      // The new instance gets its Tag mode from its own constructor, so the mode is not copied.
      TelbezoOnuPortVlanTag clone = new TelbezoOnuPortVlanTag();
      clone.VlanEtherType = VlanEtherType;
      clone.VlanTag = VlanTag.Clone();
      return clone;
    }

    public override object Clone()
    {
      return CloneSpecific();
    }

    #endregion

    #region TelbezoOnuPortVlanTlv Members

    protected override int GetSpecificByteLength()
    {
      // 2 bytes for the EtherType plus 2 for the tag give 4 bytes after the common fields.
      int length = 0;
      length += 2;  // VlanEtherType
      length += 2;  // VlanTag
      return length;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      VlanEtherType = reader.ReadUInt16();
      VlanTag.Unpack(reader);
    }

    #endregion
  }
}
