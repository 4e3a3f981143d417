using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// This message performs the following function(s):
	/// <para>This message is used to retrieve Additional VLAN Ethertype setting from a
	/// TiP OLT device. The Additional VLAN Ethertype definition is used to allow packets with
	/// the specific Ethertype to be ignored by MAC layer Ethertype counter.</para>
	/// </summary>
	/// <remarks>
	/// This class is to send and receive Get OLT Additional VLAN Ethertype messages on an EPON Protocol OAM link.
	/// </remarks>
	public sealed class GetOltAdditionalVlanEthertypeRequest : PackableBase, IMessageRequest, IEquatable<GetOltAdditionalVlanEthertypeRequest>
	{

		#region Constructors
		/// <summary>
		/// The request has no fields, so it packs to zero bytes and only the message ID tells it
		/// apart.
		/// </summary>
		public GetOltAdditionalVlanEthertypeRequest()
		{
		}

		#endregion

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			// Must match the ID the response returns, since both sides of this exchange use 130.
			get { return 130; }
		}
		#endregion
		#region Send Methods
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOltAdditionalVlanEthertypeResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltAdditionalVlanEthertypeResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltAdditionalVlanEthertypeResponse(), timeoutMs));
		}

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
			}
            public GetOltAdditionalVlanEthertypeRequest Request
            {
                get { return (GetOltAdditionalVlanEthertypeRequest)base.Request; }
            }

            public GetOltAdditionalVlanEthertypeResponse Response
            {
                get { return (GetOltAdditionalVlanEthertypeResponse)base.Response; }
            }
        }
		#endregion

		#region IEquatable<GetOltAdditionalVlanEthertypeRequest> Members

		/// <summary>
		/// With no fields, any non-null instance is equal to any other.
		/// </summary>
		public bool Equals(GetOltAdditionalVlanEthertypeRequest other)
		{
			if (other == null) { return false; }

			return
				true;
		}

		#endregion

		#region IPackable Members
		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		#endregion

		#region IHasByteLength Members

		public int GetByteLength()
		{
			int byteLength = 0;

			return byteLength;
		}

		#endregion

		#region IClonable Members

		public GetOltAdditionalVlanEthertypeRequest Clone()
		{
			GetOltAdditionalVlanEthertypeRequest clone = new GetOltAdditionalVlanEthertypeRequest();

			return clone;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region Message Conversion
		/// <summary>
		/// Gives an empty set reply, since the get request carries nothing to copy.
		/// </summary>
		public SetOltAdditionalVlanEthertypeResponse ToSetResponse()
		{
			SetOltAdditionalVlanEthertypeResponse converted = new SetOltAdditionalVlanEthertypeResponse();
			
			return converted;
		}

		#endregion
	}

	/// <summary>
	/// This message performs the following function(s):
	/// <para>This message is used to retrieve Additional VLAN Ethertype setting from a
	/// TiP OLT device. The Additional VLAN Ethertype definition is used to allow packets with
	/// the specific Ethertype to be ignored by MAC layer Ethertype counter.</para>
	/// </summary>
	/// <remarks>
	/// This class is to send and receive Get OLT Additional VLAN Ethertype messages on an EPON Protocol OAM link.
	/// </remarks>
	public sealed class GetOltAdditionalVlanEthertypeResponse : PackableBase, IMessageResponse, IEquatable<GetOltAdditionalVlanEthertypeResponse>
	{
		#region Fields

		private UInt16 cvlanEtherType;
		private bool useCvlanUp;
		private bool useCvlanDown;
		private UInt16 svlanEtherType;
		#endregion

		#region Constructors
		/// <summary>
		/// Zero Ethertypes and both flags off are the defaults until Unpack fills in the reply.
		/// </summary>
		public GetOltAdditionalVlanEthertypeResponse()
		{

			this.cvlanEtherType = 0;
			this.useCvlanUp = false;
			this.useCvlanDown = false;
			this.svlanEtherType = 0;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Desired additional VLAN Ethertype.
		/// </summary>
		public UInt16 CvlanEtherType
		{
			get { return cvlanEtherType; }
			set
			{
				cvlanEtherType = value;
			}
		}
		/// <summary>
		/// Enable the use of additional VLAN Ethertype in upstream C-tag packet.
		/// </summary>
		public bool UseCvlanUp
		{
			get { return useCvlanUp; }
			set
			{
				useCvlanUp = value;
			}
		}
		/// <summary>
		/// Enable the use of additional VLAN Ethertype in downstream C-tag packet.
		/// </summary>
		public bool UseCvlanDown
		{
			get { return useCvlanDown; }
			set
			{
				useCvlanDown = value;
			}
		}
		/// <summary>
		/// Desired additional VLAN Ethertype.
		/// </summary>
		public UInt16 SvlanEtherType
		{
			get { return svlanEtherType; }
			set
			{
				svlanEtherType = value;
			}
		}
		#endregion

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 130; }
		}
		#endregion

		#region IEquatable<GetOltAdditionalVlanEthertypeResponse> Members

		public bool Equals(GetOltAdditionalVlanEthertypeResponse other)
		{
			if (other == null) { return false; }

			return
				this.CvlanEtherType.Equals(other.CvlanEtherType)
				&&
				this.UseCvlanUp.Equals(other.UseCvlanUp)
			&&
				this.UseCvlanDown.Equals(other.UseCvlanDown)
			&&
				this.SvlanEtherType.Equals(other.SvlanEtherType);
		}

		#endregion

		#region IPackable Members
		/// <summary>
		/// Wire layout is 6 bytes: C-VLAN Ethertype (2), up flag (1), down flag (1), S-VLAN
		/// Ethertype (2); Unpack and GetByteLength must match.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes UInt16 little-endian, so 0x8100 goes out as 00 81.
			writer.Write(this.CvlanEtherType);
			
			// BinaryWriter writes a bool as one byte, 1 or 0.
			writer.Write(this.UseCvlanUp);
			writer.Write(this.UseCvlanDown);
			writer.Write(this.SvlanEtherType);
		}

		public override void Unpack(BinaryReader reader)
		{
			this.CvlanEtherType = reader.ReadUInt16();
			
			// ReadBoolean treats any nonzero byte as true.
			this.UseCvlanUp = reader.ReadBoolean();
			this.UseCvlanDown = reader.ReadBoolean();
			this.SvlanEtherType = reader.ReadUInt16();
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Total is 2 + 1 + 1 + 2 = 6 bytes.
		/// </summary>
		public int GetByteLength()
		{
			int byteLength = 0;
			byteLength += sizeof(UInt16);
			
			byteLength += 1;
			byteLength += 1;
			byteLength += sizeof(UInt16);

			return byteLength;
		}

		#endregion

		#region IClonable Members

		public GetOltAdditionalVlanEthertypeResponse Clone()
		{
			GetOltAdditionalVlanEthertypeResponse clone = new GetOltAdditionalVlanEthertypeResponse();
			clone.CvlanEtherType = this.CvlanEtherType;
			
			clone.UseCvlanUp = this.UseCvlanUp;
			clone.UseCvlanDown = this.UseCvlanDown;
			clone.SvlanEtherType = this.SvlanEtherType;

			return clone;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region Message Conversion
		/// <summary>
		/// Copies all four values into a set request, so a setting read from one OLT can be written
		/// back unchanged.
		/// </summary>
		public SetOltAdditionalVlanEthertypeRequest ToSetRequest()
		{
			SetOltAdditionalVlanEthertypeRequest converted = new SetOltAdditionalVlanEthertypeRequest();
			converted.CvlanEtherType = this.CvlanEtherType;
			
			converted.UseCvlanUp = this.UseCvlanUp;
			converted.UseCvlanDown = this.UseCvlanDown;
			converted.SvlanEtherType = this.SvlanEtherType;
			
			return converted;
		}

		#endregion
	}
}
