using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Utilities.Editors
{
    /// <summary>
    /// WPF text box editing a value that is written as text (an address). The text is committed on
    /// Enter or when focus leaves; text that does not parse puts the old value back.
    /// </summary>
    public abstract class AddressBox<T> : TextBox where T : class
    {
        private T value;

        public event EventHandler ValueChanged;

        public T Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Text = value == null ? "" : value.ToString();
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        protected abstract T Parse(string text);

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
            string old = value == null ? "" : value.ToString();
            if (Text.Trim() == old)
                return;
            try
            {
                Value = Parse(Text.Trim());
            }
            catch (FormatException)
            {
                Text = old;
            }
        }
    }

    /// <summary>
    /// Edits an IPv4 address in dotted form ("192.168.0.1").
    /// </summary>
    public class IpAddressBox : AddressBox<IpAddress>
    {
        public IpAddressBox()
        {
            Value = new IpAddress();
        }

        protected override IpAddress Parse(string text)
        {
            return IpAddress.Parse(text);
        }
    }

    /// <summary>
    /// Edits an IPv6 address in colon form ("fe80::1").
    /// </summary>
    public class Ipv6AddressBox : AddressBox<Ipv6Address>
    {
        public Ipv6AddressBox()
        {
            Value = new Ipv6Address();
        }

        protected override Ipv6Address Parse(string text)
        {
            return Ipv6Address.Parse(text);
        }
    }
}
