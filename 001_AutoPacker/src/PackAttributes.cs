using System;

namespace AutoPacker
{
	/// <summary>
	/// Bit 0 is unused: pack bits run from 1 to 6 plus 13, unpack bits from 7 to 12 plus 14, and
	/// the rest are markers.
	/// </summary>
	[Flags]
	public enum PackAttributes
	{
		Never = 0x0,
		//This is for sizing and the likes. Should always be packed, 
		//but not unpacked (as we don't want to trash the current value and grab the next one off the wire)
		PackAlways = PackOnGet | PackOnSet | PackOnAdd | PackOnDelete | PackOnEnable | PackOnDisable | PackOnAct,
		//Not packed at all, but we want to read it off the wire. 
		//Anybody using sizing to skip bytes may want to use this to pass over the object.
		UnpackAlways = UnpackOnGet | UnpackOnSet | UnpackOnAdd | UnpackOnDelete | UnpackOnEnable | UnpackOnDisable | UnpackOnAct,
		/// <summary>
		/// Equals PackAlways together with UnpackAlways.
		/// </summary>
		AlwaysPackAndUnpack = PackAlways | UnpackOnGet | UnpackOnSet | UnpackOnAdd | UnpackOnDelete | UnpackOnEnable | UnpackOnDisable | UnpackOnAct,

		PackOnGet = 1<<1,
		PackOnSet = 1<<2,
		PackOnAdd = 1<<3,
		PackOnDelete = 1<<4,
		PackOnEnable = 1<<5,
		PackOnDisable = 1<<6,

		UnpackOnGet = 1<<7,
		UnpackOnSet = 1<<8,
		UnpackOnAdd = 1<<9,
		UnpackOnDelete = 1<<10,
		UnpackOnEnable = 1<<11,
		UnpackOnDisable = 1<<12,

		PackOnAct = 1<<13,
		UnpackOnAct = 1<<14,

		Id         = 1<<15,

		CountField =1<<16,
		/// <summary>
		/// Any preceding count field is ignored for this array; reading continues until the stream
		/// is exhausted.
		/// </summary>
		ContinuousStream =1<<17, //Don't use a count fields - read as much as we can. Should be the last field in your message.

		/// <summary>
		/// These width flags choose the size of the count written before the array.
		/// </summary>
		CountFieldU8 = 1<<18,
		CountFieldU16 = 1<<19,
		CountFieldU32 = 1<<20,

		//This field is for parsing messages. It is always packed and unpacked.
		IdField    = AlwaysPackAndUnpack | Id,
		//This field is for the TLV - typical 341 parameters.
		Param      = (PackAlways & ~(PackOnGet | PackOnDisable)) | UnpackOnGet,
		ParamCountU8 = Param | CountFieldU8,
		ParamCountU16 = Param | CountFieldU16,
		ParamCountU32 = Param | CountFieldU32,

		/// <summary>
		/// High bit kept apart from the pack and unpack ranges so MessageTypes can carry it.
		/// </summary>
		AutonomousFlag = 1<<28,
	}
}
