/*
 * Four descriptors expose the DevPioTestRequest fields Stuff, Align, FrameLen and AddTag to the
 * framework, each reading and writing through the matching request property. Because the setters
 * go through those properties, writing the value already held raises no PropertyChanged. No
 * descriptor adds range checks beyond the field's own type.
 */
using System.Diagnostics.Contracts;

namespace Ixnedex.Host.Messages.Version1
{
  using Ixnedex.Host.MessageFramework;

  /// <summary>
  /// Does not automate port specific tests.
  /// 
  /// </summary>
  internal class DevPioTest_Request_StuffFieldDescriptor
      : FieldDescriptor<bool, DevPioTestRequest>
  {
    public DevPioTest_Request_StuffFieldDescriptor()
            : base("Stuff", "Stuff", "Stuff 3711 stuffing tag?")
    {
    }

    public override bool GetValue(DevPioTestRequest parent)
    {
      return parent.Stuff;
    }

    /// <summary>
    /// When packed, BinaryWriter writes this bool as one byte: 1 for true and 0 for false.
    /// </summary>
    public override void SetValue(DevPioTestRequest parent, bool value)
    {
      parent.Stuff = value;
    }
  }

  /// <summary>
  /// Does not automate port specific tests.
  /// 
  /// </summary>
  internal class DevPioTest_Request_AlignFieldDescriptor
      : FieldDescriptor<byte, DevPioTestRequest>
  {
    public DevPioTest_Request_AlignFieldDescriptor()
            : base("Align", "Align", "Stuff alignment offset?")
    {
    }

    public override byte GetValue(DevPioTestRequest parent)
    {
      return parent.Align;
    }

    /// <summary>
    /// Any byte from 0 to 255 is accepted, and nothing here limits the offset.
    /// </summary>
    public override void SetValue(DevPioTestRequest parent, byte value)
    {
      parent.Align = value;
    }
  }

  /// <summary>
  /// Does not automate port specific tests.
  /// 
  /// </summary>
  internal class DevPioTest_Request_FrameLenFieldDescriptor
      : FieldDescriptor<ushort, DevPioTestRequest>
  {
    public DevPioTest_Request_FrameLenFieldDescriptor()
            : base("FrameLen", "Frame Len", "Length of frame to send?")
    {
    }

    public override ushort GetValue(DevPioTestRequest parent)
    {
      return parent.FrameLen;
    }

    /// <summary>
    /// Accepts 0 to 65535. Pack writes it as a two-byte little-endian value through BinaryWriter,
    /// so 1500 goes out as bytes 0xDC 0x05.
    /// </summary>
    public override void SetValue(DevPioTestRequest parent, ushort value)
    {
      parent.FrameLen = value;
    }
  }

  /// <summary>
  /// Does not automate port specific tests.
  /// 
  /// </summary>
  internal class DevPioTest_Request_AddTagFieldDescriptor
      : FieldDescriptor<ushort, DevPioTestRequest>
  {
    public DevPioTest_Request_AddTagFieldDescriptor()
            : base("AddTag", "Add Tag", "If non zero this is the VLAN id to insert")
    {
    }

    public override ushort GetValue(DevPioTestRequest parent)
    {
      return parent.AddTag;
    }

    /// <summary>
    /// Zero is the constructor default. The description says a non-zero value is the VLAN id to
    /// insert, but the setter stores any ushort it is given without checking it.
    /// </summary>
    public override void SetValue(DevPioTestRequest parent, ushort value)
    {
      parent.AddTag = value;
    }
  }
}
