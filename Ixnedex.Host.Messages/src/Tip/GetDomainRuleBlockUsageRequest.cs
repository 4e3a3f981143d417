/*
 * Builds, sends and serializes a request that carries one 16-bit DomainID under message ID 566.
 * TrySend passes the request and a fresh GetDomainRuleBlockUsageResponse to the connection's Send,
 * and the nested SendResult wraps the outcome, checking that a successful reply echoes the same
 * DomainID. Send does the same and then raises any error the result holds. Pack, Unpack and
 * GetByteLength agree on a 2-byte layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region GetDomainRuleBlockUsageRequest

	public class GetDomainRuleBlockUsageRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetDomainRuleBlockUsageRequest>, ICloneable
	{
		private ushort domainID;

		public GetDomainRuleBlockUsageRequest()
		{
			domainID = 0;
		}

		public GetDomainRuleBlockUsageRequest(ushort domainID) : this()
		{
			this.DomainID = domainID;
		}

		public ushort DomainID
		{
			get { return domainID; }
			set
			{
				// Setting the same value does nothing, so PropertyChanged fires only on a real
				// change; Unpack also goes through this setter.
				if (value == this.DomainID)
					return;// No Change

				domainID = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
			}
		}

		#region IMessagePart Members

		ushort IMessagePart.MessageID { get { return 566; } }

		#endregion

		#region SendResult

		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// On success the reply must carry the DomainID that was asked for: a request for 5
			/// answered with 7 throws IDFieldMismatchException with "was 5, is now 7". This check
			/// runs in the constructor, so TrySend can throw it too.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (this.IsSuccess)
				{
					if (!this.Request.DomainID.Equals(this.Response.DomainID))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainID value was {0}, is now {1}", this.Request.DomainID, this.Response.DomainID));
					}
				}
			}

			public new GetDomainRuleBlockUsageRequest Request { get { return (GetDomainRuleBlockUsageRequest)(base.Request); } }
			public new GetDomainRuleBlockUsageResponse Response { get { return (GetDomainRuleBlockUsageResponse)(base.Response); } }
		}

		public GetDomainRuleBlockUsageRequest.SendResult TrySend(OltCommunication olt)
		{
			return new GetDomainRuleBlockUsageRequest.SendResult(olt.Send(this, new GetDomainRuleBlockUsageResponse()));
		}

		/// <summary>
		/// Unlike TrySend, this raises the errors the result reports through ThrowErrorExceptions
		/// before returning it.
		/// </summary>
		public GetDomainRuleBlockUsageRequest.SendResult Send(OltCommunication olt)
		{
			GetDomainRuleBlockUsageRequest.SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public GetDomainRuleBlockUsageRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new GetDomainRuleBlockUsageRequest.SendResult(olt.Send(this, new GetDomainRuleBlockUsageResponse(), timeout));
		}

		public GetDomainRuleBlockUsageRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			GetDomainRuleBlockUsageRequest.SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Same as the TimeSpan form, but the timeout is given in milliseconds.
		/// </summary>
		public GetDomainRuleBlockUsageRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new GetDomainRuleBlockUsageRequest.SendResult(olt.Send(this, new GetDomainRuleBlockUsageResponse(), timeoutMs));
		}

		public GetDomainRuleBlockUsageRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			GetDomainRuleBlockUsageRequest.SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion
		#region IEquatable<GetDomainRuleBlockUsageRequest> Members

		public bool Equals(GetDomainRuleBlockUsageRequest other)
		{
			if (other == null)
				return false;
			return this.DomainID.Equals(other.DomainID);
		}

		#endregion

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DomainID);
		}

		/// <summary>
		/// A failed read is reported as MessageUnpackException naming the field.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { this.DomainID = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("DomainID"); }
		}

		/// <summary>
		/// DomainID counts as 2 bytes, matching the single ushort that Pack writes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int size = 0;

			//DomainID.GetByteLength()
			size += 2;

			return size;
		}

		public GetDomainRuleBlockUsageRequest Clone()
		{
			var result = new GetDomainRuleBlockUsageRequest();
			result.DomainID = this.DomainID;
			return result;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}

	#endregion
}
