using System;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// GetLueDpReadRequest
  /// </summary>
  public sealed partial class GetLueDpReadRequest : PackableBase, IMessageRequest, IEquatable<GetLueDpReadRequest>
  {
    private LueDataPortTableSel table;
    private LueRamNum ram;
    private ushort indexStart;
    private ushort indexEnd;

    public GetLueDpReadRequest()
    {
      // These defaults are also used by the Unpack path, which overwrites every field.
      this.table = LueDataPortTableSel.TableSelBinary;
      this.ram = LueRamNum.ThirdStageCommonLinearTable;
      this.indexStart = 0;
      this.indexEnd = 0;
    }

    /// <summary>
    /// GetLueDpReadRequest
    /// </summary>
    public GetLueDpReadRequest(LueDataPortTableSel table,LueRamNum ram,ushort indexStart,ushort indexEnd):
      this()
    {
      // Goes through the property setters after this() has set the defaults.
      Table = table;
      Ram = ram;
      IndexStart = indexStart;
      IndexEnd = indexEnd;
    }

    /// <summary>Table</summary>
    public LueDataPortTableSel Table 
    { 
      get { return table; }
      set { table = value; }
    }

    /// <summary>Ram</summary>
    public LueRamNum Ram 
    { 
      get { return ram; }
      set { ram = value; }
    }

    /// <summary>IndexStart</summary>
    public ushort IndexStart 
    { 
      get { return indexStart; }
      set { indexStart = value; }
    }

    /// <summary>IndexEnd</summary>
    public ushort IndexEnd 
    { 
      get { return indexEnd; }
      set { indexEnd = value; }
    }

    #region IMessagePart Members
    ushort IMessagePart.MessageID
    {
      // Must equal GetLueDpReadResponse and GetLueDpReadDescriptor's MessageID (332) so replies
      // pair with this request.
      get { return 332; }
    }
    #endregion

  }
  /// <summary>
  /// GetLueDpReadRequest Extensions
  /// </summary>
  public sealed partial class GetLueDpReadRequest : PackableBase, IMessageRequest, IEquatable<GetLueDpReadRequest>
  {
    /// <summary>
    /// Sends the request using the provided OLTCommunication object.
    /// </summary>
    /// <param name="olt">The OLTCommunication object to use to send the request.</param>
    /// <returns>The result of the send operation.</returns>
    public SendResult Send(OltCommunication olt)
    {
      // A new, empty response object is given for the reply to be unpacked into.
      return new SendResult(olt.Send(this, new GetLueDpReadResponse()));
    }

    /// <summary>
    /// Sends the request using the provided OLTCommunication object and timeout value.
    /// </summary>
    /// <param name="olt">The OLTCommunication object to use to send the request.</param>
    /// <param name="timeout">The amount of time to wait for the response before giving up.</param>
    /// <returns>The result of the send operation.</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      // Same as the plain overload, but gives up once the TimeSpan has passed.
      return new SendResult(olt.Send(this, new GetLueDpReadResponse(), timeout));
    }

    /// <summary>
    /// Sends the request using the provided OLTCommunication object and timeout value in milliseconds.
    /// </summary>
    /// <param name="olt">The OLTCommunication object to use to send the request.</param>
    /// <param name="timeoutMs">The amount of time in milliseconds to wait for the response before giving up.</param>
    /// <returns>The result of the send operation.</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      // Same as the TimeSpan overload, with the timeout in milliseconds.
      return new SendResult(olt.Send(this, new GetLueDpReadResponse(), timeoutMs));
    }

    /// <summary>
    /// Encapsulates the result of an OLT call
    /// </summary>
    public sealed class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result) : base(result)
      {
        // The checks run only on success, because Response may be null when the send failed.
        if (IsSuccess)
        {
          // The terminal echoes Table, Ram, IndexStart and IndexEnd. Any echo that differs from
          // what was sent throws IDFieldMismatchException, so a caller never gets a reply to some
          // other read.
          if (!Request.Table.Equals(Response.Table))
            throw new IDFieldMismatchException(string.Format("ID field mismatch! Table value was {0}, is now {1}", Request.Table, Response.Table));
          if (!Request.Ram.Equals(Response.Ram))
            throw new IDFieldMismatchException(string.Format("ID field mismatch! Ram value was {0}, is now {1}", Request.Ram, Response.Ram));
          if (!Request.IndexStart.Equals(Response.IndexStart))
            throw new IDFieldMismatchException(string.Format("ID field mismatch! IndexStart value was {0}, is now {1}", Request.IndexStart, Response.IndexStart));
          if (!Request.IndexEnd.Equals(Response.IndexEnd))
            throw new IDFieldMismatchException(string.Format("ID field mismatch! IndexEnd value was {0}, is now {1}", Request.IndexEnd, Response.IndexEnd));
        }
      }

      /// <summary>
      /// The request sent during this operation
      /// </summary>
      public new GetLueDpReadRequest Request { get { return (GetLueDpReadRequest)base.Request; } }

      /// <summary>
      /// The response received during this operation, or null if the send failed
      /// </summary>
      public new GetLueDpReadResponse Response { get { return (GetLueDpReadResponse)base.Response; } }
    }
  }
  /// <summary>
  /// GetLueDpReadRequest
  /// </summary>
  public sealed partial class GetLueDpReadRequest : PackableBase, IMessageRequest, IEquatable<GetLueDpReadRequest>
  {
    #region IEquatable<GetLueDpReadRequest> Members

    /// <summary>
    /// Determines if two GetLueDpReadRequest objects are equal.
    /// </summary>
    /// <param name="other">The other object.</param>
    /// <returns>true if equal, false otherwise.</returns>
    public bool Equals(GetLueDpReadRequest other)
    {
      // Equality covers all four fields, the same ones the reply must echo.
      if (other == null)
        return false;

      if(!Table.Equals(other.Table))
        return false;
      if(!Ram.Equals(other.Ram))
        return false;
      if(!IndexStart.Equals(other.IndexStart))
        return false;
      if(!IndexEnd.Equals(other.IndexEnd))
        return false;
      return true;
    }
    #endregion
  }
  /// <summary>
  /// GetLueDpReadRequest
  /// </summary>
  public sealed partial class GetLueDpReadRequest : PackableBase, IMessageRequest, IEquatable<GetLueDpReadRequest>
  {
    #region IBytePackable Members
    /// <summary>
    /// Writes the message to binary form.
    /// </summary>
    /// <param name="writer">BinaryWriter to write octets to.</param>
    public override void Pack(BinaryWriter writer)
    {
      // The wire order is Table, Ram, IndexStart, IndexEnd. Unpack and the terminal read in this
      // order, so the lines must not be reordered.
      writer.Write((byte)Table);
      writer.Write((byte)Ram);
      // BinaryWriter writes each ushort as 2 bytes, least significant byte first.
      writer.Write((ushort)IndexStart);
      writer.Write((ushort)IndexEnd);
    }

    /// <summary>
    /// Reads the message from its binary form.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      // Reads in the same order Pack writes. The enums are cast straight from the byte with no
      // range check.
      Table = (LueDataPortTableSel)reader.ReadByte();
      Ram = (LueRamNum)reader.ReadByte();
      IndexStart = (ushort)reader.ReadUInt16();
      IndexEnd = (ushort)reader.ReadUInt16();
    }
    #endregion
  }
  /// <summary>
  /// GetLueDpReadRequest
  /// </summary>
  public sealed partial class GetLueDpReadRequest : PackableBase, IMessageRequest, IEquatable<GetLueDpReadRequest>
  {
    #region IHasByteLength Members
    /// <summary>
    /// Gets the length of the packed structure in bytes.
    /// </summary>
    public int GetByteLength()
    {
      // Fixed size: 1 + 1 + 2 + 2 = 6 bytes, which must match what Pack writes.
      int retVal = 0;

      retVal++; //: Table
      retVal++; //: Ram
      retVal += 2; //: IndexStart
      retVal += 2; //: IndexEnd
      return retVal;
    }
    #endregion

    #region ICloneable Members
    /// <summary>
    /// Gets a deep copy of the GetLueDpReadRequest
    /// </summary>
    public new GetLueDpReadRequest Clone()
    {
      // A copy of all four value-type fields, so nothing is shared with the original.
      GetLueDpReadRequest retVal = new GetLueDpReadRequest();
      retVal.Table = Table;
      retVal.Ram = Ram;
      retVal.IndexStart = IndexStart;
      retVal.IndexEnd = IndexEnd;
      return retVal;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion
  }
}
