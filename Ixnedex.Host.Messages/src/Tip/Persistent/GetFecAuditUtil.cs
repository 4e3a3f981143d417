/*
 * Holds the FEC audit state for one target label and fetches it from an OLT. TryGet sends a FEC
 * audit request for the current Target. Only on success does it overwrite Target and both FEC
 * flags with the reply's values, and Get throws on any error in that result. There is only a read
 * path, with no set. The target and flags can also be packed to and read from a stream: the tagged
 * label comes first, followed by one byte per flag.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetFecAuditUtil : PackableNotifyBase, ICloneable, IEquatable<GetFecAuditUtil>
    {
        /// <summary>
        /// The parameterless constructor leaves this null, so ReInitializeOltConnection must supply
        /// a connection before Get, because the send is made on it.
        /// </summary>
        private OltCommunication olt;
                private TaggedLabelBase target;

        private bool upstreamFecEnabled;

        private bool downstreamFecEnabled;

        public GetFecAuditUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
                        // Target starts as a TaggedLabelUnknown instance rather than null, which
                        // Pack, Equals and Clone need because they call methods on it.
                        target = new TaggedLabelUnknown();

            upstreamFecEnabled =false;

            downstreamFecEnabled =false;

        }

        public GetFecAuditUtil()
            :this(null)
        {
        }

                public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            set
            {
                // Assigning the current value returns early without an event; null is rejected
                // only after that comparison.
                if (value == Target)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                target = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        public bool UpstreamFecEnabled
        {
            get
            {
                return upstreamFecEnabled;
            }
            set
            {
                if (value == UpstreamFecEnabled)
                {
                    return;
                }

                upstreamFecEnabled = value;

                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamFecEnabled"));
            }
        }

        public bool DownstreamFecEnabled
        {
            get
            {
                return downstreamFecEnabled;
            }
            set
            {
                if (value == DownstreamFecEnabled)
                {
                    return;
                }

                downstreamFecEnabled = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamFecEnabled"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetFecAuditRequest.SendResult TryGet()
        {
            var getFecAuditRequest = new GetFecAuditRequest();
                        // The request carries the current Target as its ID field.
                        getFecAuditRequest.Target = Target;
            var sendResult = getFecAuditRequest.TrySend(olt);

            if (sendResult.IsSuccess)
            {
                                // Target is replaced by the label the reply returns, so after a
                                // successful Get it reflects the device's answer.
                                Target = sendResult.Response.Target;

                UpstreamFecEnabled = sendResult.Response.UpstreamFecEnabled;

                DownstreamFecEnabled = sendResult.Response.DownstreamFecEnabled;

            }

            return sendResult;
        }

        public GetFecAuditUtil Clone()
        {
            var clone = new GetFecAuditUtil (olt);

                        // Target is cloned so the copy does not share the label object, while the
                        // connection is shared.
                        clone.Target = (TaggedLabelBase)Target.Clone();

            clone.UpstreamFecEnabled = UpstreamFecEnabled;

            clone.DownstreamFecEnabled = DownstreamFecEnabled;

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(GetFecAuditUtil other)
        {
            if (other == null)
            {
                return false;
            }

            // The connection is not compared; only the label and the two flags decide equality.
            return Target.Equals(other.Target) && UpstreamFecEnabled.Equals(other.UpstreamFecEnabled) && DownstreamFecEnabled.Equals(other.DownstreamFecEnabled);
        }

        public override void Pack(BinaryWriter writer)
        {
                        Target.Pack(writer);

            // BinaryWriter writes each bool as one byte, so the flags add two bytes after the
            // label.
            writer.Write(UpstreamFecEnabled);

            writer.Write(DownstreamFecEnabled);

        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                                // StaticUnpack returns a label read from the stream. Only
                                // MessageUnpackException is caught here; it is rewrapped under
                                // Target with its failure path kept, so the error shows where
                                // inside the label reading stopped. Other exception types pass
                                // through unchanged.
                                Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }

            try
            {
                // ReadBoolean reads one byte and treats any nonzero value as true; a missing byte
                // is reported as a MessageUnpackException naming the flag.
                UpstreamFecEnabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpstreamFecEnabled");
            }

            try
            {
                DownstreamFecEnabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DownstreamFecEnabled");
            }

        }
    }
}
