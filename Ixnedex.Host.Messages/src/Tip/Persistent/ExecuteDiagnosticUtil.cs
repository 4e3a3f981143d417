/*
 * Holds one diagnostic exchange as a stateful object: the tests to run, the last results received
 * and the connection to send them on. TrySend puts this object's request list into a new
 * ExecuteDiagnosticRequest and sends it; on success it adopts the response's result list. Send
 * does the same and then throws on any error. Both lists use the same bounds as the message
 * classes. Pack writes them back to back, so the object can be stored and restored without its
 * connection.
 */
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using System;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class ExecuteDiagnosticUtil : PackableNotifyBase, ICloneable, IEquatable<ExecuteDiagnosticUtil>
    {
        #region Fields
        private BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle> requestTests;
        private BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticResultSingle> testResults;
        #endregion
        #region OLT Communication
        /// <summary>
        /// This field is not packed, compared or null-checked here. The parameterless constructor
        /// leaves it null until ReInitializeOltConnection supplies a connection, and TrySend calls
        /// Send on it.
        /// </summary>
        private OltCommunication olt;

        public ExecuteDiagnosticUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            requestTests = new BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle>(-1, 100);
            testResults = new BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticResultSingle>(-1, 100);
        }
        public ExecuteDiagnosticUtil()
            :this(null)
        {
        }
        /// <summary>
        /// Swaps the connection used by later sends; both lists are kept.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        /// <summary>
        /// Discards the result after ThrowErrorExceptions; on success the results are already
        /// stored in TestResults.
        /// </summary>
        public void Send()
        {
            var ret = TrySend();
            ret.ThrowErrorExceptions();
        }
        public ExecuteDiagnosticRequest.SendResult TrySend()
        {
            var messageToSend = new ExecuteDiagnosticRequest();
            // Hands over the same list instance, not a copy, so the request and this object share
            // one list.
            messageToSend.RequestTests = this.RequestTests;
            var result = messageToSend.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Adopts the response's list instance itself. On failure, the previous results are
                // left unchanged.
                this.TestResults = result.Response.TestResults;
            }
            return result;
        }
        #endregion
        #region IClonable Members

        public ExecuteDiagnosticUtil Clone()
        {
            // The clone shares the connection but gets copies of both lists. These are assigned
            // through the setters and their bounds checks.
            var ret = new ExecuteDiagnosticUtil(this.olt);
            ret.RequestTests = this.RequestTests.Clone();
            ret.TestResults = this.TestResults.Clone();
            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        /// <summary>
        /// Compares both lists by their entries and ignores the connection.
        /// </summary>
        public bool Equals(ExecuteDiagnosticUtil other)
        {
            if (other == null)
            {
                return false;
            }
            return this.RequestTests.EntriesEqual(other.RequestTests) && this.TestResults.EntriesEqual(other.TestResults);
        }
        /// <summary>
        /// The byte cast stays in range because the list's maximum is 100 entries.
        /// </summary>
        public byte RequestTestsCount { get { return (byte)this.RequestTests.Count; } }

        public BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticRequestSingle> RequestTests 
        { 
            get
            {
                return requestTests;
            }

            // The same replacement rules as the message classes: the same reference does nothing,
            // null or other bounds throw, and otherwise PropertyChanged is raised.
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
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RequestTests"));
            }
        }
        public byte TestResultsCount { get { return (byte)this.TestResults.Count; } }

        public BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltDiagnosticResultSingle> TestResults 
        { 
            get
            {
                return testResults;
            }

            // Follows the same rules as the RequestTests setter, applied to the result list.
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
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TestResults"));
            }
        }
        #region PackableBase overrides
        /// <summary>
        /// Stored layout: the request count and entries, then the result count and entries. The
        /// connection is not written.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(RequestTestsCount);
            for (int j=0;j<RequestTests.Count;j++) {
                this.RequestTests[j].Pack(writer);
            }
            writer.Write(TestResultsCount);
            for (int j=0;j<TestResults.Count;j++) {
                this.TestResults[j].Pack(writer);
            }
        }
        /// <summary>
        /// Reads both sections in the same order Pack writes them, clearing each list before
        /// refilling it. A failure in the second section leaves the first list already replaced.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            byte RequestTestsCount = 0;
            try
            {
                RequestTestsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RequestTestsCount");
            }
            try
            {
                this.RequestTests.Clear();
                while (this.RequestTests.Count < (int)RequestTestsCount)
                {
                    var nextElement = new Structures.OltDiagnosticRequestSingle();
                    nextElement.Unpack(reader);
                    this.RequestTests.Add(nextElement);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("RequestTests", e.FailurePath);
            }
            // The result section repeats the request section's error handling, naming
            // TestResultsCount or TestResults in the failure path.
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

    }
}
