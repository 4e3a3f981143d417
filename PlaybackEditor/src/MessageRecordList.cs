using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using Ixnedex.Host.HostLibs;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Utilities.ExtensionsString;
using OltCommunicationLib;

namespace PlaybackEditor
{
  /// <summary>
  /// A list of MessageRecords. Replaces the explicit List<MessageRecord>
  /// 
  /// This serves as the interface to the control used to view the list
  /// and controls which serialization methods are employed. Interaction
  /// with this list does not directly account for changes made to
  /// messages themselves, but any changes requiring resorting of the
  /// list are valid outside events and have views forced to refresh.
  /// </summary>
  public class MessageRecordList : List<MessageRecord>, IMessageRecordList, INotifyPropertyChanged
  {
    /// <summary>
    /// The hosted Windows Forms control is exposed so WPF can place it, while NonWpfListControl
    /// reaches the same MessageList to keep it in step with this list.
    /// </summary>
    public WindowsFormsHost ListControl { get; set; } // Provided for WPF-friendly interface
    public MessageList NonWpfListControl { get { return (MessageList) ListControl.Child; } }
    public string File { get; set; }
    /// <summary>
    /// Depends on IsModified, which is why the IsModified setter also raises a change for Name. An
    /// unsaved list with edits shows as "Untitled*".
    /// </summary>
    public string Name { get { return (File != null ? Path.GetFileName(File) : "Untitled") + (IsModified ? "*" : ""); } }
    public MessageRecord First { get { return (Count > 0) ? this[0] : null; } }
    public MessageRecord Last { get { return (Count > 0) ? this[Count - 1] : null; } }

    private bool modified;
    public bool IsModified {
      get
      {
        return modified;
      }
      set
      {
        // Change events fire only on a real transition, but the sort below runs on every set to
        // true. Every Add, Remove and edit operation therefore leaves both this list and the
        // control ordered by time.
        if (modified != value)
        {
          modified = value;
          NotifyPropertyChanged("IsModified");
          NotifyPropertyChanged("Name");
        }

        // Always resort in case a message changed time
        if (modified)
          SortByTime();
      }
    }

    /// <summary>
    /// Change notification event to allow updating of GUI as file information changes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Creates a new MessageRecordList from nothing
    /// </summary>
    public MessageRecordList()
    {
      File = null;

      ListControl = new WindowsFormsHost();
      ListControl.Child = new MessageList();
    }

    /// <summary>
    /// Creates a new MessageRecordList pre-populated with existing MessageRecords
    /// </summary>
    /// <param name="msgs"></param>
    public MessageRecordList(IEnumerable<MessageRecord> msgs) : this()
    {
      foreach (MessageRecord msg in msgs)
        Add(msg);

      // Each Add above sets IsModified to true, so it is cleared here: a list built from existing
      // records starts out unmodified.
      IsModified = false;
    }

    /// <summary>
    /// Creates a new MessageRecordList from a playback file
    /// </summary>
    public MessageRecordList(string filename) : this()
    {
      Load(filename);
      // File is set only after Load returns. Load reports errors itself and does not throw, so
      // File is set even when reading failed.
      File = filename;
    }

