/*
 * Holds the four fields of message 0x8011 and converts them to and from a binary stream. Pack and
 * Unpack walk Link, ClientMac, SessionId and Vid in the same order, and GetByteLength counts the
 * same 16 bytes. Property setters raise change notification only when a value actually changes.
 * The two MAC setters refuse null, and the constructor creates both MACs, so Equals, Pack and
 * Clone can use them without null checks.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;
using System.Xml.Serialization;
namespace Ixnedex.Host.Messages.Tip
{
public class PppoeSessionBindForLegacyBridgingModesMessage : PackableNotifyBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<PppoeSessionBindForLegacyBridgingModesMessage>
{
private MacAddress link = null;
private MacAddress clientMac = null;
private UInt16 sessionId = 0;
private UInt16 vid = 0;
/// <summary>
/// Constructor <see cref="PppoeSessionBindForLegacyBridgingModesMessage" />.
/// </summary>
public PppoeSessionBindForLegacyBridgingModesMessage()
    :base()
{
// Both MACs start as fresh instances, so Unpack (which fills them in place) and Equals always have
// an object to work on.
this.link = new MacAddress();
this.clientMac = new MacAddress();
this.sessionId = 0;
this.vid = 0;
}
public MacAddress Link
{
    get
    {
        return this.link;
    }
    set
    {
          // A value equal to the current one under == returns here, before the null check, and
          // raises no event.
          if (value == this.link)
          {
                return;
          }
          if (value == null)
          {
              throw new ArgumentNullException();
          }
          this.link = value;
          this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
    }
}
public MacAddress ClientMac
{
    get
    {
        return this.clientMac;
    }
    set
    {
          if (value == this.clientMac)
          {
                return;
          }
          if (value == null)
          {
              throw new ArgumentNullException();
          }
          this.clientMac = value;
          this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClientMac"));
    }
}
public UInt16 SessionId
{
    get
    {
        return this.sessionId;
    }
    set
    {
          if (value == this.sessionId)
          {
                return;
          }
          this.sessionId = value;
          this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SessionId"));
    }
}
public UInt16 Vid
{
    get
    {
        return this.vid;
    }
    set
    {
          if (value == this.vid)
          {
                return;
          }
          this.vid = value;
          this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Vid"));
    }
}
/// <summary>
/// Message Identifier.
/// </summary>
UInt16 IMessagePart.MessageID
{
get
{
    // This must equal the identifier the descriptor registers for this type, since that value ties
    // the wire ID to this class.
    return 0x8011;
}
}
/// <param name="other"><see cref="PppoeSessionBindForLegacyBridgingModesMessage"/> to compare against.</param>
/// <returns>True if Equal, false otherwise.</returns>
public bool Equals(PppoeSessionBindForLegacyBridgingModesMessage other)
{
    if (other == null)
    {
        return false;
    }
    // Two messages are equal only when all four fields match; the first mismatch falls through to
    // false.
    if (this.Link.Equals(other.Link))
    {
        if (this.ClientMac.Equals(other.ClientMac))
        {
            UInt16 test = this.SessionId;
            if (test.Equals(other.SessionId))
            {
                UInt16 test1 = this.Vid;
                if (test1.Equals(other.Vid))
                {
                    return true;
                }
            }
        }
    }
    return false;
}

/// <param name="writer"><see cref="BinaryWriter"/> to output to.</param>
public override void Pack(BinaryWriter writer)
{
    // This order is the wire order and must stay in step with Unpack and GetByteLength.
    this.Link.Pack(writer);
    this.ClientMac.Pack(writer);
    writer.Write(this.SessionId);
    writer.Write(this.Vid);
}
/// <param name="reader"><see cref="BinaryReader"/> to read from.</param>
public override void Unpack(BinaryReader reader)
{
try
{
    // Link and ClientMac are read into the objects already held rather than through their setters,
    // so no Link or ClientMac change event fires here. SessionId and Vid go through their setters
    // and notify only when the read value differs.
    this.Link.Unpack(reader);
}
catch (Exception)
{
      // Each field has its own try block, so a short or bad stream is reported as a
      // MessageUnpackException naming the first field that failed. Fields read before it keep
      // their new values.
      throw new MessageUnpackException("Link");
}
try
{
    this.ClientMac.Unpack(reader);
}
catch (Exception)
{
      throw new MessageUnpackException("ClientMac");
}
try
{
    this.SessionId = reader.ReadUInt16();
    }
catch (Exception)
{
      throw new MessageUnpackException("SessionId");
}
try
{
    this.Vid = reader.ReadUInt16();
    }
catch (Exception)
{
      throw new MessageUnpackException("Vid");
}
}
/// <returns>Byte length of message fields.</returns>
public virtual int GetByteLength()
{
    int length = 0;
    // The two MACs take 6 + 6 bytes and the two UInt16 fields take 2 + 2, which gives 16.
    length += 6;
    length += 6;
    length += 2;
    length += 2;
    return length;
}
/// <summary>
/// Clone self.
/// </summary>
/// <returns>cloned <see cref="PppoeSessionBindForLegacyBridgingModesMessage" />.</returns>
public PppoeSessionBindForLegacyBridgingModesMessage Clone()
{
    PppoeSessionBindForLegacyBridgingModesMessage newObject = new PppoeSessionBindForLegacyBridgingModesMessage();
    // The MACs are cloned rather than shared, so changing the copy's addresses in place leaves
    // this message untouched.
    newObject.Link = this.Link.Clone();
    newObject.ClientMac = this.ClientMac.Clone();
    newObject.SessionId = this.SessionId;
    newObject.Vid = this.Vid;
    return newObject;
}
#region ICloneable Members

object ICloneable.Clone()
{
    return this.Clone();
}

#endregion
}
}
