/*
 * Holds the get response for message 411: the port that was queried and its
 * AggregateBandwidthParams. Pack writes Port then Param, Unpack reads them in that order, and
 * GetByteLength sums their sizes, so the three have to change together. ToSetRequest copies both
 * values into a set request.
 */
#pragma warning disable

using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  public sealed class GetDbaAggregateBandwidthResponse : PackableBase, IMessageResponse, IEquatable<GetDbaAggregateBandwidthResponse>
  {
    /// <summary>
    /// Neither field is ever null: the constructor fills both and the setters reject null.
    /// </summary>
    private PortLabel port;
    private AggregateBandwidthParams param;

    public GetDbaAggregateBandwidthResponse()
    {
        port = new PortLabel();
        param = new AggregateBandwidthParams();
    }

    #region Properties

    public PortLabel Port
    {
      get { return port; }
      set 
      { if (value == null) throw new ArgumentNullException();
        port = value; 
      }
    }

    public AggregateBandwidthParams Param
    {
      get { return param; }
      set 
      { if (value == null) throw new ArgumentNullException();
        param = value; 
      }
    }

    #endregion

    #region IMessagePart

    ushort IMessagePart.MessageID { get { return 411; } }
    
    #endregion

    #region IEquatable<GetDbaAggregateBandwidthResponse>

    public bool Equals(GetDbaAggregateBandwidthResponse other)
    {
      if (other == null) return false;

      // Two responses are equal only when both port and parameters match; a null other gives
      // false.
      bool retval = this.Port.Equals(other.Port) && this.Param.Equals(other.Param);
      return retval;
    }

    #endregion

    #region IPackable
    
    public override void Pack(BinaryWriter writer)
    {
      this.Port.Pack(writer);
      // Param is written after Port; reading them in any order other than the one Unpack uses
      // would misplace both values.
      this.Param.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      this.Port.Unpack(reader);
      this.Param.Unpack(reader);
    }
    #endregion

    #region IHasByteLength

    public int GetByteLength()
    {
      int length = 0;
      length += this.Port.GetByteLength();
      length += this.Param.GetByteLength();
      return length;
    }

    #endregion

    #region ICloneable

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns>the copy</returns>
    public GetDbaAggregateBandwidthResponse Clone()
    {
      var copy = new GetDbaAggregateBandwidthResponse();
      copy.Port = this.Port.Clone();
      copy.Param = this.Param.Clone();
      return copy;
    }

    object ICloneable.Clone()
    { return Clone();  }

    #endregion

    #region Converters

      /// <summary>
      /// Both values are cloned, so editing the new set request leaves this response unchanged.
      /// </summary>
      public SetDbaAggregateBandwidthRequest ToSetRequest()
      {
        var retval = new SetDbaAggregateBandwidthRequest();

        retval.Port = this.Port.Clone();
        retval.Param = this.Param.Clone();

        return retval;
      }


    #endregion
  }
}
