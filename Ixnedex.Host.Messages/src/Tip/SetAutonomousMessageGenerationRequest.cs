/*
 * Builds and sends the request with message ID 532; its body, the list of autonomous message
 * generation entries, comes from GetAutonomousMessageGenerationResponseBase, along with its
 * packing, length and equality. Each TrySend overload sends the request with a new
 * SetAutonomousMessageGenerationResponse to receive the reply and wraps the outcome in the typed
 * SendResult. Each Send overload calls the matching TrySend and then ThrowErrorExceptions, so
 * errors reported in the result surface as exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetAutonomousMessageGenerationRequest : GetAutonomousMessageGenerationResponseBase, IMessageRequest, IBytePackable, ICloneable, IEquatable<SetAutonomousMessageGenerationRequest>
	{
	    #region Constructors

		public SetAutonomousMessageGenerationRequest() {}

        public SetAutonomousMessageGenerationRequest(IEnumerable<AutoMsgGenerationEntry> entries)
            : this()
		{
			// Appends to the inherited entry list; calling the params form with no arguments
			// leaves the list empty.
			Entries.AddRange(entries);
		}

		public SetAutonomousMessageGenerationRequest(params AutoMsgGenerationEntry[] entries)
			: this()
		{
			Entries.AddRange(entries);
		}
		#endregion Constructors

        /// <summary>
        /// Must equal the 532 registered in SetAutonomousMessageGenerationDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 532; } }

        public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult((olt.Send(this, new SetAutonomousMessageGenerationResponse())));
		}

		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as TrySend above, except that the timeout is passed through to olt.Send.
            return new SendResult((olt.Send(this, new SetAutonomousMessageGenerationResponse(), timeout)));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult((olt.Send(this, new SetAutonomousMessageGenerationResponse(), timeoutMs)));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

		#region Equals

		public bool Equals(SetAutonomousMessageGenerationRequest other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion

		/// <summary>
		/// This type adds no fields, so packing, unpacking and byte length are exactly those of the
		/// base.
		/// </summary>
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
			var byteLength = base.GetByteLength();
			return byteLength;
		}

		public new SetAutonomousMessageGenerationRequest Clone()
		{
			var retVal = new SetAutonomousMessageGenerationRequest();
			// The copy gets Entries.Clone() rather than the same Entries reference.
			retVal.Entries = Entries.Clone();
			return retVal;
		}
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion ICloneable Members

		/// <summary>
		/// Called by the descriptor's request converter to present the same entries as a Get
		/// response.
		/// </summary>
		public GetAutonomousMessageGenerationResponse ToGetResponse()
		{
			var retVal = new GetAutonomousMessageGenerationResponse();
			retVal.Entries = Entries.Clone();
			return retVal;
		}
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
			{
			}

            new public SetAutonomousMessageGenerationRequest Request
            {
                get
                {
                    // A direct cast, so a null stays null and an object of any other type throws
                    // InvalidCastException.
                    return (SetAutonomousMessageGenerationRequest) base.Request;
                }
            }

            new public SetAutonomousMessageGenerationResponse Response
            {
                get
                {
                    return (SetAutonomousMessageGenerationResponse) base.Response;
                }
            }
        }
	}

}
