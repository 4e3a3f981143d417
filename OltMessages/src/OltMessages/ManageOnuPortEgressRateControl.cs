/*
 * Carries ONU egress shaping settings, and the same object can be switched between a get request
 * and a configuration set. The shaper list is a count byte followed by an EgressShaper array. Both
 * SetLength overloads hand resizing to ICanGetSetLengthHelper. Each EgressShaper packs with the
 * reflection helper but unpacks by hand, reading a variable number of weight bytes.
 */
using System.IO;
using System.Reflection;
using AutoPacker;
using Utilities;
using OltCommunicationLib;

namespace OltMessages
{
	public class ManageOnuPortEgressRateControl : AutoPackMessage, IGetMessage, ISetMessage, ICanSetCountAndArrayLength
	{
		public void SetToGetMessage()
		{
			SetType(MessageTypes.Request, MessageIds.GetOnuEgressShaping);
		}

		public void SetToSetMessage()
		{
			SetType(MessageTypes.ConfigurationActionRequest, MessageIds.SetOnuEgressShaping);
		}

		/// <summary>
		/// Typed as the general TaggedLabel so that either a logical-link label or a port label can
		/// address the message. It starts as the logical-link default.
		/// </summary>
		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.Label | PackAttributes.Addressable)]
		public TaggedLabel OnuLinkOrPortLabel = OnuTaggedLogicalLinkLabel.Default;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public TrafficToControlType TypeOfTrafficToControl;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public byte RateUnits;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.CountField)]
		public byte NumberOfShapers;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public EgressShaper[] EgressShapers = new EgressShaper[0];

		/// <summary>
		/// Neither constructor sets the message type; that is left to SetToGetMessage or
		/// SetToSetMessage.
		/// </summary>
		public ManageOnuPortEgressRateControl(TaggedLabel tl)
		{
			OnuLinkOrPortLabel = tl;
		}
		public ManageOnuPortEgressRateControl()
		{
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

	public class EgressShaper : IPackable
	{
		public byte QueueBitmap;
		public uint MaximumRate;
		public ushort BurstSize;
		public byte SchedulingAlgorithm;
		public byte NumberOfWeigths;
		public byte[] Weights = new byte[4];

		#region IPackable members... pack & unpack need to be implemented since we're using custom methods for packing and unpacking...

		public EgressShaper()
		{
		}
		/// <summary>
		/// Builds a shaper straight from a reader by running Unpack.
		/// </summary>
		public EgressShaper(BinaryReader b)
		{
			Unpack(b);
		}

		public void Pack(BinaryWriter b)
		{
			SendingUtil.Default.WritePublicFields(this, b);
		}

		/// <summary>
		/// Reads 9 fixed bytes (1+4+2+1+1) and then NumberOfWeigths weight bytes, replacing the
		/// default four-byte array. A shaper with 4 weights consumes 13 bytes, and one with 0
		/// weights leaves Weights empty.
		/// </summary>
		public void Unpack(BinaryReader b)
		{
			QueueBitmap = (byte)b.ReadByte();
			MaximumRate = b.ReadUInt32();
			BurstSize = b.ReadUInt16();
			SchedulingAlgorithm = b.ReadByte();
			NumberOfWeigths = b.ReadByte();
			Weights = new byte[NumberOfWeigths];
			for (int i = 0; i < NumberOfWeigths; i++)
			{
				Weights[i] = 0;
				Weights[i] = b.ReadByte();
			}
		}
		#endregion
	}
}
