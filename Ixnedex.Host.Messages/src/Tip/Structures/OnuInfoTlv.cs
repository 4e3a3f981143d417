/*
 * Base for vendor-specific ONU info TLVs, whose header is a 3-byte vendor OUI followed by a 2-byte
 * body length. StaticUnpack reads that header and rebuilds the reader over a ConstrainedStream
 * built from the length. It then picks a subclass by OUI, falling back to OnuInfoTlvUnknown, and
 * lets that subclass read its own body. Instance Unpack does the same through UnpackCommonFields,
 * which hands back the new reader by ref. Length and the byte counts add any unparsed bytes to the
 * length each subclass reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;
using System.Collections.ObjectModel;
namespace Ixnedex.Host.Messages.Tip.Structures
{
public abstract class OnuInfoTlv : PackableNotifyBase, ICustomType, IEquatable<OnuInfoTlv>
{
private WellKnownOui vendorOui = 0;
/// <summary>
/// This stays an empty read-only collection unless a derived type replaces it, and it counts toward
/// both Length and GetByteLength.
/// </summary>
protected ReadOnlyCollection<Byte> unparsedBytes = new ReadOnlyCollection<Byte>(new Byte[] { });
/// <summary>
/// Constructor <see cref="OnuInfoTlv" />.
/// </summary>
public OnuInfoTlv()
    :base()
{
this.vendorOui = 0;
}
public virtual WellKnownOui VendorOui
{
    get
    {
        return this.vendorOui;
    }
    set
    {
          if (value == this.vendorOui)
          {
                return;
          }
          this.vendorOui = value;
          this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorOui"));
    }
}
/// <summary>
/// Length covers only the body (unparsed bytes plus subclass bytes), not the 5-byte header; for
/// example, 4 specific bytes and none unparsed give 4. The cast keeps only the low 16 bits.
/// </summary>
public UInt16 Length
{
    get
    {
        int length =  unparsedBytes.Count;
        length += GetSpecificByteLength();
        return (UInt16) length;
    }
}
/// <summary>
/// Obtain unparsed bytes.
/// </summary>
/// <returns><see cref="System.Collections.Generic.IList<Byte>" /> of unparsed bytes.</returns>
public IList<Byte> GetUnparsedBytes()
{
     return this.unparsedBytes;
}
/// <param name="other"><see cref="OnuInfoTlv"/> to compare against.</param>
/// <returns>True if Equal, false otherwise.</returns>
public virtual bool Equals(OnuInfoTlv other)
{
    if (other == null)
    {
        return false;
    }
    // At this level equality depends only on the OUI; the method is virtual so derived types can
    // compare more.
    if (this.VendorOui.Equals(other.VendorOui))
    {
        return true;
    }
    return false;
}

/// <param name="writer"><see cref="BinaryWriter"/> to output to.</param>
public override void Pack(BinaryWriter writer)
{
    // The enum passes through UInt32 into the 3-byte UInt24 form. Only the header (the OUI and
    // then Length) is written here, with no body bytes.
    UInt24 tempVendorOui = (UInt24)(UInt32)this.VendorOui;
    tempVendorOui.Pack(writer);
    writer.Write(this.Length);
}
/// <param name="reader"><see cref="BinaryReader"/> to read from.</param>
public override void Unpack(BinaryReader reader)
{
    // The ref call replaces the local reader with one built over the ConstrainedStream, so the
    // classified fields are read through that reader.
    UnpackCommonFields(ref reader);

    UnpackClassifiedFields(reader);
}
protected void UnpackCommonFields(ref BinaryReader reader)
{
try
{
    this.VendorOui = (WellKnownOui)(UInt32) UInt24.StaticUnpack(reader);
}
catch (Exception)
{
      throw new MessageUnpackException("VendorOui");
}
UInt16 length = 0;

try
{
    length = (UInt16)reader.ReadUInt16();
    // Activator builds a reader of the same runtime type around the new stream, so that type needs
    // a constructor taking a single Stream. If it has none, the failure is reported as a Length
    // unpack error.
    reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, length));
    }
catch (Exception)
{
      throw new MessageUnpackException("Length");
}
}
/// <param name="reader"><see cref="BinaryReader"/> to read from.</param>
/// <returns> unpacked instance of a derived type</returns>
public static OnuInfoTlv StaticUnpack(BinaryReader reader)
{
WellKnownOui vendorOui = 0;
try
{
    var enumType = UInt24.StaticUnpack(reader);
    vendorOui = (WellKnownOui)(UInt32)enumType ;
}
catch (Exception)
{
      throw new MessageUnpackException("VendorOui");
}
UInt16 length = 0;
try
{
    length = (UInt16)reader.ReadUInt16();
    reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, length));
    }
catch (Exception)
{
      throw new MessageUnpackException("Length");
}
// Five known OUIs each map to their own subclass. VendorOui is assigned before the body is read,
// and the body is read through the ConstrainedStream reader.
if (vendorOui == WellKnownOui.Velbenex)
{
    OnuInfoTlvVelbenex returnValue = new OnuInfoTlvVelbenex();
    returnValue.VendorOui = vendorOui;
    returnValue.UnpackClassifiedFields(reader);
    return returnValue;
}
else if (vendorOui == WellKnownOui.Lorretor)
{
    OnuInfoTlvLorretor returnValue = new OnuInfoTlvLorretor();
    returnValue.VendorOui = vendorOui;
    returnValue.UnpackClassifiedFields(reader);
    return returnValue;
}
else if (vendorOui == WellKnownOui.Telbezo)
{
    OnuInfoTlvTelbezo returnValue = new OnuInfoTlvTelbezo();
    returnValue.VendorOui = vendorOui;
    returnValue.UnpackClassifiedFields(reader);
    return returnValue;
}
else if (vendorOui == WellKnownOui.KT)
{
    OnuInfoTlvKt returnValue = new OnuInfoTlvKt();
    returnValue.VendorOui = vendorOui;
    returnValue.UnpackClassifiedFields(reader);
    return returnValue;
}
else if (vendorOui == WellKnownOui.Ixnedex)
{
    OnuInfoTlvTek returnValue = new OnuInfoTlvTek();
    returnValue.VendorOui = vendorOui;
    returnValue.UnpackClassifiedFields(reader);
    return returnValue;
}
// Any other OUI, including 0, yields OnuInfoTlvUnknown, so an unrecognised vendor still unpacks.
OnuInfoTlvUnknown returnValueDefault = new OnuInfoTlvUnknown();
returnValueDefault.VendorOui = vendorOui;
returnValueDefault.UnpackClassifiedFields(reader);
return returnValueDefault;
}
/// <returns>Byte length of message fields.</returns>
public int GetByteLength()
{
    int length = 0;
    length += GetCommonByteLength();
    length += GetSpecificByteLength();
    return length;
}
protected int GetCommonByteLength()
{
    int length = 0;
    length += unparsedBytes.Count;
    // The header adds 3 bytes of OUI and 2 of length. For example, with 4 specific bytes and none
    // unparsed, GetByteLength returns 9 while Length is 4.
    length += 3;
    length += 2;
    return length;
}

/// <param name="reader"><see cref="BinaryReader"/> to read from.</param>
protected abstract void UnpackClassifiedFields(BinaryReader reader);
/// <returns>Byte length of message specific fields.</returns>
protected abstract int GetSpecificByteLength();
/// <summary>
/// Clone self.
/// </summary>
public abstract object Clone();
}
}
