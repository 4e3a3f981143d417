/*
 * Wraps one logged message for display in a WPF list, decoding its header once at construction and
 * exposing read-only text and brush properties for data binding. The constructor unpacks the
 * header, builds a title from it, then renders the raw bytes as a hex block whose line width is
 * chosen to keep the block short. All three brush properties pick a color with the same four-way
 * rule: sent or undecodable, autonomous, invalid return code, or otherwise. Changing IsExpanded
 * raises change notifications so bound views re-read the properties that depend on it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.Windows;
using System.Windows.Media;

namespace SharedControls
{
    public class MessageLogDisplayEntry : INotifyPropertyChanged
    {
        /// <summary>
        /// Line-count ceiling that GetNumBytesPerLine tries to stay within when choosing how many
        /// bytes go on each hex line.
        /// </summary>
        private const int MaxBytesLines = 17;
        #region private fields
        private bool isExpanded = false;
        #endregion private fields

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #region constructor
        public MessageLogDisplayEntry(MessageLogEntry entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }
            
            // Entry must be set before the Initialize steps because each of them reads it, and the
            // header must be unpacked before the title is built because the title reads Header.
            Entry = entry;
            isExpanded = false;

            // Initialize the message header
            InitializeHeader();

            // Initialize the title
            InitializeTitle();

            // Initialize the bytes display string
            InitializeBytesDisplayString();
        }
        #endregion constructor

        #region display properties
        public MessageLogEntry Entry
        {
            get; private set;
        }

        public MessageHeader Header
        {
            get; private set;
        }

        public string Title
        {
            get; private set;
        }

        public string BytesString
        {
            get; private set;
        }

        public string TimestampString
        {
            get
            {
                // The FF specifier prints up to two digits of fractional seconds and omits
                // trailing zeros.
                return Entry.TimeStamp.ToString("HH:mm:ss:FF");
            }
        }

        public bool IsExpanded
        {
            get
            {
                return isExpanded;
            }
            set
            {
                isExpanded = value;
                // The derived properties have no setters of their own, so each one is announced
                // here; otherwise bindings on them would keep showing the old expansion state.
                OnPropertyChanged(new PropertyChangedEventArgs("IsExpanded"));
                OnPropertyChanged(new PropertyChangedEventArgs("BytesVisibility"));
                OnPropertyChanged(new PropertyChangedEventArgs("DisplayFontStyle"));
                OnPropertyChanged(new PropertyChangedEventArgs("ForegroundBrush"));
                OnPropertyChanged(new PropertyChangedEventArgs("HoverBackgroundBrush"));
                OnPropertyChanged(new PropertyChangedEventArgs("HoverBorderBrush"));
            }
        }

        public Visibility BytesVisibility
        {
            get
            {
                // Collapsed rather than Hidden, so a folded entry's byte block takes no layout
                // space.
                return IsExpanded ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public System.Windows.FontStyle DisplayFontStyle
        {
            get
            {
                return IsExpanded ? FontStyles.Italic : FontStyles.Normal;
            }
        }

        public Brush ForegroundBrush
        {
            get
            {
                // The null check comes first so the later branches can safely read Header. Branch
                // order decides ties: an autonomous message with an invalid return code still gets
                // the autonomous color.
                if ((Header == null) || (Entry.IsSent))
                {
                    return Brushes.Black;
                }
                else if (Header.IsMessageIDAutonomous)
                {
                    // Dark blue for autonomous messages, dark red for an invalid return code, and
                    // dark green for the rest.
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0, 100));
                }
                else if (!Header.IsReturnCodeValid)
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 100, 0, 0));
                }
                else
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 100, 0));
                }
            }
        }

        public Brush HoverBackgroundBrush
        {
            get
            {
                if ((Header == null) || (Entry.IsSent))
                {
                    // Pale tints using the same branch order as ForegroundBrush, so hover shading
                    // matches the text color scheme.
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 240, 240, 236));
                }
                else if (Header.IsMessageIDAutonomous)
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 240, 240, 252));
                }
                else if (!Header.IsReturnCodeValid)
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 252, 240, 240));
                }
                else
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 240, 252, 240));
                }
            }
        }

        public Brush HoverBorderBrush
        {
            get
            {
                if ((Header == null) || (Entry.IsSent))
                {
                    // Border tints follow the same four cases, slightly darker than the hover
                    // background.
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 210, 210, 210));
                }
                else if (Header.IsMessageIDAutonomous)
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 210, 210, 230));
                }
                else if (!Header.IsReturnCodeValid)
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 230, 210, 210));
                }
                else
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 210, 230, 210));
                }
            }
        }

        #endregion display properties

        #region public functions
        public void ToggleExpanded()
        {
            // Goes through the setter so that every dependent property notification is raised.
            IsExpanded = !IsExpanded;
        }
        #endregion public functions

        #region protected functions
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Raise the PropertyChanged event
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }
        #endregion protected functions

        #region private functions
        private void InitializeHeader()
        {
            try
            {
                // Any exception from Unpack is caught and Header is left null, which the title and
                // brush properties treat as a malformed message.
                Header = MessageHeader.Unpack(Entry.Message, Entry.IsSent);
            }
            catch
            {
                // If we get ANY exception, just set the header to null. This is not a valid message.
                Header = null;
            }
        }

        private void InitializeTitle()
        {
            if (Header == null)
            {
                // This is not a valid message. Just display the bytes.
                Title = "Unknown Message (Bad Message Header)";
            }
            else
            {
                // First, get the message descriptor
                IMessageDescriptor messageDescriptor = Entry.OltConnection.MessageManagement.GetMessageDescriptor(Header.MessageID);
                // Example: a sent message with ID 5 and tag 3 whose descriptor is missing produces
                // "Request: Unknown <Type 5> Tag 3".
                Title = String.Format("{0}: {1} <Type {2}> Tag {3}", Entry.IsSent ? "Request" : "Received",
                                      (messageDescriptor == null) ? "Unknown" : messageDescriptor.LongName,
                                      Header.MessageID, Header.CorrelationTag);
                if (Header.HasReturnCode)
                {
                    // A suffix is appended only when the header carries a return code, giving for
                    // example "... Tag 3 - " followed by the code's name.
                    Title += String.Format(" - {0}", Header.GetReturnCodeName());
                }
            }
        }

        private void InitializeBytesDisplayString()
        {
            int numBytesPerLine = GetNumBytesPerLine();
            StringBuilder builder = new StringBuilder();
            int currentByte = 0;
            // Example with 20 bytes at 8 per line: the lines hold 8, 8 and 4 bytes, and each full
            // line ends with the group-separating space. At 16 per line, the extra space after
            // every eighth byte splits each line into two groups of 8.
            foreach (byte byt in Entry.Message)
            {
                // A newline is written only when a new line starts after some output already
                // exists, so the string never begins with a newline. An empty message yields an
                // empty string.
                if ((builder.Length > 0) && (currentByte == 0))
                {
                    builder.Append(Environment.NewLine);
                }
                if (currentByte > 0)
                {
                    builder.Append(" ");
                }
                builder.AppendFormat("{0:X2}", byt);
                // Uses the position within the line, so groups of 8 restart with each line.
                if (currentByte % 8 == 7)
                {
                    builder.Append(" ");
                }
                // currentByte counts positions within the current line and wraps to 0 after the
                // last slot, which triggers the newline on the next byte.
                if (currentByte == (numBytesPerLine - 1))
                {
                    currentByte = 0;
                }
                else
                {
                    currentByte++;
                }
            }
            BytesString = builder.ToString();
        }

        /// <summary>
        /// Tries widths of 8, 16, 32 and 64 in turn and returns the first whose ceiling-divided
        /// line count is at most MaxBytesLines. For 200 bytes: 8 per line needs 25 lines, which is
        /// too many, and 16 per line needs 13, so the result is 16. Messages longer than 17 × 64 =
        /// 1088 bytes get 128 per line, with no further limit on the number of lines.
        /// </summary>
        private int GetNumBytesPerLine()
        {
            // Try setting the number of bytes per line to 8. It has to fit within MaxBytesLines.
            int totalLines = (Entry.Message.Length + 7) / 8;
            if (totalLines <= MaxBytesLines)
            {
                return 8;
            }
            // Try setting the number of bytes per line to 16. It has to fit within MaxBytesLines.
            totalLines = (Entry.Message.Length + 15) / 16;
            if (totalLines <= MaxBytesLines)
            {
                return 16;
            }
            // Try setting the number of bytes per line to 32. It has to fit within MaxBytesLines.
            totalLines = (Entry.Message.Length + 31) / 32;
            if (totalLines <= MaxBytesLines)
            {
                return 32;
            }
            // Try setting the number of bytes per line to 64. It has to fit within MaxBytesLines.
            totalLines = (Entry.Message.Length + 63) / 64;
            // This is the last width checked against the limit. Any message that fails here falls
            // through to 128 bytes per line.
            if (totalLines <= MaxBytesLines)
            {
                return 64;
            }
            // Settle for 128 bytes in a line.
            return 128;
        }
        #endregion private functions

    }
}
