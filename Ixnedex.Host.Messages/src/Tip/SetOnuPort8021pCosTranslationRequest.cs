using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Enumerations;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set Onu port Dot1p to CoS translation profiles
	/// </summary>
	public class SetOnuPort8021pCosTranslationRequest : GetOnuPort8021pCosTranslationResponseBase, IMessageRequest, IEquatable<SetOnuPort8021pCosTranslationRequest>
	{
		#region IMessagePart Members
		/// <summary>
		/// Shares message ID 200 with the matching response, so the two pair up on the wire.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 200; }
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the SetOnuPort8021pCosTranslationRequest class
		/// </summary>
		public SetOnuPort8021pCosTranslationRequest()
		{
		}
		/// <summary>
		/// Initializes a new instance of the SetOnuPort8021pCosTranslationRequest class
		/// </summary>
		/// <param name="onuPort">The ONU to configured.</param>
		/// <param name="reserved">reserved.</param>
		/// <param name="tables">One entry for each profile</param>
		public SetOnuPort8021pCosTranslationRequest(PortLabel onuPort, Byte reserved, IEnumerable<OnuPortCosTable> tables)
			: this()
		{
			this.OnuPort = onuPort;
			this.Reserved = reserved;
			// The tables are appended to the collection already present rather than replacing it;
			// a null sequence would fail inside AddRange.
			this.Tables.AddRange(tables);
		}
		/// <summary>
		/// Initializes a new instance of the SetOnuPort8021pCosTranslationRequest class
		/// </summary>
		/// <param name="onuPort">The ONU to configured.</param>
		/// <param name="reserved">reserved.</param>
		/// <param name="tables">One entry for each profile</param>
		public SetOnuPort8021pCosTranslationRequest(PortLabel onuPort, Byte reserved, params OnuPortCosTable[] tables)
			: this()
		{
			this.OnuPort = onuPort;
			this.Reserved = reserved;
			// The params form lets the tables be listed inline and behaves the same as the
			// IEnumerable overload.
			this.Tables.AddRange(tables);
		}
		#endregion
		#region Send Extensions
		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOnuPort8021pCosTranslationRequest.SendResult TrySend(OltCommunication olt)
		{
			// A blank response object is handed over for the reply to be read into. The SendResult
			// constructor may throw on an OnuPort mismatch even from TrySend.
			return new SetOnuPort8021pCosTranslationRequest.SendResult(olt.Send(this, new SetOnuPort8021pCosTranslationResponse()));
		}

		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOnuPort8021pCosTranslationRequest.SendResult Send(OltCommunication olt)
		{
			SetOnuPort8021pCosTranslationRequest.SendResult ret = this.TrySend(olt);
			// Send differs from TrySend only in that faults recorded in the result are raised as
			// exceptions here.
			ret.ThrowErrorExceptions();
			return ret;
		}

		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <param name="timeout">The time to wait before declaring the response missing</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOnuPort8021pCosTranslationRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// Same as the untimed TrySend but bounded by the given timeout.
			return new SetOnuPort8021pCosTranslationRequest.SendResult(olt.Send(this, new SetOnuPort8021pCosTranslationResponse(), timeout));
		}

		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <param name="timeout">The time to wait before declaring the response missing</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOnuPort8021pCosTranslationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SetOnuPort8021pCosTranslationRequest.SendResult ret = this.TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}

		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <param name="timeoutMs">The time (in ms) to wait before declaring the response missing</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOnuPort8021pCosTranslationRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// Same as the untimed TrySend but with the timeout given in milliseconds.
			return new SetOnuPort8021pCosTranslationRequest.SendResult(olt.Send(this, new SetOnuPort8021pCosTranslationResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <param name="timeoutMs">The time (in ms) to wait before declaring the response missing</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOnuPort8021pCosTranslationRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SetOnuPort8021pCosTranslationRequest.SendResult ret = this.TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}

		/// <summary>
		/// Provides the result values for a Send() call
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Initializes a new instance of the SendResult
			/// </summary>
			/// <param name="result">The result to base this instance off of</param>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Can't do these comparisons if it faulted
				if (this.IsSuccess)
				{
					// Check ID fields
					if (!this.Request.OnuPort.Equals(this.Response.OnuPort))
					{ throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", this.Request.OnuPort, this.Response.OnuPort)); }
				}
			}
			/// <summary>
			/// Gets the request associated with this result
			/// </summary>
			public new SetOnuPort8021pCosTranslationRequest Request
			{
				// This cast holds because TrySend always builds the result with this request type.
				get { return (SetOnuPort8021pCosTranslationRequest)base.Request; }
			}
			/// <summary>
			/// Gets the response associated with this result
			/// </summary>
			public new SetOnuPort8021pCosTranslationResponse Response
			{
				// This cast holds because TrySend always pairs a
				// SetOnuPort8021pCosTranslationResponse with this request.
				get { return (SetOnuPort8021pCosTranslationResponse)base.Response; }
			}
		}
		#endregion
		#region IStructuredEquatable<SetOnuPort8021pCosTranslationRequest> Members
		/// <summary>
		/// Determines if this instance is equal to another of the same type
		/// </summary>
		/// <param name="other">The instance to compare with</param>
		/// <returns>True, if the instances are equal, or False</returns>
		public bool Equals(SetOnuPort8021pCosTranslationRequest other)
		{
			if (ReferenceEquals(other, null)) return false;
			// The request adds no fields, so equality rests entirely on the inherited fields.
			return base.Equals(other);
		}
		#endregion
		#region IStructuredPackable Members
		/// <summary>
		/// Packs this instance into the BinaryWriter of other
		/// </summary>
		/// <param name="writer">The instance to pack into</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}
		#endregion
		#region IStructuredUnpackable Members
		/// <summary>
		/// Upacks this instance from the specified BinaryReader
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion
		#region IStructureByteLength Members
		/// <summary>
		/// Provides the number of bytes this instance occupies
		/// </summary>
		/// <returns>The number of bytes this instance requires</returns>
		public override int GetByteLength()
		{
			int ret = base.GetByteLength();
			return ret;
		}
		#endregion
		#region IStructuredCloneable<SetOnuPort8021pCosTranslationRequest> Members
		/// <summary>
		/// Creates a new instance of this type as a copy of this instance
		/// </summary>
		/// <returns>A new SetOnuPort8021pCosTranslationRequest</returns>
		public new SetOnuPort8021pCosTranslationRequest Clone()
		{
			SetOnuPort8021pCosTranslationRequest created = new SetOnuPort8021pCosTranslationRequest();
			created.OnuPort = this.OnuPort.Clone();
			created.Reserved = this.Reserved;
			// The table collection is cloned, so editing the copy's tables leaves the original
			// unchanged.
			created.Tables = this.Tables.Clone();
			return created;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Creates a new object that is a copy of the current instance and casts it as type object
		/// </summary>
		/// <returns>A new SetOnuPort8021pCosTranslationRequest object that is a copy of this instance</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
		#region Copy Helpers
		/// <summary>
		/// Creates a new GetOnuPort8021pCosTranslationResponse as a copy of this instance
		/// </summary>
		/// <returns>A new GetOnuPort8021pCosTranslationResponse</returns>
		public GetOnuPort8021pCosTranslationResponse ToGetResponse()
		{
			// Copies the port, the reserved byte and the tables onto a Get response, showing the
			// state this request would set.
			GetOnuPort8021pCosTranslationResponse created = new GetOnuPort8021pCosTranslationResponse();
			created.OnuPort = this.OnuPort.Clone();
			created.Reserved = this.Reserved;
			created.Tables = this.Tables.Clone();
			return created;
		}
		#endregion
	}
}
