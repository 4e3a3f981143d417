/*
 * Wraps one message's raw bytes with a timestamp and a direction, and derives from them on demand
 * a parsed header, a transaction type, a display colour and hex text. The header, the display
 * header and the body lines are cached in fields and built on first read. Setting Bytes or CorrTag
 * clears all three, so the next read rebuilds them from the current bytes. When ParseHeader fails
 * to unpack, it records the failure in error, which then drives the error colour and the
 * return-code text. Records sort by timestamp through CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace OltMessages
{
  /// <summary>
  /// Represents a message that has been serialized, timestamped, and
  /// has direction information, but no packet framing info.
  /// Also provides test for display.
  /// The display parameters are "double buffered" so other threads can always
  /// use this class without worry for real time updates.
  /// </summary>
  public class MessageRecord : IComparable
  {
    /// <summary>
    /// The message set whose names the display header shows; "Unknown" when not set.
    /// </summary>
    public static MessageManagement MessageManagement { get; set; }

    // ---------------------------------
    // -- Private Constants And Types --
    // ---------------------------------
    #region Private Constants And Types

    private const int MaxBodyLines = 17;

    #endregion
    // ------------------------------
    // -- Private Member Variables --
    // ------------------------------
    #region Private Member Variables

    private decimal timestamp;
    /// <summary>
    /// Stored from the constructor and returned by Ignore; nothing else in this class reads it.
    /// </summary>
    private bool ignore;
    /// <summary>
    /// Raw message bytes; the header and both display caches are derived from this array.
    /// </summary>
    private byte[] bytes;
    /// <summary>
    /// Parsed header cache; null means it is rebuilt from bytes on the next read.
    /// </summary>
    private MessageHeader header;

    // These are double buffered.
    private string displayHeader;
    /// <summary>
    /// Set by ParseHeader when unpacking throws and cleared at the start of each parse; while
    /// non-null, it replaces the return code in the display and marks a response as an error.
    /// </summary>
    private string error;
    private List<string> displayBodyLines;

    /// <summary>
    /// Picked by Color: black for sent messages, dark green for good responses, dark red for failed
    /// ones, dark blue for autonomous ones.
    /// </summary>
    private static readonly Color RequestColor = Color.Black;
    private static readonly Color ResponseColor = Color.DarkGreen;
    private static readonly Color AutoColor = Color.DarkBlue;
    private static readonly Color ErrorColor = Color.DarkRed;

    #endregion
    // ----------------------
    // -- Accessor Methods --
    // ----------------------
    #region Accessor Methods

    public decimal Time
    {
      get { return this.timestamp; }
      set { this.timestamp = value; }
    }

    public bool Ignore
    {
      get { return this.ignore; }
      set { this.ignore = value; }
    }

    public byte[] Bytes
    {
      get { return this.bytes; }
      // New bytes make every derived cache stale, so all three are dropped and rebuilt on the next
      // read.
      set { this.bytes = value; header = null; displayHeader = null; displayBodyLines = null; }
    }

    /// <summary>
    /// Decides Type before the header does, and ParseHeader passes it to the unpacker.
    /// </summary>
    public bool Sent { get; set; }

    /// <summary>
    /// Like the other header-backed getters, this parses the header on first use and reuses it
    /// afterwards.
    /// </summary>
    public ushort MessageID
    {
      get
      {
        if (this.header == null)
          this.header = ParseHeader();

        return this.header.MessageID;
      }
    }

    public ushort MessageLength
    {
      get
      {
        if (this.header == null)
          this.header = ParseHeader();

        return this.header.MessageLength;
      }
    }

    public ushort CorrTag
    {
      get
      {
        if (this.header == null)
          this.header = ParseHeader();

        return this.header.CorrelationTag;
      }
      set 
      {
        // Writes the tag big-endian into bytes 2 and 3: 0x1234 puts 0x12 at index 2 and 0x34 at
        // index 3. The array must be at least 4 bytes long, and since it is the array the
        // constructor received, the caller's buffer changes too.
        this.Bytes[2] = (byte)(value >> 8);
        this.Bytes[3] = (byte)(value & 0xFF);
        // The bytes changed under the caches, so the header and both display texts are dropped.
        header = null;
        displayHeader = null;
        displayBodyLines = null;
      }
    }

    public ushort RetCode
    {
      get
      {
        if (this.header == null)
          this.header = ParseHeader();

        // Any exception while reading the return code yields 0xFFFF instead of propagating.
        try
        {
          return (ushort)this.header.ReturnCode;
        }
        catch
        {
          return 0xFFFF;
        }
      }
    }

    public string DisplayHeader
    {
      get
      {
        // Built once and kept until Bytes or CorrTag clears it.
        if (this.displayHeader == null)
          this.displayHeader = GetDisplayHeader();

        return this.displayHeader;
      }
    }

    public List<string> DisplayBodyLines
    {
      get
      {
        if (this.displayBodyLines == null)
          this.displayBodyLines = GetDisplayBodyLines();

        return this.displayBodyLines;
      }
    }

    public MessageTransactionType Type
    {
      get
      {
        if (this.header == null)
          this.header = ParseHeader();

        // Direction comes first: anything sent is a Request whatever its ID. Received messages are
        // Autonomous when the header marks the ID that way, and Response otherwise.
        MessageTransactionType result = (Sent)
           ? MessageTransactionType.Request
           : ((header.IsMessageIDAutonomous)
             ? MessageTransactionType.Autonomous
             : MessageTransactionType.Response);

        return result;
      }
    }

    public Color Color
    {
      get
      {  
        switch (Type)
        {
          case MessageTransactionType.Request:
            return RequestColor;
          case MessageTransactionType.Response:
            // Only responses can get the error colour; a failed parse or an invalid return code
            // turns them dark red.
            return IsError ? ErrorColor : ResponseColor;
          case MessageTransactionType.Autonomous:
            return AutoColor;
          default:
            return RequestColor;
        }
      }
    }

    /// <summary>
    /// Determines whether this is not a valid response.
    /// In practice, it should never be the request.
    /// </summary>
    private bool IsError
    {
      get
      {
        // A failed header parse counts as an error before the return code is checked; Color reads
        // Type first, so the header is already parsed here.
        if (error != null)
          return true;

        if (header == null)
          this.header = ParseHeader();

        return !header.IsReturnCodeValid;
      }
    }

    #endregion

    // -------------------
    // -- Constructor(s)--
    // -------------------
    #region Constructor

    public MessageRecord(decimal time, byte[] msgBytes, bool sent, bool ignore)
    {
      this.timestamp = time;
      this.ignore = ignore;
      // The header is not parsed here but on first read, using the Sent value at that moment;
      // changing Sent later does not clear a cached header.
      this.Bytes = msgBytes;
      this.Sent = sent;
    }

    public MessageRecord(decimal time, byte[] msgBytes, bool sent)
      : this(time, msgBytes, sent, false)
    { }

    public MessageRecord(decimal time, byte[] msgBytes)
      : this(time, msgBytes, true, false)
    { }

    #endregion

    // --------------------
    // -- Public Methods --
    // --------------------
    #region Public Methods

    public string GetDescription()
    {
      StringBuilder result = new StringBuilder();

      result.Append(DisplayHeader + Environment.NewLine);
      foreach (string bodyLine in DisplayBodyLines)
        result.Append("  " + bodyLine + Environment.NewLine);

      return result.ToString();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Clears error before unpacking, so bytes that now parse drop the old message. On any
    /// exception, it records the error and returns a default-constructed header so the getters
    /// still have something to read.
    /// </summary>
    private MessageHeader ParseHeader()
    {
      // Unpack the Tip Message Header.
      try
      {
        error = null;
        return MessageHeader.Unpack(this.bytes, this.Sent);
      }
      catch
      {
        error = "Incorrect Message Length";
        return new MessageHeader();
      }
    }

    // This method is here for reference when we have
    // actual double buffered data.  But not during ctor since
    // it double buffers to start.
    private void CacheText()
    {
      displayHeader = GetDisplayHeader();
      displayBodyLines = GetDisplayBodyLines();
    }

    private string GetDisplayHeader()
    {
      // With no MessageManagement set, the name falls back to Unknown, e.g. ID 5 with tag 7 reads
      // "Unknown <Type 5> Tag 7".
      string msgName = MessageManagement != null ? MessageManagement.GetMessageName(this.MessageID) : "Unknown";
      string buffer = string.Format("{0} <Type {1}> Tag {2}", msgName, MessageID, CorrTag);

      // Only received, non-autonomous messages get the return-code suffix.
      if (Type == MessageTransactionType.Response)
        buffer += " - " + GetRetCodeString();

      return buffer;
    }

    private string GetRetCodeString()
    {
      // A parse error replaces the return-code text entirely.
      if (this.error != null)
        return error;

      try
      {
        // Falls back to the numeric code when no name can be produced for it.
        return MessageHeader.GetReturnCodeName((OltCommunicationLib.ReturnCodes)this.RetCode);
      }
      catch
      {
        return this.RetCode.ToString();
      }
    }

    /// <summary>
    /// Picks the smallest width among 8, 16, 32 and 64 bytes that fits the message in at most
    /// MaxBodyLines lines, else 128. For 200 bytes, a width of 8 needs 25 lines and a width of 16
    /// needs 13, so 16 is chosen.
    /// </summary>
    private int GetNumBytesPerLine()
    {
      // (n + 7) / 8 is the ceiling of n / 8 in integer arithmetic; the steps below use the same
      // pattern.
      int lines = (bytes.Length + 7) / 8;
      if (lines <= MaxBodyLines)
        return 8;

      lines = (bytes.Length + 15) / 16;
      if (lines <= MaxBodyLines)
        return 16;

      lines = (bytes.Length + 31) / 32;
      if (lines <= MaxBodyLines)
        return 32;

      lines = (bytes.Length + 63) / 64;
      if (lines <= MaxBodyLines)
        return 64;

      // Any message over 64 * 17 = 1088 bytes gets 128 per line; with no further check, one over
      // 2176 bytes runs past MaxBodyLines lines.
      return 128;
    }

    private List<string> GetDisplayBodyLines()
    {
      List<string> result = new List<string>();

      int bytesPerLine = GetNumBytesPerLine(); 
      string lineText = "";
      // Counts bytes within the current line, not across the whole message.
      int index = 0;
      foreach (byte value in bytes)
      {
        #region Display Bytes as Friendly Hex
        if (lineText != "")
          lineText += " ";

        lineText += value.ToString("X2");

        // An extra space after every eighth byte of a line splits the hex into groups of eight.
        // For example, ten bytes at width 16 read "00 01 02 03 04 05 06 07  08 09".
        if (index % 8 == 7)
          lineText += " ";
        #endregion

        #region Next Line
        // A full line is emitted and index resets, so grouping restarts on each line.
        if (index == bytesPerLine - 1)
        {
          result.Add(lineText);
          lineText = "";
          index = 0;
        }
        else
          index++;
        #endregion
      }

      // Emits the last partial line; an empty byte array produces no lines at all.
      if (lineText != "")
        result.Add(lineText);

      return result;
    }

    #endregion

    #region IComparable Members

    /// <summary>
    /// Orders by Time only, so equal timestamps compare as 0; anything that isn't a MessageRecord,
    /// null included, throws.
    /// </summary>
    public int CompareTo(object obj)
    {
      if (obj is MessageRecord)
      {
        MessageRecord recordObj = obj as MessageRecord;
        return (this.Time.CompareTo(recordObj.Time));
      }
      else
        throw new System.ApplicationException("Object is not a MessageRecord");
    }

    #endregion
  }
}
