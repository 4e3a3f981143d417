/*
 * Identifies a message by its 16-bit id plus a request/response flag, with value equality over
 * both fields so it can key hashed collections.
 */
using System;

namespace SharedControls.MessageMutator
{
	internal class MessageLink : IEquatable<MessageLink>
	{
		public Boolean IsResponse
		{
			get; private set;
		}
		public UInt16 MessageId
		{
			get; private set;
		}

		public MessageLink(UInt16 messageId, Boolean isResponse)
		{
			MessageId = messageId;
			IsResponse = isResponse;
		}

		public bool Equals(MessageLink other)
		{
			return IsResponse == other.IsResponse && MessageId == other.MessageId;
		}

		public override bool Equals(object obj)
		{
			MessageLink other = obj as MessageLink;
			return other != null && Equals(other);
		}

		public override int GetHashCode()
		{
			// Packs the id above the flag bit, so id 5 hashes to 11 as a response and 10 as a
			// request.
			return (MessageId << 1) | (IsResponse ? 1 : 0);
		}
	}
}
