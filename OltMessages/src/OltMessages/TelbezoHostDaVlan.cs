/*
 * Group entry with a user VLAN, a MAC address and a second VLAN tag.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class TelbezoHostDaVlan : PackedClass
	{
		public VlanTag userVid = new VlanTag();
		
		public MacAddress da = MacAddress.Default;

		public VlanTag vlan = new VlanTag();

		/// <summary>
		/// Sets vlan to a tag built from 0, replacing the field's initializer. Neither constructor
		/// sets userVid.
		/// </summary>
		public TelbezoHostDaVlan()
			:this(new VlanTag((ushort)0), MacAddress.Default)
		{
		}

		public TelbezoHostDaVlan(VlanTag vlan, MacAddress da)
		{
			this.da = da;
			this.vlan = vlan;
		}

	}
}
