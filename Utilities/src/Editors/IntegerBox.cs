using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Utilities.Editors
{
    /// <summary>
    /// WPF text box editing an integer value between MinValue and MaxValue. The text is committed
    /// on Enter or when focus leaves; text that does not parse puts the old value back, and a value
    /// out of range is clamped. DisplayMode chooses decimal ("258"), hex ("0x102"), or the value's
    /// bytes one by one (DecSplitBytes "1.2", HexSplitBytes "01 02").
    /// </summary>
    public class IntegerBox : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(decimal), typeof(IntegerBox),
            new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChanged, CoerceValueProperty));

        private IntegerBoxDisplayMode displayMode = IntegerBoxDisplayMode.Decimal;
        private decimal minValue = 0;
        private decimal maxValue = uint.MaxValue;

        public event EventHandler ValueChanged;

        public IntegerBox()
        {
            Text = FormatValue(0);
        }

        public decimal Value
        {
            get { return (decimal)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public decimal MinValue
        {
            get { return minValue; }
            set { minValue = value; CoerceValue(ValueProperty); }
        }

        public decimal MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; CoerceValue(ValueProperty); }
        }

        public IntegerBoxDisplayMode DisplayMode
        {
            get { return displayMode; }
            set
            {
                displayMode = value;
                Text = FormatValue(Value);
            }
        }

        private static object CoerceValueProperty(DependencyObject d, object baseValue)
        {
            IntegerBox box = (IntegerBox)d;
            decimal v = decimal.Truncate((decimal)baseValue);
            if (v < box.minValue) v = box.minValue;
            if (v > box.maxValue) v = box.maxValue;
            return v;
        }

        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IntegerBox box = (IntegerBox)d;
            box.Text = box.FormatValue((decimal)e.NewValue);
            if (box.ValueChanged != null)
                box.ValueChanged(box, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                Commit();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            Commit();
            base.OnLostKeyboardFocus(e);
        }

        private void Commit()
        {
            decimal parsed;
            if (TryParse(Text, out parsed))
                Value = parsed;
            // An unchanged or refused value still rewrites the text in the display format.
            Text = FormatValue(Value);
        }

        private int ByteCount
        {
            get
            {
                decimal max = Math.Max(Math.Abs(maxValue), Math.Abs(minValue));
                int count = 1;
                while (count < 8 && max > (1UL << (8 * count)) - 1)
                    count++;
                return count;
            }
        }

        private string FormatValue(decimal value)
        {
            switch (displayMode)
            {
                case IntegerBoxDisplayMode.Hex:
                    return value < 0 ? "-0x" + ((ulong)(-value)).ToString("X") : "0x" + ((ulong)value).ToString("X");
                case IntegerBoxDisplayMode.DecSplitBytes:
                case IntegerBoxDisplayMode.HexSplitBytes:
                    {
                        bool hex = displayMode == IntegerBoxDisplayMode.HexSplitBytes;
                        ulong bits = value < 0 ? unchecked((ulong)(long)value) : (ulong)value;
                        StringBuilder sb = new StringBuilder();
                        for (int i = ByteCount - 1; i >= 0; i--)
                        {
                            byte b = (byte)(bits >> (8 * i));
                            sb.Append(hex ? b.ToString("X2") : b.ToString(CultureInfo.InvariantCulture));
                            if (i > 0) sb.Append(hex ? ' ' : '.');
                        }
                        return sb.ToString();
                    }
                default:
                    return value.ToString("0", CultureInfo.InvariantCulture);
            }
        }

        private bool TryParse(string text, out decimal value)
        {
            value = 0;
            text = (text ?? "").Trim();
            if (text.Length == 0)
                return false;

            if (displayMode == IntegerBoxDisplayMode.DecSplitBytes || displayMode == IntegerBoxDisplayMode.HexSplitBytes)
            {
                bool hex = displayMode == IntegerBoxDisplayMode.HexSplitBytes;
                ulong bits = 0;
                foreach (string part in text.Split(new char[] { '.', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    byte b;
                    if (!byte.TryParse(part, hex ? NumberStyles.HexNumber : NumberStyles.None, CultureInfo.InvariantCulture, out b))
                        return false;
                    bits = (bits << 8) | b;
                }
                value = bits;
                return true;
            }

            bool negative = text.StartsWith("-");
            if (negative) text = text.Substring(1);
            ulong u;
            bool ok;
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                ok = ulong.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out u);
            else if (displayMode == IntegerBoxDisplayMode.Hex)
                ok = ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out u);
            else
                ok = ulong.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out u);
            if (!ok)
                return false;
            value = negative ? -(decimal)u : u;
            return true;
        }
    }
}
