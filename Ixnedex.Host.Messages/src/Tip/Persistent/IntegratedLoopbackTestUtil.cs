using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// This is a reusable holder for one loopback test. It keeps its inputs and the last successful
    /// reply across sends.
    /// </summary>
    public class IntegratedLoopbackTestUtil : PackableNotifyBase, ICloneable, IEquatable<IntegratedLoopbackTestUtil>
    {
        #region Fields
        
        private OltCommunicationLib.OltCommunication olt;
        
        private TaggedLabelBase target;
        private LoopbackLocation loc;
        private LoopbackTestRequestParams testInfo;
        private LoopbackTestResult result;
        #endregion

        #region Constructors

        public IntegratedLoopbackTestUtil(OltCommunicationLib.OltCommunication olt)
        {
            // olt may be null, as with the parameterless constructor. A connection must be set
            // before any TrySend.
            ReInitializeOltConnection(olt);

            target = new TaggedLabelUnknown();
    		loc = (LoopbackLocation)0;
    		testInfo = new LoopbackTestRequestParams();
    		result = new LoopbackTestResult();
        }
        
        /// <summary>
        /// This creates an unconnected instance, so ReInitializeOltConnection is needed before
        /// sending.
        /// </summary>
        public IntegratedLoopbackTestUtil()
            : this(null) { }
        #endregion

        #region Properties
        
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                Debug.Assert(target != null);

                // If the value is the same as the current value, do nothing
                if (value == Target)
                    return;

                // If the value is null, throw an exception
                if (value == null)
                    throw new System.ArgumentNullException();

                // Set the new value and notify of change
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        public LoopbackLocation Loc
        {
            get { return loc; }
            set
            {
                // If the value is the same as the current value, do nothing
                if (value == Loc)
                    return;

                // Set the new value and notify of change
                loc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Loc"));
            }
        }
        public LoopbackTestRequestParams TestInfo
        {
            get { return testInfo; }
            set
            {
                Debug.Assert(testInfo != null);

                // If the value is the same as the current value, do nothing
                if (value == TestInfo)
                    return;

                // If the value is null, throw an exception
                if (value == null)
                    throw new System.ArgumentNullException();

                // Set the new value and notify of change
                testInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TestInfo"));
            }
        }
        public LoopbackTestResult Result
        {
            get { return result; }
            set
            {
                Debug.Assert(result != null);

                // If the value is the same as the current value, do nothing
                if (value == Result)
                    return;

                // If the value is null, throw an exception
                if (value == null)
                    throw new System.ArgumentNullException();

                // Set the new value and notify of change
                result = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Result"));
            }
        }
        #endregion

        #region Methods
        
        /// <summary>
        /// This swaps the connection. Field values are left alone, so the same test can be resent
        /// elsewhere.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            // Calls the TrySend() function and throws any exceptions on failure
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Nothing is thrown on failure. On failure the fields keep their previous values and the
        /// caller inspects the result.
        /// </summary>
        public IntegratedLoopbackTestRequest.SendResult TrySend()
        {
            // Creates a new message containing the variables to send
            var src = new IntegratedLoopbackTestRequest();
            src.Target = Target;
            src.Loc = Loc;
            // These are reference copies, so the request shares the same TestInfo and Target
            // objects as this instance.
            src.TestInfo = TestInfo;

            // Sends the message to the server and awaits the response
            IntegratedLoopbackTestRequest.SendResult response = src.TrySend(olt);

            // If successful, the variables are updated with the response
            if (response.IsSuccess)
            {
                // Only on success are the ID fields overwritten with the echoed values, and Result
                // is refreshed. TestInfo stays untouched.
                Target = response.Response.Target;
                Loc = response.Response.Loc;
                Result = response.Response.Result;
            }

            return response;
        }
        #endregion

        #region ICloneable Members
        
        public IntegratedLoopbackTestUtil Clone()
        {
            // The clone shares the connection but gets deep copies of every value.
            IntegratedLoopbackTestUtil other = new IntegratedLoopbackTestUtil(this.olt);
            other.Target = (TaggedLabelBase)this.Target.Clone();
            other.Loc = this.Loc;
            other.TestInfo = (LoopbackTestRequestParams)this.TestInfo.Clone();
            other.Result = (LoopbackTestResult)this.Result.Clone();
            return other;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IPackable Members
        public bool Equals(IntegratedLoopbackTestUtil other)
        {
            if ((object)other == null) return false;

            return 
                (Target.Equals(other.Target)) &&
                (Loc.Equals(other.Loc)) &&
                (TestInfo.Equals(other.TestInfo)) &&
                (Result.Equals(other.Result)) &&
                true;
        }
        
        /// <summary>
        /// The layout is the response layout with TestInfo placed between Loc and Result, and
        /// Unpack must read in the same order.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write((byte)Loc);
            TestInfo.Pack(writer);
            Result.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try { Target = TaggedLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException e)
            { throw new MessageUnpackException("Target", e.FailurePath); }
            
            // A read failure is reported as "Loc". The byte is cast without any range check.
            try { Loc = (LoopbackLocation)reader.ReadByte(); }
            catch (Exception)
            { throw new MessageUnpackException("Loc"); }
            
            try { TestInfo.Unpack(reader); }
            catch (MessageUnpackException e)
            { throw new MessageUnpackException("TestInfo", e.FailurePath); }
            
            try { Result.Unpack(reader); }
            catch (MessageUnpackException e)
            { throw new MessageUnpackException("Result", e.FailurePath); }
            
        }

        #endregion
    }
}
