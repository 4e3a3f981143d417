/*
 * Response for message 131. It inherits from the fieldless GetAdditionalVlanEthertypeRequestBase,
 * so it packs to zero bytes and any two non-null instances are Equal. ToGetRequest gives the
 * descriptor's response converter an empty Get request, since there are no values to carry over.
 */
using System;
using System.IO;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1
{
	#region Response

	/// <summary>
	/// Sets the Alternative Ethertype to be used instead of standard 0x8100
	/// </summary>
	public class SetAdditionalVlanEthertypeResponse : GetAdditionalVlanEthertypeRequestBase, Ixnedex.Host.MessageFramework.IMessageResponse, ICloneable, IEquatable<SetAdditionalVlanEthertypeResponse>
	{
		public SetAdditionalVlanEthertypeResponse()
		{
		}

		#region Message-Specific
		ushort MessageFramework.IMessagePart.MessageID
		{
			get
			{
				return 131;
			}
		}
		#endregion

		public new bool Equals(SetAdditionalVlanEthertypeResponse other)
		{
			if (other == null)
			{
				return false;
			}
			return base.Equals(other as GetAdditionalVlanEthertypeRequestBase);
		}


		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		
		/// <summary>
		/// There is no state to copy, so a fresh instance is an exact clone.
		/// </summary>
		public SetAdditionalVlanEthertypeResponse Clone()
		{
			var result = new SetAdditionalVlanEthertypeResponse();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetAdditionalVlanEthertypeRequest ToGetRequest()
		{
			var request = new GetAdditionalVlanEthertypeRequest();
			return request;
		}
	}
	
	#endregion

}
