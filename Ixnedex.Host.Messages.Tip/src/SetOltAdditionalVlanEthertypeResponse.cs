/*
 * Represents the reply to message 131, which carries no payload. Pack and Unpack do nothing and
 * GetByteLength returns 0. Equals treats any non-null instance as equal, and ToGetRequest produces
 * a new Get request with nothing copied.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOltAdditionalVlanEthertypeResponse : PackableBase, IMessageResponse, IEquatable<SetOltAdditionalVlanEthertypeResponse>
	{
		public SetOltAdditionalVlanEthertypeResponse()
		{
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 131; }
		}

		public Boolean Equals(SetOltAdditionalVlanEthertypeResponse other)
		{
			if(other == null)
				return false;
			return true;
		}

		/// <summary>
		/// Writes nothing, consistent with a byte length of 0.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		public Int32 GetByteLength()
		{
			Int32 length = 0;
			return length;
		}

		public SetOltAdditionalVlanEthertypeResponse Clone()
		{
			SetOltAdditionalVlanEthertypeResponse clone =new SetOltAdditionalVlanEthertypeResponse();
			return clone;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// There are no values to carry over, so the request is returned exactly as its constructor
		/// leaves it.
		/// </summary>
		public GetOltAdditionalVlanEthertypeRequest ToGetRequest()
		{
			GetOltAdditionalVlanEthertypeRequest request =new GetOltAdditionalVlanEthertypeRequest();
			return request;
		}
	}
}
