/*
 * Holds the request for message 435: a target label and a bounded list of trimmed OAM
 * extension-set entries, at most 16. It writes itself to a binary stream as the target followed
 * directly by the entries, with no entry count. Reading back therefore takes entries until the
 * stream ends. Send hands the request and a fresh response object to OltCommunication and wraps
 * the result in SendResult. SendResult checks that a successful response names the same Target.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using OltCommunicationLib;

    /// <summary>
    /// The request for a get extension set support request.
    /// </summary>
    public sealed class GetOamExtensionSetSupportRequest : PackableBase, IMessageRequest, IEquatable<GetOamExtensionSetSupportRequest>
    {
        private TaggedLabelBase target;
        private BoundedList<OamExtensionSetInfoTrimmed> requestOamSets;

        public GetOamExtensionSetSupportRequest()
        {
            this.target = new TaggedLabelUnknown();
            // These bounds are fixed for the object's lifetime, because the RequestOamSets setter
            // only accepts lists with the same minimum and maximum.
            this.requestOamSets = new BoundedList<OamExtensionSetInfoTrimmed>(-1, 16);
        }

        /// <summary>
        /// Calling this() first ensures the list exists before AddRange runs. Setting Target
        /// through the property rejects a null target.
        /// </summary>
        public GetOamExtensionSetSupportRequest(TaggedLabelBase target, System.Collections.Generic.IEnumerable<OamExtensionSetInfoTrimmed> requestOamSets) 
            : this()
        {
            this.Target = target;
            this.RequestOamSets.AddRange(requestOamSets);
        }

        public TaggedLabelBase Target
        {
            get
            {
                return this.target;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.target = value;
            }
        }

        public BoundedList<OamExtensionSetInfoTrimmed> RequestOamSets
        {
            get
            {
                return this.requestOamSets;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // For example, a replacement list built with (-1, 16) is accepted, while one built
                // with (0, 16) throws.
                if ((value.MinimumEntries != this.requestOamSets.MinimumEntries) || (value.MaximumEntries != this.requestOamSets.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.requestOamSets = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 435;
            }
        }

        /// <summary>
        /// Each overload passes a new response object for the transport to fill in; the timeout
        /// overloads differ only in how the timeout is given.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOamExtensionSetSupportResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOamExtensionSetSupportResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOamExtensionSetSupportResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs only when the send succeeded. A failed send is wrapped without
                // comparing Targets.
                if (base.IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                }
            }

            /// <summary>
            /// Hides the base property and casts it to this message's type, so callers do not have
            /// to cast.
            /// </summary>
            public new GetOamExtensionSetSupportRequest Request
            {
                get
                {
                    return (GetOamExtensionSetSupportRequest)base.Request;
                }
            }

            public new GetOamExtensionSetSupportResponse Response
            {
                get
                {
                    return (GetOamExtensionSetSupportResponse)base.Response;
                }
            }
        }

        public bool Equals(GetOamExtensionSetSupportRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // Equality requires matching Targets and matching list entries as judged by
            // EntriesEqual. A null argument gives false.
            return (this.Target.Equals(other.Target) && this.RequestOamSets.EntriesEqual(other.RequestOamSets));
        }

        /// <summary>
        /// The layout is the target, then each entry in list order. No count is written, so the
        /// number of entries is known only from the total length.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Target.Pack(writer);
            for (int i=0; i < this.RequestOamSets.Count; i++)
            {
                this.RequestOamSets[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            this.Target = TaggedLabelBase.StaticUnpack(reader);
            // Clearing first stops a reused object from appending to entries left from an earlier
            // read.
            this.RequestOamSets.Clear();
            // Every byte left in the stream is read as further entries, so the reader must be
            // positioned over this message's bytes alone. For example, a target followed by two
            // entries runs this loop twice.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                OamExtensionSetInfoTrimmed val = new OamExtensionSetInfoTrimmed();
                val.Unpack(reader);
                this.RequestOamSets.Add(val);
            }
        }

        /// <summary>
        /// Adds up the same parts, in the same order, that Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += this.Target.GetByteLength();
            for (int i = 0; i < this.RequestOamSets.Count; i++)
            {
                result += this.RequestOamSets[i].GetByteLength();
            }
            return result;
        }

        public GetOamExtensionSetSupportRequest Clone()
        {
            GetOamExtensionSetSupportRequest result = new GetOamExtensionSetSupportRequest();
            result.Target = (TaggedLabelBase)this.Target.Clone();
            // The setter throws unless the cloned list keeps the bounds (-1, 16).
            result.RequestOamSets = this.RequestOamSets.Clone();
            return result;
        }
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
