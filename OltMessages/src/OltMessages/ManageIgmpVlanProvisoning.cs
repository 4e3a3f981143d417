using System.Reflection;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	//---------------------------------------------------
	/// <summary>
	/// Can read or write the IGMP VLAN provisioning.   
	/// </summary>
	public class ManageIgmpVlanProvisoning :
		AutoPackMessage, IGetMessage, ISetMessage, INoLabel,
		ICanSetCountAndArrayLength
	{


		/// <summary>
		///This is not per OLT but per Device (OLT or CNT)!
		///Field name is confusing (should have maxMemberCount).
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public uint	FcfsPoolSize;

		/// <summary>
		/// The byte count is packed before the alarm settings, even though it sizes Vlans, which
		/// comes after them.
		/// </summary>
		[MessageField(PackAttributes.CountByFollowing)]
		public byte NumVlans;

		/// <summary>
		/// Sits between the count and the array it sizes, so reordering fields changes the wire
		/// layout.
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public IgmpAlarmSettings FcfsAlarmSettings = new IgmpAlarmSettings();

		/// <summary>
		/// count and range tell how many VLANs are in the array.
		/// tail end of the array is uninitialized
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public IgmpVlanEntry[] Vlans = new IgmpVlanEntry[0];

		public void SetToGetMessage() {
			SetType(MessageTypes.GetReq, MessageIds.GetIgmpVlanProvisioning);
		}

		public void SetToSetMessage() { SetType(MessageTypes.SetReq,
			MessageIds.SetIgmpVlanProvisioning); }

		/// <summary>
		/// Resizes Vlans together with NumVlans.
		/// </summary>
		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}

	}
}
