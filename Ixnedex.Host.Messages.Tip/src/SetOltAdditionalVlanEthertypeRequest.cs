/*
 * Carries the four values for message 131: a 16-bit CVLAN ethertype, upstream and downstream
 * flags, and a 16-bit SVLAN ethertype. The request packs them into a fixed 6-byte payload and can
 * unpack them again. The Send overloads pass this request and a fresh empty response to
 * OltCommunication and wrap the outcome so Request and Response come back with their concrete
 * types. Clone and ToGetResponse both copy the four values into new objects.
 */
using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOltAdditionalVlanEthertypeRequest : PackableBase, IMessageRequest, IEquatable<SetOltAdditionalVlanEthertypeRequest>
	{
		private UInt16 cvlanEtherType;
		private Boolean useCvlanUp;
		private Boolean useCvlanDown;
		private UInt16 svlanEtherType;

		/// <summary>
		/// Every field starts at zero or false, so a request built this way packs six zero bytes.
		/// </summary>
		public SetOltAdditionalVlanEthertypeRequest()
		{
			cvlanEtherType = (UInt16) 0;
			useCvlanUp = (Boolean) false;
			useCvlanDown = (Boolean) false;
			svlanEtherType = (UInt16) 0;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, then assigns through the properties.
		/// </summary>
		public SetOltAdditionalVlanEthertypeRequest(UInt16 cvlanEtherType, Boolean useCvlanUp, Boolean useCvlanDown, UInt16 svlanEtherType) : this()
		{
			this.CvlanEtherType = cvlanEtherType;
			this.UseCvlanUp = useCvlanUp;
			this.UseCvlanDown = useCvlanDown;
			this.SvlanEtherType = svlanEtherType;
		}

		public UInt16 CvlanEtherType
		{
			get{ return cvlanEtherType; }
			set{ cvlanEtherType = value; }
		}
		public Boolean UseCvlanUp
		{
			get{ return useCvlanUp; }
			set{ useCvlanUp = value; }
		}
		public Boolean UseCvlanDown
		{
			get{ return useCvlanDown; }
			set{ useCvlanDown = value; }
		}
		public UInt16 SvlanEtherType
		{
			get{ return svlanEtherType; }
			set{ svlanEtherType = value; }
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 131; }
		}

		/// <summary>
		/// Each Send overload passes a new SetOltAdditionalVlanEthertypeResponse along with the
		/// request, and they differ only in how a timeout is given.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOltAdditionalVlanEthertypeResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltAdditionalVlanEthertypeResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltAdditionalVlanEthertypeResponse(), timeoutMs));
		}

		/// <summary>
		/// Narrows the base result's Request and Response with explicit casts. A non-null value of
		/// another type throws InvalidCastException, and null stays null.
		/// </summary>
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
			}

			public new SetOltAdditionalVlanEthertypeRequest Request
			{
				get{ return (SetOltAdditionalVlanEthertypeRequest) base.Request; }
			}

			public new SetOltAdditionalVlanEthertypeResponse Response
			{
				get{ return (SetOltAdditionalVlanEthertypeResponse) base.Response; }
			}
		}

		/// <summary>
		/// Compares all four values. A null argument returns false, and the first differing field
		/// ends the comparison.
		/// </summary>
		public Boolean Equals(SetOltAdditionalVlanEthertypeRequest other)
		{
			if(other == null)
				return false;
			if(!CvlanEtherType.Equals(other.CvlanEtherType)) return false;
			if(!UseCvlanUp.Equals(other.UseCvlanUp)) return false;
			if(!UseCvlanDown.Equals(other.UseCvlanDown)) return false;
			if(!SvlanEtherType.Equals(other.SvlanEtherType)) return false;
			return true;
		}

		/// <summary>
		/// The byte layout must match Unpack exactly. BinaryWriter writes each UInt16 as two
		/// little-endian bytes and each Boolean as one byte of 1 or 0, so 0x9100 becomes 00 91.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.CvlanEtherType);
			writer.Write(this.UseCvlanUp);
			writer.Write(this.UseCvlanDown);
			writer.Write(this.SvlanEtherType);
		}

		/// <summary>
		/// Reads in Pack's order. ReadBoolean treats any nonzero byte as true, and a stream shorter
		/// than six bytes throws EndOfStreamException.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			this.CvlanEtherType = reader.ReadUInt16();
			this.UseCvlanUp = reader.ReadBoolean();
			this.UseCvlanDown = reader.ReadBoolean();
			this.SvlanEtherType = reader.ReadUInt16();
		}

		/// <summary>
		/// Length is 2 + 1 + 1 + 2 = 6 bytes, matching what Pack writes. This sum must change
		/// whenever a field is added to Pack.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 length = 0;
			length += 2;
			length++;
			length++;
			length += 2;
			return length;
		}

		/// <summary>
		/// All four fields are value types, so the copy shares nothing with the original.
		/// </summary>
		public SetOltAdditionalVlanEthertypeRequest Clone()
		{
			SetOltAdditionalVlanEthertypeRequest clone =new SetOltAdditionalVlanEthertypeRequest();
			clone.CvlanEtherType = this.CvlanEtherType;
			clone.UseCvlanUp = this.UseCvlanUp;
			clone.UseCvlanDown = this.UseCvlanDown;
			clone.SvlanEtherType = this.SvlanEtherType;
			return clone;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Copies the four values into a new Get response, and the ToGetResponse converter in the
		/// Set descriptor relies on this.
		/// </summary>
		public GetOltAdditionalVlanEthertypeResponse ToGetResponse()
		{
			GetOltAdditionalVlanEthertypeResponse response =new GetOltAdditionalVlanEthertypeResponse();
			response.CvlanEtherType = this.CvlanEtherType;
			response.UseCvlanUp = this.UseCvlanUp;
			response.UseCvlanDown = this.UseCvlanDown;
			response.SvlanEtherType = this.SvlanEtherType;
			return response;
		}
	}
}
