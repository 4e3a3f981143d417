/*
 * Models the response of message 29, which carries only the target link as one six-byte
 * MacAddress. The request's SendResult compares this field with the request's TargetLink, and the
 * descriptor's converters turn the response into an add response or a get request that holds a
 * clone of the same address.
 */
using OltCommunicationLib;
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// 
	/// Delete Link Cross Connect 
	///--------------------- 
	/// Remove a cross-connection from a link. 
	/// 
	/// Request 
	/// 0              1              2              3 
	/// 0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7 
	///+---------------+---------------+---------------+---------------+ 
	///|  Target Link  |  Target Link  |  Target Link  |  Target Link  | 1 
	///+---------------+---------------+---------------+---------------+ 
	///|  Target Link  |Cross-connected|Cross-connected|Cross-connected| 2 
	///+---------------+---------------+---------------+---------------+ 
	///|Cross-connected|Cross-connected|              ...              | 3 
	///+---------------+---------------+---------------+---------------+ 
	///              ...              |              ...              | 4 
	///+---------------+---------------+---------------+---------------+ 
	///              ...              |              ...              | 5 
	///+---------------+---------------+---------------+---------------+ 
	/// 
	/// Response 
	/// 0              1              2              3 
	/// 0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7 
	///+---------------+---------------+---------------+---------------+ 
	///|  Target Link  |  Target Link  |  Target Link  |  Target Link  | 1 
	///+---------------+---------------+---------------+---------------+ 
	///|  Target Link  |
	///+---------------+ 
	/// 
	/// </summary>
	public sealed class DeleteLinkCrossConnectResponse : PackableBase, IMessageResponse, IEquatable<DeleteLinkCrossConnectResponse>
	{
		private MacAddress targetLink;
		/// <summary>
		/// A fresh address is needed because Unpack reads into the existing TargetLink object
		/// instead of replacing it.
		/// </summary>
		public DeleteLinkCrossConnectResponse()
		{
			this.targetLink = new MacAddress();
		}
		public MacAddress TargetLink
		{
			get
			{
				return this.targetLink;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.targetLink = value;
			}
		}
		/// <summary>
		/// Returns 29, the same ID as DeleteLinkCrossConnectRequest and the descriptor.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return 29;
			}
		}
		public bool Equals(DeleteLinkCrossConnectResponse other)
		{
			return !(other == null) && this.TargetLink.Equals(other.TargetLink);
		}
		public override void Pack(BinaryWriter writer)
		{
			this.TargetLink.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			this.TargetLink.Unpack(reader);
		}
		/// <summary>
		/// One MacAddress is counted as six bytes, so the length is always 6.
		/// </summary>
		public int GetByteLength()
		{
			int num = 0;
			return num + 6;
		}
		public DeleteLinkCrossConnectResponse Clone()
		{
			return new DeleteLinkCrossConnectResponse
			{
				TargetLink = this.TargetLink.Clone()
			};
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// Both conversions build the target message with a cloned TargetLink and set no other
		/// field.
		/// </summary>
		public AddLinkCrossConnectResponse ToAddResponse()
		{
			return new AddLinkCrossConnectResponse
			{
				TargetLink = this.TargetLink.Clone()
			};
		}
		public GetLinkCrossConnectRequest ToGetRequest()
		{
			return new GetLinkCrossConnectRequest
			{
				TargetLink = this.TargetLink.Clone()
			};
		}
	}
}