    /// <summary>
    /// (Re)Loads a MessageRecordList from a playback file
    /// </summary>
    /// <param name="filename"></param>
    public void Load(string filename)
    {
      try
      {
        using (Stream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
        {
          foreach (MessageRecord msg in this.ToList())
            Remove(msg);
          Load(fileStream);
          // Cleared after the stream load, because every Add during loading sets it to true.
          IsModified = false;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show("Error loading file \"" + filename + "\":\n\n" + ex.Message, "Load Error");
      }
    }

    /// <summary>
    /// Saves a MessageRecordList to a playback file
    /// </summary>
    /// <param name="filename"></param>
    public void Save(string filename)
    {
      try
      {
        using (Stream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
        {
          Save(fileStream);
          // Cleared only if writing completed without throwing.
          IsModified = false;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show("Error saving file \"" + filename + "\":\n\n" + ex.Message, "Save Error");
      }
    }

    /// <summary>
    /// Adds a packet to the end of the list based on its parts
    /// </summary>
    public void Add(decimal time, byte[] msgBytes, bool sent, bool ignore, IList<string> comments)
    {
      Add(new MessageRecord(time, msgBytes, sent, ignore, comments));
    }

    /// <summary>
    /// Adds a packet to the end of the list based on its parts
    /// </summary>
    public void Add(decimal time, byte[] msgBytes, bool sent, bool ignore)
    {
      Add(new MessageRecord(time, msgBytes, sent, ignore));
    }

    /// <summary>
    /// Adds a packet with its type defaulting to none and ignore defaulting to false
    /// </summary>
    public void Add(decimal time, byte[] msgBytes, bool sent)
    {
      Add(new MessageRecord(time, msgBytes, sent));
    }

    /// <summary>
    /// Adds a packet with its sent status defaulting to Autonomous, type defaulting to none,
    /// and ignore defaulting to false
    /// </summary>
    public void Add(decimal time, byte[] msgBytes)
    {
      Add(new MessageRecord(time, msgBytes));
    }


    /// <summary>
    /// Moves a given message up one, using the delta time math from the mockup
    /// </summary>
    public void MoveUp(MessageRecord msg)
    {
      // The moved message takes its predecessor's time. The predecessor is pushed past it by the
      // gap the moved message had to its successor, and the resort in IsModified swaps their
      // order. For times 10, 20, 35 with 20 moved up, the new times are 10 (moved) and 25 (old
      // predecessor), with 35 unchanged.
      int idx = IndexOf(msg);
      decimal prevTime = msg.Time;

      if (idx - 1 >= 0)
      {
        msg.Time = this[idx - 1].Time;
        // With no successor there is no gap to carry over, so the two times simply swap.
        if (idx + 1 < Count)
          this[idx - 1].Time += (this[idx + 1].Time - prevTime);
        else
          this[idx - 1].Time = prevTime;

        IsModified = true;
      }
    }

    /// <summary>
    /// Moves a given message down one, using the delta time math from the mockup
    /// </summary>
    public void MoveDown(MessageRecord msg)
    {
      // Mirror of MoveUp. For times 10, 20, 35, 50 with 20 moved down, the successor becomes 20
      // and the moved message becomes 20 + (50 - 35) = 35.
      int idx = IndexOf(msg);

      if (idx + 1 < Count)
      {
        decimal prevTime = this[idx + 1].Time;
        this[idx + 1].Time = msg.Time;
        if (idx + 2 < Count)
          msg.Time += (this[idx + 2].Time - prevTime);
        else
          msg.Time = prevTime;

        IsModified = true;
      }
    }

    /// <summary>
    /// Adds the specified value to times of all messages that satisfy the filter.
    /// </summary>
    /// <param name="delta"></param>
    /// <param name="filter"></param>
    public void AdjustStartTime(decimal delta, Func<MessageRecord, bool> filter)
    {
      foreach (MessageRecord msg in this.Where(filter))
        msg.Time += delta;

      IsModified = true;
    }

    /// <summary>
    /// Sets the time of each message in this to the given start and
    /// sets the start time of each subsequent message to a fixed offset.
    /// Use to 'compress' messages for testing.
    /// Matching messages keep their offset to the message they answer in order to
    /// reconcile requests/responses.
    /// </summary>
    /// <param name="start"></param>
    /// <param name="interval"></param>
    /// <param name="filter"></param>
    public void StepTime(decimal start, decimal interval, Func<MessageRecord, bool> filter)
    {
      // msgs holds filtered messages not yet placed. A match is retimed only if it also passed the
      // filter and is still unplaced.
      List<MessageRecord> msgs   = new List<MessageRecord>(this.Where(filter));
      List<MessageRecord> matchd = new List<MessageRecord>();
      decimal curr = start;
      
      MessageRecord match;
      foreach (MessageRecord msg in this.Where(filter))
      {
        // A match placed together with its partner is skipped, so each pair consumes only one
        // interval step.
        if (!matchd.Contains(msg))
        {
          match = FindMatch(msg);
          if (match != null && msgs.Contains(match))
          {
            // If we can find a match here, build the range around it
            match.Time = curr + match.Time - msg.Time;
            msgs.Remove(match);
            matchd.Add(match);
          }

          msg.Time = curr;
          msgs.Remove(msg);
          matchd.Add(msg);

          curr += interval; // Increment our reference time
        }
      }

      IsModified = true;
    }

    /// <summary>
    /// Merges the passed list into this list using the mode given.
    /// 
    /// Append y to x so record times of old x msgs stay the same,
    /// and new msgs are offset by the last record time of old x msgs,
    /// plus the given offset.
    /// 
    /// Integrate interleaves the lists with a time offset.
    /// The passed list is treated as a perfect overlay of the current
    /// list by time and may cause unintended resequencing.
    /// 
    /// Prepend y to x so that record times of old x msgs are offset by
    /// the last record time of y, plus the given offset
    /// </summary>
    /// <param name="list"></param>
    /// <param name="mode"></param>
    /// <param name="offset"></param>
    public void Merge(IMessageRecordList list, MergeMode mode, decimal offset)
    {
      switch (mode)
      {
        case MergeMode.Append:
          // The base is taken before any message is added. Appending to an empty list offsets only
          // by offset.
          decimal appendBase = (Last != null ? Last.Time : 0m) + offset;
          // Incoming records are retimed in place and added as the same objects, not copies made
          // here.
          foreach (MessageRecord msg in list)
          {
            msg.Time += appendBase;
            Add(msg);
          }
          break;

        // Only shifted. Ordering among the existing messages comes from the resort triggered by
        // each Add.
        case MergeMode.Integrate:
          foreach (MessageRecord msg in list)
          {
            msg.Time += offset;
            Add(msg);
          }
          break;

        case MergeMode.Prepend:
          // The existing messages are shifted past the incoming list's last time first. The
          // incoming messages keep their times and sort ahead of them.
          foreach (MessageRecord msg in this)
            msg.Time += ((list.Last != null ? list.Last.Time : 0m) + offset);

          foreach (MessageRecord msg in list)
            Add(msg);
          break;

        default:
          throw new NotSupportedException("Unknown MergeMode");
      }
    }

    /// <summary>
    /// Calls ForAllMacs() and returns a list of unique MAC addresses.
    /// </summary>
    public IEnumerable<MacAddress> GetMacs(MessageManagement msgMgmt)
    {
      List<MacAddress> macs = new List<MacAddress>();

      ForAllMacs(
        msgMgmt,
        m =>
        {
          // Linear Contains keeps first-seen order and removes duplicates; cost grows with the
          // square of the number of distinct addresses.
          if (!macs.Contains(m))
            macs.Add(m);
        }
      );

      return macs;
    }

    /// <summary>
    /// Changes every instance of the macs in the param list, replacing
    /// the left address with the right when it matches, based on the
    /// state of the message at the time the function is called
    /// </summary>
    /// <param name="msgMgmt"></param>
    /// <param name="macs"></param>
    public void ReplaceMacs(MessageManagement msgMgmt, params Pair<MacAddress, MacAddress>[] macs)
    {
      MessageHeader msgHeader;
      IMessagePart pkt;

      MessageWalker walker;

      Action<MessageElement> dontProcessMessageElementContents = a => { };
      Action<MessageElement> walkAction =
            // Replace if the current MAC == any first and it's the last match in the list
        elem =>
        {
          if (FieldIsMac(elem))
          {
            int i = Array.FindLastIndex(macs, p => p.First == (MacAddress) elem.Value);
            if (i >= 0)
              elem.Value = macs[i].Second;
          }
        };

      foreach (MessageRecord msg in this)
      {
        // The header is read before the walk so it can be packed again unchanged in front of the
        // rewritten body.
        msgHeader = msg.GetMessageHeader();
        pkt = msg.GetMessageStructure(msgMgmt);

        if (pkt != null)
        {
          walker = new MessageWalker(msgMgmt, pkt) { RecurseWellKnownTypes = true };
          walker.Walk(dontProcessMessageElementContents, walkAction, dontProcessMessageElementContents);

          // Bytes are rebuilt from the walked structure, header first, then the body in big-endian
          // order. Messages whose structure cannot be obtained keep their bytes untouched.
          using (MemoryStream os = new MemoryStream())
          {
            msgHeader.Pack(os);
            pkt.Pack(new BigEndianBinaryWriter(os));
            msg.Bytes = os.ToArray();
          }
        }
      }

      IsModified = true;
    }

    /// <summary>
    /// Changes the CorrTags to increment by step and begin at start
    /// Corresponding Request/Response messages have their tags changed by the same amount
    /// </summary>
    /// <param name="start"></param>
    /// <param name="step"></param>
    public void AdjustCorrTags(ushort start, ushort step)
    {
      List<MessageRecord> matchd = new List<MessageRecord>();
      MessageRecord match;

      // Tags are assigned in list order (time order). A request and its response share one tag.
      // For start 1 and step 2, the pairs and lone messages get 1, 3, 5 and so on.
      foreach (MessageRecord msg in this)
      {
        if (!matchd.Contains(msg))
        {
          // The match must be found before msg.CorrTag changes, because FindMatch compares on
          // CorrTag.
          match = FindMatch(msg);

          msg.CorrTag = start;
          matchd.Add(msg);

          if (match != null)
          {
            match.CorrTag = start;
            matchd.Add(match);
          }

          // ushort compound addition wraps past 65535 in an unchecked context.
          start += step;
        }
      }

      IsModified = true;
    }

    #region MessageRecordList/MessageList control interaction

    /// <summary>
    /// Appends the packet to the end of the list, making sure the backend
    /// MessageList is updated as well (since the underlying data is
    /// a 'normal' list and not an ObservableCollection and there's no
    /// convenient way to extend List
    /// </summary>
    /// <param name="item"></param>
    public new void Add(MessageRecord item)
    {
      base.Add(item);
      // The base List does not notify, so the control is updated by hand on every add and remove.
      NonWpfListControl.Add(item);
      IsModified = true;
    }

    /// <summary>
    /// See the overload of Add() for a rationale. Basically an overload
    /// to bring append to the LV.
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public new bool Remove(MessageRecord item)
    {
      bool rtn = base.Remove(item);
      NonWpfListControl.Remove(item);
      IsModified = true;

      return rtn;
    }

    /// <summary>
    /// Sorts the list *into* itself, updating the control as well.
    /// </summary>
    private void SortByTime()
    {
      // Sort by underlying time
      util.InsertionSort(this, (m1, m2) => m1.CompareTo(m2));
      NonWpfListControl.SortByTime();
    }
    #endregion

    /// <summary>
    /// Tries to find a message that matches the passed one as both an initiator
    /// and responder (as long as they're not special sections).
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    private MessageRecord FindMatch(MessageRecord msg)
    {
      foreach (MessageRecord match in this)
      {
        // Matching needs the same MessageID and CorrTag and opposite Request/Response types. The
        // first such message in list order is returned.
        if (msg.MessageID == match.MessageID
          && msg.CorrTag == match.CorrTag
          && ((msg.Type == MessageTransactionType.Request && match.Type == MessageTransactionType.Response)
            || (msg.Type == MessageTransactionType.Response && match.Type == MessageTransactionType.Request))
        )
        {
          return match;
        }
      }

      return null;
    }

    private bool FieldIsMac(MessageElement elem)
    {
      // Only fields that can be both read and written count, so ReplaceMacs never sees a MAC it
      // cannot set.
      return elem.Field.CanGetValue && elem.Field.CanSetValue && elem.Value is MacAddress;
    }

    private void ForAllMacs(MessageManagement msgMgmt, Action<MacAddress> act)
    {
      IMessagePart pkt;
      MessageWalker walker;

      Action<MessageElement> dontProcessMessageElementContents = a => { };
      Action<MessageElement> walkAction =
        elem => { if (FieldIsMac(elem)) act((MacAddress) elem.Value); };

      foreach (MessageRecord msg in this)
      {
        pkt = msg.GetMessageStructure(msgMgmt);

        if (pkt != null)
        {
          walker = new MessageWalker(msgMgmt, pkt) { RecurseWellKnownTypes = true };
          walker.Walk(dontProcessMessageElementContents, walkAction, dontProcessMessageElementContents);
        }
      }
    }

    /// <summary>
    /// Writes our messages to a textfile, generating the comments, receipt times, types, and bytes.
    /// </summary>
    /// <param name="outStream"></param>
    private void Save(Stream outStream)
    {
      StreamWriter writer = new StreamWriter(outStream);
      // The writer is never disposed, which would close a stream owned by the caller. AutoFlush
      // keeps its buffer from being lost.
      writer.AutoFlush = true;

      foreach (MessageRecord msg in this)
      {
        foreach (string comment in msg.Comments)
          writer.WriteLine("#" + comment);

        if (msg.Ignore)
          writer.Write("I ");
        
        writer.Write(msg.Time.ToString());
        writer.Write(" ");
        switch (msg.Type)
        {
          case MessageTransactionType.Request:
            writer.Write("T ");
            break;
          case MessageTransactionType.Response:
            writer.Write("R ");
            break;
          case MessageTransactionType.Autonomous:
            writer.Write("A ");
            break;
          default:
            throw new InvalidEnumArgumentException();
        }
        foreach (byte b in msg.Bytes)
          writer.Write(b.ToString("X2"));
        writer.WriteLine();
      }
    }

    /// <summary>
    /// Reads messages from a textfile, reading time, type, and format data which were
    /// not recorded anywhere else.
    /// </summary>
    /// <param name="inStream"></param>
    private void Load(Stream inStream)
    {
      StreamReader reader = new StreamReader(inStream);
      string line;
      string data = "";

      List<string> comments = new List<string>();

      while (!reader.EndOfStream)
      {
        line = reader.ReadLine();
        // Text after the first '#' on a line is a comment and the text before it is data.
        data = line.BeforeFirst('#');
        comments.Add(line.AfterFirst('#'));

        // A backslash continues the record: everything from it onward is dropped and the data of
        // the next line is appended, so a record may span several lines.
        while (data.IndexOf('\\') != -1)
        {
          data = data.BeforeFirst('\\');
          line = reader.ReadLine();
          data += line.BeforeFirst('#');
          comments.Add(line.AfterFirst('#'));
        }

        // Lines with no data, such as comment-only or blank lines, only collect comments. These
        // comments attach to the next record.
        if (data.Length != 0)
        {
          decimal microtime = 0;
          byte[] bytes = {};
          bool sent;
          bool ignore = false;
          char type;

          // Get rid of tabs
          data = data.Replace("\t", " ");

          // Get rid of newline characters
          data = data.Replace("\n", " ");

          // If the type is Ignore, set the flag and proceed as normal
          type = data.ToUpper()[0];
          if (type == 'I')
          {
            ignore = true;
            // Skips "I" plus a single separator, so the ignore marker must be followed by exactly
            // one space or tab.
            data = data.Substring(2);
          }

          microtime = decimal.Parse(data.Split(' ')[0]);

          // Keeps everything from the first space onward; the spaces are stripped next.
          data = data.Substring(data.IndexOf(' '));

          // Get rid of spaces
          data = data.Replace(" ", "");
          type = data.ToUpper()[0];
          sent = true;

          // T is a sent request, while R and A are received. Any other first character is treated
          // as sent and left in place as hex data.
          if (type == 'R' || type == 'A')
            sent = false;

          if (type == 'R' || type == 'A' || type == 'T')
            data = data.Substring(1);

          // Integer division drops a trailing odd hex digit.
          bytes = new byte[data.Length / 2];
          for (int i = 0; i < bytes.Length; i++)
            bytes[i] = byte.Parse(data.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);

          // Clean out the empty last one
          comments.RemoveAll(s => s == "");
          
          Add(microtime, bytes, sent, ignore, comments);
          data = "";
          // Comments are cleared only after a record is added, so comments from skipped lines
          // carry forward.
          comments.Clear(); // Clean old comments out
        }
      } // while
    } // Load(inStream)

    /// <summary>
    /// Fires the notification event, passing the property name. Use with caution.
    /// </summary>
    private void NotifyPropertyChanged(String name)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(name));
    }
  }

}
