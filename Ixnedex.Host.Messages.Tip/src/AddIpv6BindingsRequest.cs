/*
 * Models the request that carries IPv6 destination bindings under message ID 488 and sends it over
 * an OLT connection. Pack writes a 16-bit count followed by each binding's own packed bytes.
 * Unpack reads the same layout back into the existing list, and GetByteLength sums the same parts,
 * so these three must change together. Send pairs the request with a new AddIpv6BindingsResponse
 * and wraps the outcome in a typed SendResult.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class AddIpv6BindingsRequest : PackableBase, IMessageRequest, IEquatable<AddIpv6BindingsRequest>
	{
		private BoundedList<IPv6DestBinding> bindings;
		public AddIpv6BindingsRequest()
		{
			// The list built here fixes the bounds that the Bindings setter requires of any
			// replacement list.
			bindings = new BoundedList<IPv6DestBinding>(-1, 16);
		}
		public AddIpv6BindingsRequest(IEnumerable<IPv6DestBinding> bindings)
			: this()
		{
			Bindings.AddRange(bindings);
		}

		public UInt16 BindingsCount { get { return (UInt16)Bindings.Count; } }
		/// <summary>
		/// The setter rejects null and any list whose MinimumEntries or MaximumEntries differ from
		/// the current list, so Clone and the field descriptors must pass lists created with the
		/// same bounds.
		/// </summary>
		public BoundedList<IPv6DestBinding> Bindings { get { return bindings; } set { if (value == null) throw new ArgumentNullException(); if (value.MinimumEntries != bindings.MinimumEntries || value.MaximumEntries != bindings.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); bindings = value; } }

		ushort IMessagePart.MessageID { get { return 488; } }

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new AddIpv6BindingsResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new AddIpv6BindingsResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new AddIpv6BindingsResponse(), timeoutMs));
		}

		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				var isSuccess = IsSuccess;
			}

			public new AddIpv6BindingsRequest Request { get { return (AddIpv6BindingsRequest)base.Request; } }
			public new AddIpv6BindingsResponse Response { get { return (AddIpv6BindingsResponse)base.Response; } }
		}

		public bool Equals(AddIpv6BindingsRequest other)
		{
			if (other == null)
				return false;
			return Bindings.EntriesEqual(other.Bindings);
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(BindingsCount);
			for (var i = 0; i < Bindings.Count; i++)
			{
				Bindings[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			// The count prefix decides how many bindings are read, and a count of 0 leaves the
			// list empty. Clear runs only after the count is read, so entries from earlier
			// contents never mix with the new ones.
			var bindingsCount = reader.ReadUInt16();
			Bindings.Clear();
			while (Bindings.Count < bindingsCount)
			{
				var obj = new IPv6DestBinding();
				obj.Unpack(reader);
				Bindings.Add(obj);
			}
		}

		public int GetByteLength()
		{
			var result = 0;
			result += 2;
			for (var i = 0; i < Bindings.Count; i++)
			{
				result += Bindings[i].GetByteLength();
			}

			return result;
		}
		public AddIpv6BindingsRequest Clone()
		{
			var result = new AddIpv6BindingsRequest();
			result.Bindings = Bindings.Clone();
			return result;
		}
		object ICloneable.Clone() { return Clone(); }
		public GetAllIpv6BindingsResponse ToGetResponse()
		{
			var result = new GetAllIpv6BindingsResponse();
			result.Bindings = Bindings.Clone();
			return result;
		}

	} // class



} // namespace

#pragma warning restore 1591
