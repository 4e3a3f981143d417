using System.Reflection;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	//---------------------------------------------------
	/// <summary>
	/// Can read and write (and per-ONU) the time delay
	/// value that triggers the registration gate.
	/// </summary>
	public class ManageOltGateMode : AutoPackMessage,
		  IGetMessage, ISetMessage, ICanSetCountAndArrayLength
	{
		#region Members
	

		/// <summary>
		/// Hex number that controles what packets reach the registration gate
		/// </summary>
		[MessageField()]
		public HxMpcpGateMode gateMode;

		[MessageField()]
		public uint lastDelayUs;

		/// <summary>
		/// Packed ahead of gates and taken from the array length, so size gates rather than setting
		/// count by hand.
		/// </summary>
		[MessageField(PackAttributes.CountByFollowing)]
		public ushort count;

		[MessageField()]
		public HxMpcpGateInfo[] gates = new HxMpcpGateInfo[0];

		#endregion
		
		#region Methods

		public void SetToGetMessage()
		{
			SetType(MessageTypes.GetReq, MessageIds.GetMpcpRegistrationGateMode);
		}
		

		public void SetToSetMessage() { SetType(MessageTypes.SetReq,
			MessageIds.SetMpcpRegistrationGateMode); }


		/// <summary>
		/// Resizes an array together with its count field so the two stay consistent when packing.
		/// </summary>
		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}
		#endregion
	}
}
