/*
 * Builds the get or set request for the field-select entries of one port: target names the port,
 * and numFields is paired with the fieldSelects array after it. SetToGetMessage or SetToSetMessage
 * must be called to pick the request type and id before the message goes out. Both SetLength
 * overloads hand resizing to ICanGetSetLengthHelper, and MyPortLabel exposes target to code that
 * works through IPortLabel.
 */
using System.Reflection;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;
using OltCommunicationLib;

namespace OltMessages
{
	//---------------------------------------------------
	/// <summary>
	/// Can read current configuration from OLU
	/// </summary>
	public class BetterManageOnuLueFieldSelects : AutoPackMessage,
				IGetMessage, ISetMessage, ICanSetCountAndArrayLength,
					IPortLabel
	{
		/// <summary>
		/// Olt to either read configuration from or send
		/// configuration to.
		/// </summary>
		[MessageField(PackAttributes.DntDisplay)]
		public PortLabel target = PortLabel.Default;

		[MessageField(PackAttributes.CountByFollowing)]
		public byte numFields;

		[MessageField(PackAttributes.Dflt)]
		public BetterLueFieldSelect[] fieldSelects
		= new BetterLueFieldSelect[0];

		//---------------------------------------------------
		public void SetToGetMessage()
		{
			SetType(MessageTypes.GetReq, MessageIds.GetOnuLueFieldSelectors);
		}


		//---------------------------------------------------
		public void SetToSetMessage()
		{
			SetType(MessageTypes.SetReq, MessageIds.SetOnuLueFieldSelectors);
		}

		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}

		#region IPortLabel
		public PortLabel MyPortLabel
		{
			// Reads and writes target directly, so setting MyPortLabel changes which port the
			// request addresses.
			get { return target; }
			set { target = value; }
		}
		#endregion IPortLabel
	}
}
