/*
 * Holds the reply to an LUE data port read: the four fields echoed from the request, followed by a
 * list of DpReadResult entries. Pack writes Table and Ram as one byte each and the two indexes as
 * two bytes each, then packs every result in order. Unpack reads the same 6-byte header and then
 * keeps decoding results until the stream ends, so the results carry no count and must fill the
 * stream to its end. GetByteLength totals the same layout, and Clone copies the header and the
 * result list.
 */
using System;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// GetLueDpReadResponse
  /// </summary>
  public sealed partial class GetLueDpReadResponse : PackableBase, IMessageResponse, IEquatable<GetLueDpReadResponse>
  {
    private LueDataPortTableSel table;
    private LueRamNum ram;
    private ushort indexStart;
    private ushort indexEnd;
    private BoundedList<DpReadResult> results;

    public GetLueDpReadResponse()
    {
      this.table = LueDataPortTableSel.TableSelBinary;
      this.ram = LueRamNum.ThirdStageCommonLinearTable;
      this.indexStart = 0;
      this.indexEnd = 0;
      // Starts from a default BoundedList; the Results setter later requires any replacement to
      // have the same MinimumEntries and MaximumEntries as this list.
      this.results = new BoundedList<DpReadResult>();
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

    /// <summary>Results</summary>
    public BoundedList<DpReadResult> Results 
    { 
      get { return results; }
      set 
      {
        // Null is rejected first because the bound checks below read properties of value.
        if (value == null) throw new ArgumentNullException();
        if (value.MinimumEntries != results.MinimumEntries) 
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        if (value.MaximumEntries != results.MaximumEntries) 
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        results = value; 
      }
    }

    #region IMessagePart Members
    /// <summary>
    /// 332, matching GetLueDpReadDescriptor.MessageID and GetLueDpReadRequest.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get { return 332; }
    }
    #endregion

  }
  /// <summary>
  /// GetLueDpReadResponse
  /// </summary>
  public sealed partial class GetLueDpReadResponse : PackableBase, IMessageResponse, IEquatable<GetLueDpReadResponse>
  {
    #region IEquatable<GetLueDpReadResponse> Members

    /// <summary>
    /// Determines if two GetLueDpReadResponse objects are equal.
    /// </summary>
    /// <param name="other">The other object.</param>
    /// <returns>true if equal, false otherwise.</returns>
    public bool Equals(GetLueDpReadResponse other)
    {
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
      // Reached only after all four header fields match; the lists are then compared with
      // EntriesEqual.
      if (!Results.EntriesEqual(other.Results))
        return false;
      return true;
    }
    #endregion
  }
  /// <summary>
  /// GetLueDpReadResponse
  /// </summary>
  public sealed partial class GetLueDpReadResponse : PackableBase, IMessageResponse, IEquatable<GetLueDpReadResponse>
  {
    #region IBytePackable Members
    /// <summary>
    /// Writes the message to binary form.
    /// </summary>
    /// <param name="writer">BinaryWriter to write octets to.</param>
    public override void Pack(BinaryWriter writer)
    {
      writer.Write((byte)Table);
      writer.Write((byte)Ram);
      writer.Write((ushort)IndexStart);
      writer.Write((ushort)IndexEnd);
      // No count precedes the results, so a reader can find where they end only from the end of
      // the stream.
      for(int i = 0; i < Results.Count; i++)
      {
        Results[i].Pack(writer);
      }
    }

    /// <summary>
    /// Reads the message from its binary form.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      Table = (LueDataPortTableSel)reader.ReadByte();
      Ram = (LueRamNum)reader.ReadByte();
      IndexStart = (ushort)reader.ReadUInt16();
      IndexEnd = (ushort)reader.ReadUInt16();
      // Clears the existing list instead of replacing it, so the list keeps its MinimumEntries and
      // MaximumEntries bounds.
      Results.Clear();
      // Treats everything left in the base stream as results. For example, a 30-byte stream leaves
      // 24 bytes after the 6-byte header for DpReadResult entries.
      while(reader.BaseStream.Position < reader.BaseStream.Length)
      {
        DpReadResult newFld = new DpReadResult();
        newFld.Unpack(reader);
        Results.Add(newFld);
      }
    }
    #endregion
  }
  /// <summary>
  /// GetLueDpReadResponse
  /// </summary>
  public sealed partial class GetLueDpReadResponse : PackableBase, IMessageResponse, IEquatable<GetLueDpReadResponse>
  {
    #region IHasByteLength Members
    /// <summary>
    /// Gets the length of the packed structure in bytes.
    /// </summary>
    public int GetByteLength()
    {
      int retVal = 0;

      retVal++; //: Table
      retVal++; //: Ram
      retVal += 2; //: IndexStart
      retVal += 2; //: IndexEnd
      // Example: if each result packed to 4 bytes, two results would give 1 + 1 + 2 + 2 + 8 = 14.
      for(int i = 0; i < Results.Count; i++)
        retVal += Results[i].GetByteLength();
      return retVal;
    }
    #endregion

    #region ICloneable Members
    /// <summary>
    /// Gets a deep copy of the GetLueDpReadResponse
    /// </summary>
    public new GetLueDpReadResponse Clone()
    {
      GetLueDpReadResponse retVal = new GetLueDpReadResponse();
      retVal.Table = Table;
      retVal.Ram = Ram;
      retVal.IndexStart = IndexStart;
      retVal.IndexEnd = IndexEnd;
      // Uses Results.Clone() instead of sharing the list reference; the assignment runs through
      // the Results setter and its bound checks, so the cloned list must keep the same entry
      // bounds.
      retVal.Results = Results.Clone();
      return retVal;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion
  }
}
