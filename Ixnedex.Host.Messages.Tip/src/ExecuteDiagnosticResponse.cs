namespace Ixnedex.Host.Messages.Tip {
	using System;
	using System.IO;
	using OltCommunicationLib;
	using Utilities;
	using Ixnedex.Host.MessageFramework;

	using Structures = Ixnedex.Host.Messages.Tip.Structures;

	/// <summary>
	/// ExecuteDiagnosticResponse message
	/// </summary>
public sealed class ExecuteDiagnosticResponse : PackableBase, IMessageResponse, IEquatable<ExecuteDiagnosticResponse> {

		public ExecuteDiagnosticResponse() {
		}

		/// <summary>
		/// Number of test results contained in response message
		/// </summary>
		public byte TestResultsCount { get { return unchecked((byte)TestResults.Count); } }

		/// <summary>
		/// List of test results (# of elements in this list determined by number_of_test_results
		/// </summary>
		public BoundedList<Structures.OltDiagnosticResultSingle> TestResults {
			get {
				return testResults;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				// A replacement list must carry the same bounds, so the 100-entry maximum cannot
				// be dropped by swapping lists.
				if (value.MinimumEntries != testResults.MinimumEntries || value.MaximumEntries != testResults.MaximumEntries) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				testResults = value;
			}
		}
		/// <summary>
		/// Holds at most 100 results; -1 is passed as the minimum bound.
		/// </summary>
		private BoundedList<Structures.OltDiagnosticResultSingle> testResults = new BoundedList<Structures.OltDiagnosticResultSingle>(-1, 100);

		#region IMessageResponse Members

		/// <summary>
		/// The Message ID the respond must conform to.
		/// </summary>
		ushort IMessagePart.MessageID {
			// Must match the request's ID 0x1b2 for the response to be paired with it.
			get { return 0x1b2; }
		}

		#endregion

		#region Equals
		/// <summary>
		/// Equality to another ExecuteDiagnosticResponse
		/// </summary>
		public bool Equals(ExecuteDiagnosticResponse other) {
			if ((object)other == null) {
				return false;
			}
			return TestResults.EntriesEqual(other.TestResults);
		}
		#endregion

		#region IMessagePart Members

		/// <summary>
		/// Pack the ExecuteDiagnosticResponse message
		/// </summary>
		/// <param name="writer">Destination Binary Writer</param>
		public override void Pack(BinaryWriter writer) {
			// The count is written first, then each result in list order.
			writer.Write(TestResultsCount);
			for(int i = 0; i < TestResults.Count; ++i) {
				TestResults[i].Pack(writer);
			}
		}

		/// <summary>
		/// Unpack the ExecuteDiagnosticResponse message
		/// </summary>
		/// <param name="reader">Source Binary Reader</param>
		public override void Unpack(BinaryReader reader) {
			var numberOfTestResults = reader.ReadByte();
			TestResults.Clear();
			// A count of 0 yields an empty list; entries beyond the 100-entry bound are handled by
			// BoundedList.Add.
			while(TestResults.Count < numberOfTestResults) {
				var item = new Structures.OltDiagnosticResultSingle();
				item.Unpack(reader);
				TestResults.Add(item);
			}
		}

		/// <summary>
		/// Length in bytes that this message would occupy if packed
		/// </summary>
		public int GetByteLength() {
			var len = 0;
			// One byte for the count plus each result's packed length.
			len += 1;
			for(int __entryindex = 0; __entryindex < TestResults.Count; ++__entryindex) {
				len += TestResults[__entryindex].GetByteLength();
			}
			return len;
		}
		#endregion

		#region Clone
		/// <summary>
		/// Clone a ExecuteDiagnosticResponse
		/// </summary>
		/// <returns>A copy of the message</returns>
		public new ExecuteDiagnosticResponse Clone() {
			// The list is cloned so the copy does not share it with this response.
			return new ExecuteDiagnosticResponse {
				TestResults = TestResults.Clone()
			};
		}

		object ICloneable.Clone() {
			return Clone();
		}
		#endregion
	}
}
