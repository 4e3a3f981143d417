/*
 * Defines message 59's request, which carries a one-byte Link value and a one-byte Dir value. Send
 * and TrySend pass the request to OltCommunication along with a new GetLinkStatisticsResponse to
 * be filled, and wrap the outcome in SendResult. On success, SendResult requires the response to
 * echo the same Link and Dir. The Send overloads then call ThrowErrorExceptions so reported errors
 * become exceptions, while TrySend leaves them in the result. Pack and Unpack use the same order,
 * Link then Dir, which gives a fixed two-byte body.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using System.ComponentModel;

    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    using Ixnedex.Host.Messages.Version1.Structures;

    [TypeConverter(typeof(ExpandableObjectConverter))]    public class GetLinkStatisticsRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetLinkStatisticsRequest>
    {
        
        #region Private members

        private TaggedLabel link;
        private Direction dir;

        #endregion
        #region Constructors

        public GetLinkStatisticsRequest() : base()
        {
            // A default-constructed request packs TaggedLabel.Empty and Upstream, so both fields
            // hold defined values before anything is assigned.
            this.link = Ixnedex.Host.Messages.Version1.Structures.TaggedLabel.Empty;
            this.dir = Ixnedex.Host.Messages.Version1.Structures.Direction.Upstream;
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the defaults are set; the property
        /// setters that follow raise PropertyChanged only for a value that differs from those
        /// defaults.
        /// </summary>
        public GetLinkStatisticsRequest(TaggedLabel link, Direction dir) : this()
        {
            this.Link = link;
            this.Dir = dir;
        }

        #endregion
        #region Properties

        public TaggedLabel Link
        {
            get { return this.link; }
            set
            {
                // Returns early on an unchanged value, so listeners see PropertyChanged only for
                // real changes.
                if (value == this.Link)
                    return;
                    
                this.link = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        public Direction Dir
        {
            get { return this.dir; }
            set
            {
                if (value == this.Dir)
                    return;
                    
                this.dir = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

        #endregion
        
        /// <summary>
        /// Implemented explicitly, so the ID 59 is reachable only through the IMessagePart
        /// interface.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 59; } }

        /// <summary>
        /// Reported send errors stay inside the result here, but the SendResult constructor can
        /// still throw IDFieldMismatchException when a successful response carries different ID
        /// fields.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetLinkStatisticsResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// The TimeSpan and millisecond overloads differ only in the timeout form they pass through
        /// to olt.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetLinkStatisticsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetLinkStatisticsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The echo checks run only when IsSuccess is true; a failed send skips them and
                // its error is left for ThrowErrorExceptions.
                if (this.IsSuccess)
                {
                    // Link is compared before Dir, so a response that differs in both fields is
                    // reported as a Link mismatch.
                    if (!this.Request.Link.Equals(this.Response.Link))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                    if (!this.Request.Dir.Equals(this.Response.Dir))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Dir value was {0}, is now {1}", this.Request.Dir, this.Response.Dir));
                }
            }

            /// <summary>
            /// The cast holds for results built by the TrySend overloads in this class, since each
            /// passes this request and a GetLinkStatisticsResponse.
            /// </summary>
            public new GetLinkStatisticsRequest Request { get { return (GetLinkStatisticsRequest)base.Request; } }

            public new GetLinkStatisticsResponse Response { get { return (GetLinkStatisticsResponse)base.Response; } }
        }
        
        public bool Equals(GetLinkStatisticsRequest other)
        {
            if (other == null)
                return false;
            // Two requests are equal when Link and Dir both match; a null argument gives false.
            if (!this.Link.Equals(other.Link)) return false;            if (!this.Dir.Equals(other.Dir)) return false;            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Each field is written as one byte through an explicit conversion, Link first; Unpack
            // and GetByteLength depend on this order and size.
            writer.Write((Byte)this.Link);
            writer.Write((Byte)this.Dir);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each read is wrapped so that a short stream or a failed conversion surfaces as a
            // MessageUnpackException naming the field; the values go through the setters, so they
            // raise PropertyChanged.
            try { this.Link = (TaggedLabel)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Link"); }
            try { this.Dir = (Direction)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Dir"); }
        }

        /// <summary>
        /// Gives 1 + 1 = 2 bytes, which must stay equal to what Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int rv = 0;
            rv += sizeof(Byte);
            rv += sizeof(Byte);
            return rv;
        }

        /// <summary>
        /// Builds a default instance and copies both fields through the setters.
        /// </summary>
        public GetLinkStatisticsRequest Clone()
        {
            GetLinkStatisticsRequest result = new GetLinkStatisticsRequest();
            result.Link = this.Link;
            result.Dir = this.Dir;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
