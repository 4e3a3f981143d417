/*
 * Models the request of message 29, which carries a target link and a cross-connected address as
 * two MacAddress values packed back to back, 12 bytes in all. Send hands the request and a fresh
 * response object to OltCommunication and wraps the outcome in SendResult, which checks that a
 * successful reply holds the same target link. Clone and the To... conversions build new messages
 * from MacAddress.Clone() copies of both fields.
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
	public sealed class DeleteLinkCrossConnectRequest : PackableBase, IMessageRequest, IEquatable<DeleteLinkCrossConnectRequest>
	{
		private MacAddress targetLink;
		private MacAddress crossConnected;
		/// <summary>
		/// Both fields start as fresh MacAddress instances because Unpack reads into the existing
		/// objects instead of replacing them.
		/// </summary>
		public DeleteLinkCrossConnectRequest()
		{
			this.targetLink = new MacAddress();
			this.crossConnected = new MacAddress();
		}
		/// <summary>
		/// Chains to the parameterless constructor and then assigns through the setters, so a null
		/// argument throws ArgumentNullException.
		/// </summary>
		public DeleteLinkCrossConnectRequest(MacAddress targetLink, MacAddress crossConnected) : this()
		{
			this.TargetLink = targetLink;
			this.CrossConnected = crossConnected;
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
		public MacAddress CrossConnected
		{
			get
			{
				return this.crossConnected;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.crossConnected = value;
			}
		}
		ushort IMessagePart.MessageID
		{
			get
			{
				return 29;
			}
		}
		public DeleteLinkCrossConnectRequest.SendResult Send(OltCommunication olt)
		{
			return new DeleteLinkCrossConnectRequest.SendResult(olt.Send(this, new DeleteLinkCrossConnectResponse()));
		}
		public DeleteLinkCrossConnectRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new DeleteLinkCrossConnectRequest.SendResult(olt.Send(this, new DeleteLinkCrossConnectResponse(), timeout));
		}
		public DeleteLinkCrossConnectRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new DeleteLinkCrossConnectRequest.SendResult(olt.Send(this, new DeleteLinkCrossConnectResponse(), timeoutMs));
		}
		/// <summary>
		/// A null other gives false; otherwise both addresses must compare equal through
		/// MacAddress.Equals.
		/// </summary>
		public bool Equals(DeleteLinkCrossConnectRequest other)
		{
			return !(other == null) && this.TargetLink.Equals(other.TargetLink) && this.CrossConnected.Equals(other.CrossConnected);
		}
		/// <summary>
		/// Writes TargetLink before CrossConnected, the same order Unpack reads back and the
		/// request layout shows.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.TargetLink.Pack(writer);
			this.CrossConnected.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			this.TargetLink.Unpack(reader);
			this.CrossConnected.Unpack(reader);
		}
		/// <summary>
		/// Counts six bytes per address: 0 + 6 for TargetLink, then + 6 for CrossConnected, giving
		/// 12.
		/// </summary>
		public int GetByteLength()
		{
			int num = 0;
			num += 6;
			return num + 6;
		}
		public DeleteLinkCrossConnectRequest Clone()
		{
			return new DeleteLinkCrossConnectRequest
			{
				TargetLink = this.TargetLink.Clone(),
				CrossConnected = this.CrossConnected.Clone()
			};
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// Copies both addresses into an add request, so the add for the same link pair can be
		/// built from this delete.
		/// </summary>
		public AddLinkCrossConnectRequest ToAddRequest()
		{
			return new AddLinkCrossConnectRequest
			{
				TargetLink = this.TargetLink.Clone(),
				CrossConnected = this.CrossConnected.Clone()
			};
		}
		public GetLinkCrossConnectResponse ToGetResponse()
		{
			return new GetLinkCrossConnectResponse
			{
				TargetLink = this.TargetLink.Clone(),
				CrossConnected = this.CrossConnected.Clone()
			};
		}
		/// <summary>
		/// Usual result of sending a command message and getting/not getting the expected message back.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Only a successful exchange is checked. If the response's TargetLink differs from the
			/// request's, construction throws IDFieldMismatchException with both values in its
			/// message, so Send throws instead of returning a mismatched result. Failed exchanges
			/// pass through unchecked.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (base.IsSuccess && !this.Request.TargetLink.Equals(this.Response.TargetLink))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetLink value was {0}, is now {1}", this.Request.TargetLink, this.Response.TargetLink));
				}
			}
			/// <summary>
			/// Casts the stored base request back to this type; an object of another type would
			/// throw InvalidCastException here.
			/// </summary>
			public DeleteLinkCrossConnectRequest Request
			{
				get
				{
					return (DeleteLinkCrossConnectRequest)base.Request;
				}
			}
			public DeleteLinkCrossConnectResponse Response
			{
				get
				{
					return (DeleteLinkCrossConnectResponse)base.Response;
				}
			}
		}
	}
}
