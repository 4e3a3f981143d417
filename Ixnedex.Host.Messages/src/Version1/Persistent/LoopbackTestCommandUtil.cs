using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Send a Loopback Test Command to the ONU and receive results
    /// </summary>
    /// <remarks>
    /// This is a Persistent Message.  It sends a real message with the same name that
    /// you built manually and reads back a response.  It, however, doesn't have a unique
    /// message ID of its own as it will be silent in the message ID list
    /// </remarks>
    public class LoopbackTestCommandUtil : PackableNotifyBase, ICloneable, IEquatable<LoopbackTestCommandUtil>
    {
        #region Private member variables. Add code directly above this line.
        /// <summary>
        /// May be null when built through the parameterless constructor; TrySend passes it straight
        /// to the request, so a connection must be set through ReInitializeOltConnection before
        /// sending.
        /// </summary>
        private OltCommunication olt;
        private TaggedLabel target;
        private LoopbackLocation loc;
        private LoopbackTestRequestParams testInfo;
        private LoopbackTestResult result;
        #endregion

        #region Constructors / de-serializers. Add code directly above this line.
        public LoopbackTestCommandUtil(OltCommunication olt)
        {
            // The connection is stored as given, including null; nothing here checks it.
            ReInitializeOltConnection(olt);
            // Initialize all member variables
            target = TaggedLabel.Empty;
            loc = LoopbackLocation.Mac;
            testInfo = new LoopbackTestRequestParams();
            result = new LoopbackTestResult();
        }

        public LoopbackTestCommandUtil() : this(null)
        {
        }
        #endregion

        #region Public methods / properties. Add code directly above this line.
        /// <summary>
        /// Target and Loc are compared by value, so assigning the current value raises no
        /// PropertyChanged event.
        /// </summary>
        public TaggedLabel Target
        {
            get { return target; }
            set
            {
                if (value == Target)
                {
                    return;
                }

                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        public LoopbackLocation Loc
        {
            get { return loc; }
            set
            {
                if (value == Loc)
                {
                    return;
                }

                loc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Loc"));
            }
        }
        /// <summary>
        /// Setting the same instance is a no-op, while null is rejected so Clone, Equals and Pack
        /// can always dereference the field.
        /// </summary>
        public LoopbackTestRequestParams TestInfo
        {
            get { return testInfo; }
            set
            {
                if (ReferenceEquals(value, TestInfo))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                testInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TestInfo"));
            }
        }
        public LoopbackTestResult Result
        {
            get { return result; }
            set
            {
                if (ReferenceEquals(value, Result))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                result = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Result"));
            }
        }
        #endregion

        #region Data transmission code
        /// <summary>
        /// Reset the OLT connection (used to be able to easily reset the underlying OLT connection)
        /// </summary>
        /// <param name="olt">New OLT connection</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Same as TrySend, but a failed send or a mismatched response becomes an exception instead
        /// of a result to inspect.
        /// </summary>
        public void Send()
        {
            // will throw an exception if the send failed
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Only on success are Target, Loc and Result overwritten from the response; on failure
        /// this object keeps the values it had before the call.
        /// </summary>
        public LoopbackTestCommandRequest.SendResult TrySend()
        {
            // First construct and populate a LoopbackTestCommandRequest message to send to the OLT
            LoopbackTestCommandRequest request = new LoopbackTestCommandRequest();
            request.Target = Target;
            request.Loc = Loc;
            // The request shares this object's TestInfo instance rather than a copy, so later
            // edits to TestInfo also show up in the request.
            request.TestInfo = TestInfo;

            LoopbackTestCommandRequest.SendResult result = request.TrySend(olt);
            if (!result.IsSuccess)
            {
                return result;
            }

            // Whew, it worked.  Let's copy back over the values that are returned.
            Target = result.Response.Target;
            Loc = result.Response.Loc;
            Result = result.Response.Result;

            return result;
        }
        #endregion

        #region Utility code
        /// <summary>
        /// Overloaded Clone() method to do a deep copy of this message (copies via value rather than reference when possible).
        /// </summary>
        /// <returns>A LoopbackTestCommandUtil with its member variables copied from this one.</returns>
        public LoopbackTestCommandUtil Clone()
        {
            // The clone shares the same OLT connection; only TestInfo and Result are deep-copied.
            LoopbackTestCommandUtil clone = new LoopbackTestCommandUtil(olt);
            clone.Target = Target;
            clone.Loc = Loc;
            clone.TestInfo = TestInfo.Clone();
            clone.Result = Result.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(LoopbackTestCommandUtil other)
        {
            if (other == null)
            {
                return false;
            }
            return
                Target.Equals(other.Target) &&
                Loc.Equals(other.Loc) &&
                TestInfo.Equals(other.TestInfo) &&
                Result.Equals(other.Result);
        }

        /// <summary>
        /// Wire order is Target byte, Loc byte, TestInfo, then Result. Unpack must read in exactly
        /// this order. Target and Loc are cast to one byte each, so only their low byte is written.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)Target);
            writer.Write((byte)Loc);
            TestInfo.Pack(writer);
            Result.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The byte is cast without a range check, so an undefined enum value is accepted
                // as is.
                Target = (TaggedLabel)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Target");
            }

            try
            {
                Loc = (LoopbackLocation)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Loc");
            }

            // Nested failures keep their inner FailurePath with this field's name in front, giving
            // a path such as TestInfo plus the inner field.
            try
            {
                TestInfo.Unpack(reader);
            }
            catch (MessageUnpackException ue)
            {
                throw new MessageUnpackException("TestInfo", ue.FailurePath);
            }

            try
            {
                Result.Unpack(reader);
            }
            catch (MessageUnpackException ue)
            {
                throw new MessageUnpackException("Result", ue.FailurePath);
            }
        }
        #endregion
    }
}
