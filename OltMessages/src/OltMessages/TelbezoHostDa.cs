/*
 * Group entry holding a user VLAN and one MAC address; the no-argument constructor uses
 * MacAddress.Default.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class TelbezoHostDa : PackedClass
	{
		public VlanTag userVid = new VlanTag();
		
		public MacAddress da = MacAddress.Default;

		public TelbezoHostDa()
			:this(MacAddress.Default)
		{
		}

		public TelbezoHostDa(MacAddress da)
		{
			this.da = da;
		}

	}
}
