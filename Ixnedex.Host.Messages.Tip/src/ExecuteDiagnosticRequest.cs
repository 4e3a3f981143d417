namespace Ixnedex.Host.Messages.Tip {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using OltCommunicationLib;
	using Utilities;
	using Ixnedex.Host.MessageFramework;

	using Structures = Ixnedex.Host.Messages.Tip.Structures;

	/// <summary>
	/// ExecuteDiagnosticRequest message
	/// </summary>
public sealed class ExecuteDiagnosticRequest : PackableBase, IMessageRequest, IEquatable<ExecuteDiagnosticRequest> {

		/// <summary>
		/// Holds at most 100 entries; -1 is passed as the minimum bound.
		/// </summary>
		private BoundedList<Structures.OltDiagnosticRequestSingle> requestTests = new BoundedList<Structures.OltDiagnosticRequestSingle>(-1, 100);

		/// <summary>
		/// ExecuteDiagnosticRequest message
		/// </summary>
		public ExecuteDiagnosticRequest() {
		}

		/// <summary>
		/// ExecuteDiagnosticRequest message
		/// </summary>
		public ExecuteDiagnosticRequest(IEnumerable<Structures.OltDiagnosticRequestSingle> requestTests) : this() {
			// Entries are added one by one through the bounded list, so its limits apply while
			// building.
			RequestTests.AddRange(requestTests);
		}

		/// <summary>
		/// Count of Request Tests
		/// </summary>
		public byte RequestTestsCount { get { return unchecked((byte)RequestTests.Count); } }

		/// <summary>
		/// List of test requests (# of elements in this list determined by number_of_test_request)
		/// </summary>
		public BoundedList<Structures.OltDiagnosticRequestSingle> RequestTests {
			get {
				return requestTests;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				// A replacement list must carry the same bounds, so the 100-entry maximum cannot
				// be dropped by swapping lists.
				if (value.MinimumEntries != requestTests.MinimumEntries || value.MaximumEntries != requestTests.MaximumEntries) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				requestTests = value;
			}
		}

		#region IMessageRequest Members

		/// <summary>
		/// The Response Message ID that should be sent in response to this request.
		/// </summary>
		ushort IMessagePart.MessageID {
			// The request and its response share message ID 0x1b2.
			get { return 0x1b2; }
		}

		/// <summary>
		/// Send this message over an OLT connection
		/// </summary>
		/// <param name="olt">Connection to use</param>
		public SendResult Send(OltCommunication olt) {
			// A fresh response object is supplied for the connection to fill in.
			return new SendResult(olt.Send(this, new ExecuteDiagnosticResponse()));
		}

		/// <summary>
		/// Send this message over an OLT connection
		/// </summary>
		/// <param name="olt">Connection to use</param>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new ExecuteDiagnosticResponse(), timeout));
		}

		/// <summary>
		/// Same as the TimeSpan overload, with the timeout given in milliseconds.
		/// </summary>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs) {
			return new SendResult(olt.Send(this, new ExecuteDiagnosticResponse(), timeoutMs));
		}

		#endregion

		#region Equals
		/// <summary>
		/// Equality to another ExecuteDiagnosticRequest
		/// </summary>
		public bool Equals(ExecuteDiagnosticRequest other) {
			if ((object)other == null) {
				return false;
			}
			// Equality compares the tests entry by entry, so two requests with equal tests in the
			// same order are equal.
			return RequestTests.EntriesEqual(other.RequestTests);
		}
		#endregion

		#region IMessagePart Members

		/// <summary>
		/// Pack the ExecuteDiagnosticRequest message
		/// </summary>
		/// <param name="writer">Destination Binary Writer</param>
		public override void Pack(BinaryWriter writer) {
			// The one-byte count is written first; Unpack reads it back before the entries.
			writer.Write(RequestTestsCount);
			for(int i = 0; i < RequestTests.Count; ++i) {
				RequestTests[i].Pack(writer);
			}
		}

		/// <summary>
		/// Unpack the ExecuteDiagnosticRequest message
		/// </summary>
		/// <param name="reader">Source Binary Reader</param>
		public override void Unpack(BinaryReader reader) {
			var numberOfRequestTests = reader.ReadByte();
			RequestTests.Clear();
			// Reading stops after exactly the count read; a count of 0 leaves the list empty.
			while(RequestTests.Count < numberOfRequestTests) {
				var item = new Structures.OltDiagnosticRequestSingle();
				item.Unpack(reader);
				RequestTests.Add(item);
			}
		}

		/// <summary>
		/// Length in bytes that this message would occupy if packed
		/// </summary>
		public int GetByteLength() {
			var len = 0;
			// One byte for the count, then each entry's own packed length; for example two 5-byte
			// entries give 11.
			len += 1;
			for(int __entryindex = 0; __entryindex < RequestTests.Count; ++__entryindex) {
				len += RequestTests[__entryindex].GetByteLength();
			}
			return len;
		}
		#endregion

		#region Clone
		/// <summary>
		/// Clone a ExecuteDiagnosticRequest
		/// </summary>
		/// <returns>A copy of the message</returns>
		public new ExecuteDiagnosticRequest Clone() {
			// The list is cloned so the copy does not share entries with this request.
			return new ExecuteDiagnosticRequest {
				RequestTests = RequestTests.Clone()
			};
		}

		object ICloneable.Clone() {
			return Clone();
		}
		#endregion

		/// <summary>
		/// The result of sending an ExecuteDiagnosticRequest
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) {
			}

			/// <summary>
			/// The request that was sent
			/// </summary>
			public new ExecuteDiagnosticRequest Request {
				// The base type holds the request as a general message; the cast yields the
				// concrete type.
				get { return (ExecuteDiagnosticRequest)(object)base.Request; }
			}

			/// <summary>
			/// The response that was received
			/// </summary>
			public new ExecuteDiagnosticResponse Response {
				get { return (ExecuteDiagnosticResponse)(object)base.Response; }
			}
		}
	}
}
