using System;

namespace AutoPacker
{
	/// <summary>
	/// Each message type combines the pack and unpack bits of one PackAttributes kind, so ANDing
	/// with a field's flags shows whether the field applies.
	/// </summary>
	[Flags]
	public enum MessageTypes
	{
		None           = 0,
		//Reading a value (such as DS_V). Should never pack DS_V
		GetMessage     = (int)(PackAttributes.UnpackOnGet | PackAttributes.PackOnGet),
		//Setting a value. Should pack a key (such as DS_V) and a value (such as VOLTAGE)
		SetMessage     = (int)(PackAttributes.UnpackOnSet | PackAttributes.PackOnSet),

		ActMessage     = (int)(PackAttributes.PackOnAct | PackAttributes.UnpackOnAct),

		//Setting a value. Should pack a key (such as DS_V) and a value (such as VOLTAGE)
		AddMessage     = (int)(PackAttributes.UnpackOnAdd | PackAttributes.PackOnAdd),

		DeleteMessage  = (int)(PackAttributes.UnpackOnDelete | PackAttributes.PackOnDelete),
		EnableMessage  = (int)(PackAttributes.UnpackOnEnable | PackAttributes.PackOnEnable),
		DisableMessage = (int)(PackAttributes.UnpackOnDisable | PackAttributes.PackOnDisable),

		/// <summary>
		/// Covers every kind, which GetMsgDef treats as pack and unpack always.
		/// </summary>
		DefaultAction = GetMessage | SetMessage | AddMessage | DeleteMessage | EnableMessage | DisableMessage | ActMessage,
		OnlyUnpack = (int)(PackAttributes.UnpackAlways | PackAttributes.AutonomousFlag),
		OnlyPack = (int)(PackAttributes.PackAlways | PackAttributes.AutonomousFlag),
		/// <summary>
		/// Autonomous messages unpack like a get reply, with the autonomous bit added.
		/// </summary>
		AutoMessage = (int)(PackAttributes.AutonomousFlag | PackAttributes.UnpackOnGet),
		AutonomousFlag = (int)PackAttributes.AutonomousFlag,
	}
}
