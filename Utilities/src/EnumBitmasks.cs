using System;

namespace Utilities
{
	public enum LoadType : byte
	{	// system loadimage type
		Unknown = 0x00,
		Boot = 0x01,
		App = 0x02,
		Personality = 0x03
	}
	
	public enum LoadInfo : byte
	{
		Legacy = 0x00,
		OltSt16_16Mb = 0x01,
		OltAmd16_16Mb = 0x02,
		OltSt16_32Mb = 0x03,
		OltAmd16_32Mb = 0x04,
		OnuAmd8_2Mb = 0x05,
		OnuAmd16_2Mb = 0x06,
		OnuSpi_4Mb = 0x07,
		OnuSpi_8Mb = 0x08
	}
	
	[Flags]
	public enum LoadFlags
	{
		Compressed = 0x01,
		IgnoreLoadInfo = 0x02
	}
	
#if NEVER_DEFINED_PACKATTRIBUTES // duplicate of AutoPacker.PackAttributes, which every reader uses
	[Flags]
	public enum PackAttributes : int
	{
		Never = 0x00000000,
		/// <summary>
		/// PackOnGet through PackOnDisable (0x7E) plus PackOnAct (0x2000).
		/// </summary>
		PackAlways = 0x0000207E,
		/// <summary>
		/// UnpackOnGet through UnpackOnDisable (0x1F80) plus UnpackOnAct (0x4000).
		/// </summary>
		UnpackAlways = 0x00005F80,
		/// <summary>
		/// PackAlways | UnpackAlways: 0x207E | 0x5F80 = 0x7FFE.
		/// </summary>
		AlwaysPackAndUnpack = 0x00007FFE,
		PackOnGet = 0x00000002,
		PackOnSet = 0x00000004,
		PackOnAdd = 0x00000008,
		PackOnDelete = 0x00000010,
		PackOnEnable = 0x00000020,
		PackOnDisable = 0x00000040,
		UnpackOnGet = 0x00000080,
		UnpackOnSet = 0x00000100,
		UnpackOnAdd = 0x00000200,
		UnpackOnDelete = 0x00000400,
		UnpackOnEnable = 0x00000800,
		UnpackOnDisable = 0x00001000,
		PackOnAct = 0x00002000,
		UnpackOnAct = 0x00004000,
		Id = 0x00008000,
		CountField = 0x00010000,
		ContinuousStream = 0x00020000,
		CountFieldU8 = 0x00040000,
		CountFieldU16 = 0x00080000,
		CountFieldU32 = 0x00100000,
		/// <summary>
		/// AlwaysPackAndUnpack plus Id: 0x7FFE | 0x8000.
		/// </summary>
		IdField = 0x0000FFFE,
		/// <summary>
		/// PackOnSet, PackOnAdd, PackOnDelete, PackOnEnable, UnpackOnGet and PackOnAct. The
		/// ParamCount members below add one CountField size bit.
		/// </summary>
		Param = 0x000020BC,
		ParamCountU8 = 0x000420BC,
		ParamCountU16 = 0x000820BC,
		ParamCountU32 = 0x001020BC,
		AutonomousFlag = 0x10000000
	}
#endif
}
