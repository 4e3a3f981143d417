/*
 * Declares a get-request class and a set-response class for management objects, each tagged with
 * its leaf classifier without a value and holding all remaining bytes in val.
 */
using AutoPacker;
using Utilities;

namespace MiroRa
{
	[OamTelbezoMngGetReqLeafClassifier]//request
	public class OamTelbezoUnknownNameGet : TelbezoManagementObjectGetReq
	{
		[MessageField, FieldCountUntilEnd]
		public byte[] val = new byte[0];
	}

	[OamTelbezoMngSetRespLeafClassifier]//response
	public class OamTelbezoUnknownNameSet : TelbezoManagementObjectSetResp
	{
		[MessageField, FieldCountUntilEnd]
		public byte[] val = new byte[0];
	}
}
