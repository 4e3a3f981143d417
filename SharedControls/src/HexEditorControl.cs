using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SharedControls
{
    /// <summary>
    /// WPF hex editor for a list of bytes: the bytes are shown as "00 1A FF ..." and can be typed
    /// over. Text that parses to whole bytes within MinLength..MaxLength becomes the new Value and
    /// raises ValueChanged; other text leaves Value as it was.
    /// </summary>
    public class HexEditorControl : UserControl
    {
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(HexEditorControl));

        private readonly TextBox txtMain;
        private IList<byte> value = new List<byte>();
        private int suppressTextChanged;

        public HexEditorControl()
        {
            MinLength = 0;
            MaxLength = int.MaxValue;
            txtMain = new TextBox()
            {
                FontFamily = new FontFamily("Courier New"),
                TextWrapping = TextWrapping.Wrap,
                AcceptsReturn = false,
                Background = Brushes.Transparent,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            };
            txtMain.TextChanged += TextChangedByUser;
            Content = txtMain;
        }

        public event RoutedEventHandler ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        /// <summary>
        /// The edited bytes. Setting it shows the new bytes without raising ValueChanged.
        /// </summary>
        public IList<byte> Value
        {
            get { return value; }
            set
            {
                this.value = value == null ? new List<byte>() : new List<byte>(value);
                suppressTextChanged++;
                txtMain.Text = Format(this.value);
                suppressTextChanged--;
            }
        }

        public bool IsReadOnly
        {
            get { return txtMain.IsReadOnly; }
            set { txtMain.IsReadOnly = value; }
        }

        public int MinLength { get; set; }

        public int MaxLength { get; set; }

        /// <summary>
        /// Selects the given bytes (start and count in bytes).
        /// </summary>
        public void Select(int start, int length)
        {
            int textStart = Math.Min(start * 3, txtMain.Text.Length);
            int textLength = Math.Max(0, Math.Min(length * 3 - 1, txtMain.Text.Length - textStart));
            txtMain.Select(textStart, textLength);
        }

        private static string Format(IEnumerable<byte> bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")).ToArray());
        }

        /// <summary>
        /// Reads hex text; white space between bytes is optional. Returns null for text that is not
        /// whole bytes.
        /// </summary>
        internal static List<byte> Parse(string text)
        {
            string digits = new string((text ?? "").Where(c => !char.IsWhiteSpace(c)).ToArray());
            if (digits.Length % 2 != 0)
                return null;
            List<byte> bytes = new List<byte>(digits.Length / 2);
            for (int i = 0; i < digits.Length; i += 2)
            {
                byte b;
                if (!byte.TryParse(digits.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b))
                    return null;
                bytes.Add(b);
            }
            return bytes;
        }

        private void TextChangedByUser(object sender, TextChangedEventArgs e)
        {
            if (suppressTextChanged > 0)
                return;
            List<byte> parsed = Parse(txtMain.Text);
            if (parsed == null || parsed.Count < MinLength || parsed.Count > MaxLength)
                return;
            if (parsed.SequenceEqual(value))
                return;
            value = parsed;
            RaiseEvent(new RoutedEventArgs(ValueChangedEvent, this));
        }
    }
}
