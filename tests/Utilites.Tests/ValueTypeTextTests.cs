using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Utilities;
using Xunit;

namespace Utilites.Tests
{
    public class ValueTypeTextTests
    {
        [Fact]
        public void MacAddressTextRoundTripAndBadLengthRejected()
        {
            MacAddress mac = MacAddress.Parse("000D-B601-02FF");
            Assert.Equal("000DB60102FF", mac.ToString());
            Assert.Equal(mac, MacAddress.Parse(mac.ToString()));
            Assert.Equal(mac, TypeDescriptor.GetConverter(typeof(MacAddress)).ConvertFrom("00:0D:B6:01:02:FF"));
            Assert.ThrowsAny<Exception>(() => MacAddress.Parse("000D-B601-02"));
        }

        [Fact]
        public void IpAddressTextRoundTripAndBadOctetRejected()
        {
            IpAddress ip = IpAddress.Parse("224.000.001.000");
            Assert.Equal(3758096640u, ip.Address);
            Assert.Equal("224.0.1.0", ip.ToString());
            Assert.Equal(ip, IpAddress.Parse(ip.ToString()));
            Assert.Throws<FormatException>(() => IpAddress.Parse("192.168.1.256"));
        }

        [Fact]
        public void Ipv6AddressFullFormParsesAndCompressedFormRoundTrips()
        {
            Ipv6Address ip = Ipv6Address.Parse("2001:0DB8:0000:0001:0000:0000:0000:0001");
            Assert.Equal(0x20010DB800000001UL, ip.HighOrderData);
            Assert.Equal(1UL, ip.LowOrderData);
            Assert.Equal("2001:db8:0:1::1", ip.ToString());
            Assert.Equal(ip, Ipv6Address.Parse(ip.ToString()));
            Assert.Throws<FormatException>(() => Ipv6Address.Parse("ff02::1::2"));
        }

        [Fact]
        public void VlanTagTextRoundTripAndVidOutOfRangeRejected()
        {
            VlanTag tag = new VlanTag(100, true, Priority.Pri5);
            Assert.Equal(0xB064, tag.ToU16());
            Assert.Equal("5|1|100", tag.ToString());
            Assert.Equal(tag, VlanTag.Parse(tag.ToString()));
            Assert.Throws<FormatException>(() => VlanTag.Parse("0|0|4096"));
        }

        [Fact]
        public void ListViewSortsWholeNumbersBeyondInt32Numerically()
        {
            using (SortableWinformsListView list = new SortableWinformsListView())
            {
                list.Items.Add("3000000000");
                list.Items.Add("10");
                list.Items.Add("9");
                list.CreateControl();
                typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new ColumnClickEventArgs(0) });
                Assert.Equal(new[] { "9", "10", "3000000000" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }
    }
}
