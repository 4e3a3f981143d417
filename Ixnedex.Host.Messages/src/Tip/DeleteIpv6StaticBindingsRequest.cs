/*
 * Defines the delete-IPv6-static-bindings request: a destination ID, a prefix length and an IPv6
 * address, packed in that order. Each property setter skips unchanged values and raises
 * PropertyChanged otherwise. The Addr setter rejects null, so Addr stays non-null after
 * construction. TrySend hands the request and an empty response to an OltCommunication connection
 * and wraps the outcome in SendResult, which verifies that the reply echoes DestID. Send does the
 * same and then raises any error the result holds.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteIpv6StaticBindingsRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeleteIpv6StaticBindingsRequest>
	{
		private ushort destID;
		public ushort DestID
		{
			get { return destID; }
			set
			{
				// Returning early on an equal value keeps PropertyChanged from firing when nothing
				// changed.
				if (value == DestID) return;

				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		private byte prefixLen;
		public byte PrefixLen
		{
			get { return prefixLen; }
			set
			{
				if (value == PrefixLen) return;

				prefixLen = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PrefixLen"));
			}
		}

		private Ipv6Address addr;
		public Ipv6Address Addr
		{
			get { return addr; }
			set
			{
				// The equality test runs first, so assigning the current instance again returns
				// quietly. Only a new null value reaches the throw.
				if (value == Addr) return;
				else if (value == null) throw new ArgumentNullException();

				addr = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Addr"));
			}
		}

		/// <summary>
		/// The defaults give a zeroed request with a fresh address object, so Pack and Unpack can
		/// use Addr without a null check.
		/// </summary>
		public DeleteIpv6StaticBindingsRequest()
			: base()
		{
			this.destID = 0;
			this.prefixLen = 0;
			this.addr = new Ipv6Address();
		}

		/// <summary>
		/// Assigns through the properties, so a null addr throws ArgumentNullException here.
		/// </summary>
		public DeleteIpv6StaticBindingsRequest(ushort destID, byte prefixLen, Ipv6Address addr)
			: this()
		{
			this.DestID = destID;
			this.PrefixLen = prefixLen;
			this.Addr = addr;
		}

		ushort IMessagePart.MessageID
		{
			get { return 486; }
		}

		/// <summary>
		/// The TrySend overloads differ only in how a timeout reaches the connection. Each one
		/// builds a new, empty response for the connection to fill.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			SendMessageResponse response;
			response = olt.Send(
				(IMessageRequest)this
				, new DeleteIpv6StaticBindingsResponse()
				);
			return new SendResult(response);
		}
		/// <summary>
		/// Send is TrySend plus ThrowErrorExceptions, for callers who want failures as exceptions.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			SendMessageResponse response;
			response = olt.Send(
				(IMessageRequest)this
				, new DeleteIpv6StaticBindingsResponse()
				, timeout
					);
			return new SendResult(response);
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			SendMessageResponse response;
			response = olt.Send(
				(IMessageRequest)this
				, new DeleteIpv6StaticBindingsResponse()
				, timeoutMs
					);
			return new SendResult(response);
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult : SendMessageResponse
		{
			public new DeleteIpv6StaticBindingsRequest Request
			{
				get { return (DeleteIpv6StaticBindingsRequest)((SendMessageResponse)this).Request; }
			}

			public new DeleteIpv6StaticBindingsResponse Response
			{
				get { return (DeleteIpv6StaticBindingsResponse)((SendMessageResponse)this).Response; }
			}

			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only a successful exchange is checked. A reply with DestID 3 to a request with
				// DestID 2 throws IDFieldMismatchException from this constructor, so TrySend can
				// throw too.
				if (IsSuccess)
				{
					if (!Request.DestID.Equals(Response.DestID)) throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
				}
			}
		}

		public bool Equals(DeleteIpv6StaticBindingsRequest other)
		{
			if (other == null) return false;
			else if (!(this.DestID.Equals(other.DestID))) return false;
			else if (!(this.PrefixLen.Equals(other.PrefixLen))) return false;
			else if (!(this.Addr.Equals(other.Addr))) return false;
			else return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DestID);
			writer.Write(this.PrefixLen);
			this.Addr.Pack(writer);
		}

		/// <summary>
		/// Each read is wrapped, so a short or failing stream reports the field that broke through
		/// MessageUnpackException. DestID and PrefixLen go through their setters and may raise
		/// PropertyChanged. Addr is filled in place, so no Addr notification is raised.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { this.DestID = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("DestID"); }
			try { this.PrefixLen = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("PrefixLen"); }
			try { this.Addr.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Addr"); }
		}

		/// <summary>
		/// Fixed size: 2 + 1 + 16 = 19 bytes, matching the three writes in Pack.
		/// </summary>
		public virtual int GetByteLength()
		{
			int temp = 0;
			temp += 2; // DestID
			temp += 1; // PrefixLen
			temp += 16; // Addr
			return temp;
		}

		/// <summary>
		/// Addr is cloned, so the copy does not share the address object with this request.
		/// </summary>
		public DeleteIpv6StaticBindingsRequest Clone()
		{
			DeleteIpv6StaticBindingsRequest result = new DeleteIpv6StaticBindingsRequest();
			result.DestID = this.DestID;
			result.PrefixLen = this.PrefixLen;
			result.Addr = this.Addr.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
