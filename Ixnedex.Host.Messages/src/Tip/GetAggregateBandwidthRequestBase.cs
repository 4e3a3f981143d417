/*
 * Holds one port label as a bindable, byte-packable message part, and
 * SetAggregateBandwidthResponse derives from it. The constructor creates an empty PortLabel, so
 * Port is non-null from the start. The setter refuses null and raises a change notification only
 * when the new value is not == to the current one. Packing, unpacking, length and equality all
 * work on that single port.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  public class GetAggregateBandwidthRequestBase : PackableNotifyBase, IEquatable<GetAggregateBandwidthRequestBase>
  {
    PortLabel port;
    public GetAggregateBandwidthRequestBase()
    {
      port = new PortLabel();
    }

    public GetAggregateBandwidthRequestBase(PortLabel port)
      : this()
    {
      Port = port;
    }
    public PortLabel Port
    {
      get { return port; }
      set
      {
        // The == check runs before the null check, but the backing field is never null, so null
        // still reaches the throw.
        if (value == Port) return;
        if (value == null) throw new ArgumentNullException();
        port = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Port"));
      }
    }


    #region IEquatable<GetAggregateBandwidthRequestBase> Members

    public bool Equals(GetAggregateBandwidthRequestBase other)
    {
      if (other == null) return false;
      return Port.Equals(other.Port);
    }

    #endregion

    #region IBytePackable Members

    public override void Pack(BinaryWriter writer)
    {
      Port.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      // Port is unpacked into the existing object in place, and any failure is reported as a
      // MessageUnpackException naming "Port".
      try { Port.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Port"); }
    }

    public virtual int GetByteLength()
    {
      int byteLength = 0;
      // The length is a fixed 8 bytes for the port and is not asked of the PortLabel itself.
      byteLength += 8;// Port = 8 byte(s) 
      return byteLength;
    }

    #endregion
  }
}
