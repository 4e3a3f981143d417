/*
 * Defines message 434, which sends a list of diagnostic test requests to the OLT and carries a
 * list of test results back. The request and the response each hold a bounded list of up to 100
 * entries. Each list is serialized as a one-byte count followed by each entry's own packed bytes,
 * and Unpack reads that same layout back. Sending passes a fresh response object to
 * OltCommunication for it to fill, and SendResult gives the caller the typed request and response.
 * The descriptor classes publish the same fields to the message framework under the same ID,
 * including the read-only counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class ExecuteDiagnosticRequest : PackableNotifyBase, IMessageRequest , IEquatable< ExecuteDiagnosticRequest >
    {
        /// <summary>
        /// Holds the tests to send. It is replaced only through the RequestTests setter, which
        /// keeps the bounds set in the constructor.
        /// </summary>
        private BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle> requestTests;
        public ExecuteDiagnosticRequest()
        {
            // Every later replacement list must have these same bounds, -1 and 100, because the
            // setter compares MinimumEntries and MaximumEntries against this instance.
            requestTests = new BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle>(-1, 100);
        }
        /// <summary>
        /// Runs the parameterless constructor first, so the bounded list exists before AddRange
        /// fills it.
        /// </summary>
        public ExecuteDiagnosticRequest(IEnumerable<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle> requestTests)
            : this()
        {
            this.RequestTests.AddRange(requestTests);
        }
        /// <summary>
        /// The params form lets tests be passed inline; for example, new
        /// ExecuteDiagnosticRequest(a, b) yields two entries.
        /// </summary>
        public ExecuteDiagnosticRequest(params Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle[] requestTests)
            : this()
        {
            this.RequestTests.AddRange(requestTests);
        }
        /// <summary>
        /// Derived from the list on every read, never stored. The byte cast wraps counts above 255
        /// (256 becomes 0), but the list's maximum of 100 stays below that.
        /// </summary>
        public byte RequestTestsCount { get { return (byte)this.RequestTests.Count; } }

        public BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle> RequestTests 
        { 
            get
            {
                return requestTests;
            }

            // Replacement rules, in order: the same instance returns at once without a change
            // event; null throws ArgumentNullException; a list with other bounds throws
            // ArgumentException. Only after these checks is the field swapped and PropertyChanged
            // raised. Edits made through the getter's live list do not pass through here.
            set
            {
                if (ReferenceEquals(value, this.RequestTests))
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != requestTests.MinimumEntries || value.MaximumEntries != requestTests.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                requestTests = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RequestTests"));
            }
        }
        #region IMessageRequest Members

        /// <summary>
        /// An explicit implementation, so it is reachable only through an IMessagePart reference.
        /// The response and the descriptor use the same ID, 434.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 434; }
        }
        /// <summary>
        /// Narrows the generic send result, so callers get Request and Response typed for this
        /// message without casting.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }
            /// <summary>
            /// Hides the base property. The cast throws if the base holds a request of another
            /// type.
            /// </summary>
            public new ExecuteDiagnosticRequest Request
            {
                get { return (ExecuteDiagnosticRequest)base.Request; }
            }
            public new ExecuteDiagnosticResponse Response
            {
                get { return (ExecuteDiagnosticResponse)base.Response; }
            }
        }
        /// <summary>
        /// Passes an empty response for the connection to fill and returns the outcome without
        /// throwing on errors; the Send overloads add that check.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new ExecuteDiagnosticResponse()));
        }
        /// <summary>
        /// Like TrySend, but calls ThrowErrorExceptions, so a failed exchange surfaces as an
        /// exception rather than as a result to inspect.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }
        /// <summary>
        /// The timeout variants pass the TimeSpan or millisecond value unchanged to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new ExecuteDiagnosticResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new ExecuteDiagnosticResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }
        
        #endregion

        #region IEquatable<ExecuteDiagnosticRequest> Members

        /// <summary>
        /// Compares only the test entries, through EntriesEqual. A null other gives false, and two
        /// requests with equal entries in distinct list instances count as equal.
        /// </summary>
        public bool Equals(ExecuteDiagnosticRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return this.RequestTests.EntriesEqual(other.RequestTests);
        }
        #endregion
        #region PackableBase overrides
        /// <summary>
        /// Wire layout: one count byte, then each entry packed in list order. Unpack reads the same
        /// order, so the two must change together.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(RequestTestsCount);
            for (int j=0;j<RequestTests.Count;j++) {
                this.RequestTests[j].Pack(writer);
            }
        }
        public override void Unpack(BinaryReader reader)
        {
            // This local holds the count read from the stream and shadows the property of the same
            // name within this method.
            byte RequestTestsCount = 0;
            try
            {
                RequestTestsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                // Any read failure here, such as reaching the end of the stream, becomes a
                // MessageUnpackException that names the count field.
                throw new MessageUnpackException("RequestTestsCount");
            }
            try
            {
                // Because the list is cleared first, a failure midway leaves it holding only the
                // entries read so far, not its old contents.
                this.RequestTests.Clear();
                // Loops until the list holds the declared count. With a count of 0, nothing past
                // the count byte is read.
                while (this.RequestTests.Count < (int)RequestTestsCount)
                {
                    var nextElement = new Structures.OltDiagnosticRequestSingle();
                    nextElement.Unpack(reader);
                    this.RequestTests.Add(nextElement);
                }
            }
            catch (MessageUnpackException e)
            {
                // Prefixes the element's failure path with the list name, so the caller sees where
                // parsing stopped. Exceptions of other types thrown by an element pass through
                // unwrapped.
                throw new MessageUnpackException("RequestTests", e.FailurePath);
            }
        }
        #endregion

        #region IHasByteLength Members

        public virtual int GetByteLength()
        {
            int length = 0;
            // One byte for the count prefix.
            length++;
            length += this.RequestTests.Count;
            return length;
        }

        #endregion
        #region Clone
        /// <summary>
        /// Builds a new request and assigns a cloned list through the setter, so the cloned list
        /// must keep the same bounds or the setter throws.
        /// </summary>
        public ExecuteDiagnosticRequest Clone()
        {
            var ret = new ExecuteDiagnosticRequest();
            ret.RequestTests = this.RequestTests.Clone();
            return ret;
        }
        #endregion
        #region IClonable Members

        /// <summary>
        /// The non-generic ICloneable entry point, which forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }


    /// <summary>
    /// The counterpart of the request, holding a list of results; it is the object OltCommunication
    /// fills when ExecuteDiagnosticRequest is sent.
    /// </summary>
    public class ExecuteDiagnosticResponse : PackableNotifyBase, IMessageResponse , IEquatable< ExecuteDiagnosticResponse >
    {
        private BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticResultSingle> testResults;
        public ExecuteDiagnosticResponse()
        {
            testResults = new BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticResultSingle>(-1, 100);
        }
        /// <summary>
        /// The same byte cast as the request count, kept in range by the 100-entry maximum.
        /// </summary>
        public byte TestResultsCount { get { return (byte)this.TestResults.Count; } }

        public BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticResultSingle> TestResults 
        { 
            get
            {
                return testResults;
            }

            // The same replacement rules as RequestTests: an identical reference does nothing,
            // null or mismatched bounds throw, and otherwise PropertyChanged fires.
            set
            {
                if (ReferenceEquals(value, this.TestResults))
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != testResults.MinimumEntries || value.MaximumEntries != testResults.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                testResults = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TestResults"));
            }
        }
        #region IMessageResponse Members

        /// <summary>
        /// The same ID as the request, matching the descriptor that pairs the two types.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 434; }
        }
        #endregion

        #region IEquatable<ExecuteDiagnosticResponse> Members

        public bool Equals(ExecuteDiagnosticResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return this.TestResults.EntriesEqual(other.TestResults);
        }
        #endregion
        #region PackableBase overrides
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(TestResultsCount);
            for (int j=0;j<TestResults.Count;j++) {
                this.TestResults[j].Pack(writer);
            }
        }
        /// <summary>
        /// The same layout and error wrapping as the request's Unpack, using the result element
        /// type.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            byte TestResultsCount = 0;
            try
            {
                TestResultsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TestResultsCount");
            }
            try
            {
                this.TestResults.Clear();
                while (this.TestResults.Count < (int)TestResultsCount)
                {
                    var nextElement = new Structures.OltDiagnosticResultSingle();
                    nextElement.Unpack(reader);
                    this.TestResults.Add(nextElement);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TestResults", e.FailurePath);
            }
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Sums one count byte plus each result's own GetByteLength; for example, two results of 5
        /// bytes each give 1 + 10 = 11.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length++;
            for (int j=0;j<TestResults.Count;j++) {
                length += this.TestResults[j].GetByteLength();
            }
            return length;
        }

        #endregion
        #region Clone
        public ExecuteDiagnosticResponse Clone()
        {
            var ret = new ExecuteDiagnosticResponse();
            ret.TestResults = this.TestResults.Clone();
            return ret;
        }
        #endregion
        #region IClonable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }




    /// <summary>
    /// Registers the request/response pair under ID 434 with its names, description and category,
    /// and lists the fields the framework can read or set.
    /// </summary>
    internal class ExecuteDiagnosticDescriptor : MessageDescriptor
    {
        public ExecuteDiagnosticDescriptor()
            : base(typeof(ExecuteDiagnosticRequest), typeof(ExecuteDiagnosticResponse), 434, "ExecuteDiagnostic", "Execute Diagnostic", "Runs a diagnostic test on the OLT", Categories.OltLowLevel)
        {
        }
        /// <summary>
        /// Both properties return empty arrays, so no converters apply to this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[0]; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[0]; } }

        /// <summary>
        /// Returns the request fields followed by the response fields; each call builds new
        /// descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new ExecuteDiagnostic_Request_RequestTestsCountFieldDescriptor(),
                new ExecuteDiagnostic_Request_RequestTestsFieldDescriptor(),
                new ExecuteDiagnostic_Response_TestResultsCountFieldDescriptor(),
                new ExecuteDiagnostic_Response_TestResultsFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new ExecuteDiagnostic_Request_RequestTestsCountFieldDescriptor(),
                new ExecuteDiagnostic_Request_RequestTestsFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new ExecuteDiagnostic_Response_TestResultsCountFieldDescriptor(),
                new ExecuteDiagnostic_Response_TestResultsFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Exposes the derived request count as read-only, so tools can show it but change it only by
    /// editing the list.
    /// </summary>
    internal class ExecuteDiagnostic_Request_RequestTestsCountFieldDescriptor : FieldDescriptor<byte, ExecuteDiagnosticRequest>
    {
        public ExecuteDiagnostic_Request_RequestTestsCountFieldDescriptor()
            : base("RequestTestsCount", "Request Tests Count", "Number of elements in Request Tests")
        {
        }
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(ExecuteDiagnosticRequest parent)
        {
            return parent.RequestTestsCount;
        }
    }

    /// <summary>
    /// Gives the framework access to the request list. SetValue goes through the property setter
    /// and so inherits its null and bounds checks.
    /// </summary>
    internal class ExecuteDiagnostic_Request_RequestTestsFieldDescriptor : FieldDescriptor<BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle>, ExecuteDiagnosticRequest>
    {
        public ExecuteDiagnostic_Request_RequestTestsFieldDescriptor()
            : base("RequestTests", "Request Tests", "A list of tests to run")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // maxLength 100 matches the list's maximum entries, and countField ties the list to
            // the read-only count descriptor.
            return new ListFieldInfo<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle>(minLength: null, maxLength: 100, countField: new ExecuteDiagnostic_Request_RequestTestsCountFieldDescriptor());
        }
        public override BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle> GetValue(ExecuteDiagnosticRequest parent)
        {
            return parent.RequestTests;
        }
        public override void SetValue(ExecuteDiagnosticRequest parent , BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle> value)
        {
            parent.RequestTests = value;
        }
    }

    /// <summary>
    /// A read-only view of the derived result count.
    /// </summary>
    internal class ExecuteDiagnostic_Response_TestResultsCountFieldDescriptor : FieldDescriptor<byte, ExecuteDiagnosticResponse>
    {
        public ExecuteDiagnostic_Response_TestResultsCountFieldDescriptor()
            : base("TestResultsCount", "Test Results Count", "Number of elements in Test Results")
        {
        }
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(ExecuteDiagnosticResponse parent)
        {
            return parent.TestResultsCount;
        }
    }

    /// <summary>
    /// Gives the framework access to the result list, with the same setter checks as the request
    /// list.
    /// </summary>
    internal class ExecuteDiagnostic_Response_TestResultsFieldDescriptor : FieldDescriptor<BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticResultSingle>, ExecuteDiagnosticResponse>
    {
        public ExecuteDiagnostic_Response_TestResultsFieldDescriptor()
            : base("TestResults", "Test Results", "A list of tests to run")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticResultSingle>(minLength: null, maxLength: 100, countField: new ExecuteDiagnostic_Response_TestResultsCountFieldDescriptor());
        }
        public override BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticResultSingle> GetValue(ExecuteDiagnosticResponse parent)
        {
            return parent.TestResults;
        }
        public override void SetValue(ExecuteDiagnosticResponse parent , BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticResultSingle> value)
        {
            parent.TestResults = value;
        }
    }


}
