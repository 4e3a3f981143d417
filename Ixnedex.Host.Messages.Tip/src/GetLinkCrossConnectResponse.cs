/*
 * Holds the reply to message 0x003F: the queried TargetLink and the MacAddress it is
 * cross-connected to. Pack and Unpack move the two addresses in a fixed order. ToAddRequest and
 * ToDeleteRequest copy both addresses into the matching request for the converters in
 * GetLinkCrossConnectDescriptor.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;

#pragma warning disable 1591
namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetLinkCrossConnectResponse : PackableBase, IMessageResponse, IEquatable<GetLinkCrossConnectResponse>
	{
		private MacAddress targetLink;

		/// <summary>
		/// Like targetLink, this is set in the constructor and guarded against null by its setter.
		/// </summary>
		private MacAddress crossConnected;


		public GetLinkCrossConnectResponse()
		{
			targetLink = new MacAddress();
			crossConnected = new MacAddress();
		}

		public MacAddress TargetLink
		{
			get
			{
				return targetLink;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				targetLink = value;
			}
		}

		public MacAddress CrossConnected
		{
			get
			{
				return crossConnected;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				crossConnected = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x003F;
			}
		}
		
		public bool Equals(GetLinkCrossConnectResponse other)
		{
			if (other == null)
			{
				return false;
			}
			return (TargetLink.Equals(other.TargetLink) && CrossConnected.Equals(other.CrossConnected));
		}

		/// <summary>
		/// TargetLink is written before CrossConnected. Unpack must read in that same order, or the
		/// two addresses come back swapped.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetLink.Pack(writer);
			CrossConnected.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			TargetLink.Unpack(reader);
			CrossConnected.Unpack(reader);
		}

		/// <summary>
		/// The body is two fixed-size addresses, so its length is 2 × MacAddress.ByteLength.
		/// </summary>
		public int GetByteLength()
		{
			int currentByteLength = 0;
			currentByteLength += MacAddress.ByteLength;
			currentByteLength += MacAddress.ByteLength;
			return currentByteLength;
		}

		public new GetLinkCrossConnectResponse Clone()
		{
			GetLinkCrossConnectResponse clone = new GetLinkCrossConnectResponse();
			clone.TargetLink = TargetLink.Clone();
			clone.CrossConnected = CrossConnected.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Both addresses are cloned, so the new request shares no MacAddress instance with this
		/// response.
		/// </summary>
		public AddLinkCrossConnectRequest ToAddRequest()
		{
			AddLinkCrossConnectRequest request = new AddLinkCrossConnectRequest();
			request.TargetLink = TargetLink.Clone();
			request.CrossConnected = CrossConnected.Clone();
			return request;
		}

		public DeleteLinkCrossConnectRequest ToDeleteRequest()
		{
			DeleteLinkCrossConnectRequest request = new DeleteLinkCrossConnectRequest();
			request.TargetLink = TargetLink.Clone();
			request.CrossConnected = CrossConnected.Clone();
			return request;
		}
	}

}
#pragma warning restore 1591
