/*
 * Sets, reads or deletes advanced filter rules for the tagged port in target, together with global
 * flags. numRules is paired with the rules array after it, and one of the three SetTo methods
 * picks the request before sending.
 */
using System.Reflection;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;
using OltCommunicationLib;

namespace OltMessages
{
	#region OltAdvancedFilterMessage
	//-------------------------------------------------------------------
	public class OltAdvancedFilterMessage : AutoPackMessage,
		ISetMessage, IDeleteMessage, IGetMessage, ICanSetCountAndArrayLength
	{
		#region Members

	

		[MessageField(PackAttributes.DntDisplay)]
		public TaggedLabel target = 
			new OltTaggedPortLabel(PortLabel.Default);

		[MessageField(PackAttributes.Dflt)]
		public OltGlobalRulesFlags flags;

		[MessageField(PackAttributes.CountByFollowing)]
		public byte numRules;

		[MessageField(PackAttributes.Dflt)]
		public BetterOltRuleEntry[] rules = new BetterOltRuleEntry[0];

		#endregion

		//---------------------------------------------------
		public void SetToSetMessage()
		{
			SetType(MessageTypes.SetReq, MessageIds.SetOltFilterAdvanced);
		}
		

		//---------------------------------------------------
		public void SetToGetMessage()
		{
			SetType(MessageTypes.GetReq, MessageIds.GetOltFilterAdvanced);
		}
		

		//---------------------------------------------------
		public void SetToDeleteMessage()
		{
			// Delete is sent as a SetReq like SetToSetMessage; only the message id tells the two
			// apart.
			SetType(MessageTypes.SetReq, MessageIds.DelOltFilterAdvanced);
		}

		/// <summary>
		/// Both overloads pass straight to ICanGetSetLengthHelper, identifying the field either by
		/// FieldInfo or by the name of its count field.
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
	#endregion
}
