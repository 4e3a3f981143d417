/*
 * Group entry with a user VLAN and two MAC addresses, both defaulting to MacAddress.Default.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class TelbezoHostDaSa : PackedClass
	{
		public VlanTag userVid = new VlanTag();
		
		public MacAddress da = MacAddress.Default;

		public MacAddress sa = MacAddress.Default;

		public TelbezoHostDaSa()
			:this(MacAddress.Default, MacAddress.Default)
		{
		}

		/// <summary>
		/// Takes sa first and da second, the reverse of field order. userVid keeps its fresh
		/// VlanTag.
		/// </summary>
		public TelbezoHostDaSa(MacAddress sa, MacAddress da)
		{
			this.da = da;
			this.sa = sa;
		}

	}
}
