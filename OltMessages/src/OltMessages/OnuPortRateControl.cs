/*
 * Gets or sets an ONU port's ingress policing: a rate unit byte and a counted list of RateLevel
 * entries, each a traffic type byte and a 32-bit maximum rate. SetToGetMessage and SetToSetMessage
 * pick the request kind. Both SetLength overloads hand resizing to ICanGetSetLengthHelper, and
 * RateLevel packs entirely through SendingUtil.Default.
 */
using System.IO;
using System.Reflection;
using AutoPacker;
using Utilities;

namespace OltMessages
{
	public class ManageOnuPortIngressRateControl : AutoPackMessage, IGetMessage, ISetMessage, ICanSetCountAndArrayLength
	{
		public void SetToGetMessage()
		{
			SetType(MessageTypes.Request, MessageIds.GetOnuIngressPolicing);
		}

		public void SetToSetMessage()
		{
			SetType(MessageTypes.ConfigurationActionRequest, MessageIds.SetOnuIngressPolicing);
		}

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.Label | PackAttributes.Addressable)]
		public PortLabel OnuPort = PortLabel.Default;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public byte RateUnits;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.CountField)]
		public byte NumberOfRateLevels;

		/// <summary>
		/// Starts empty. NumberOfRateLevels is the field marked as the count for this list.
		/// </summary>
		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public RateLevel[] RateLevels = new RateLevel[0];

		/// <summary>
		/// Resizes by name through the string overload of SetLength.
		/// </summary>
		public void SetRateLevelsLength(int n)
		{
			SetLength("RateLevels", n);
		}

		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}
	}

	public class RateLevel : IPackable
	{
		public byte TrafficType;
		public uint MaximumRate;

		#region IPackable Members

		public void Pack(BinaryWriter b)
		{
			SendingUtil.Default.WritePublicFields(this, b);
		}

		public void Unpack(BinaryReader b)
		{
			SendingUtil.Default.ReadPublicFields(this, b);
		}

		#endregion
	}
}
