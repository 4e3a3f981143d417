/*
 * Byte labels with implicit values 0 to 4, so reordering them changes their values.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoInstanceLabel : byte
	{
		Onu,
		Port,
		Card,
		Llid,
		PonIf,
	} // TelbezoInstanceLabel
} // OltMessages
