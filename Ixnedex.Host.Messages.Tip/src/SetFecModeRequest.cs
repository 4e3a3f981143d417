using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class defines data to be sent to the EPL via a <see cref="SetFecModeRequest.Send(OltCommunicationLib.OltCommunication)"/> message.
    /// </summary>
    public sealed class SetFecModeRequest : PackableBase, IMessageRequest, IEquatable<SetFecModeRequest>
    {

        /// <summary>
        /// Same layout as GetFecModeResponse, so both pack to identical bytes for equal values.
        /// </summary>
        TaggedLabelBase target;

        bool upstreamFecEnabled;
        bool downstreamFecEnabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetFecModeRequest"/> class.
        /// </summary>
        public SetFecModeRequest()
            : base()
        {
          // Defaults turn both directions off; sending without setting the flags requests FEC off
          // upstream and downstream.
          target = new TaggedLabelUnknown();
          upstreamFecEnabled = false;
          downstreamFecEnabled = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetFecModeRequest"/> class.
        /// </summary>
        /// <param name="target">Target ONU or ONU logical link.</param>
        /// <param name="upstreamFecEnabled">Is FEC enabled upstream?</param>
        /// <param name="downstreamFecEnabled">Is FEC enabled downstream?</param>
        public SetFecModeRequest(TaggedLabelBase target, bool upstreamFecEnabled, bool downstreamFecEnabled)
            : this()
        {
          // The target goes through the property, so a null target throws before the flags are
          // set.
          this.Target = target;
          this.UpstreamFecEnabled = upstreamFecEnabled;
          this.DownstreamFecEnabled = downstreamFecEnabled;
        }

        /// <summary>
        /// Target ONU or ONU logical link.
        /// <para>
        /// Size: <see cref="TaggedLabelBase"/> 
        /// <br/>Range: Any <see cref="TaggedLabel"/> but <see cref="TaggedLabelUnknown"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.ArgumentNullException">If assigned value is null.</exception>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
            }
        }

        /// <summary>
        /// Is FEC enabled upstream?
        /// </summary>
        public bool UpstreamFecEnabled
        {
          get
          {
            return upstreamFecEnabled;
          }
          set
          {
            upstreamFecEnabled = value;
          }
        }

        /// <summary>
        /// Is FEC enabled downstream?
        /// </summary>
        public bool DownstreamFecEnabled
        {
          get
          {
            return downstreamFecEnabled;
          }
          set
          {
            downstreamFecEnabled = value;
          }
        }
        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            // 475 identifies the set pair; the get pair uses 474.
            get { return 475; }
        }

        #endregion

        /// <summary>
        /// Sends this message with no timeout.  This direct send should be used when no event notifications are to be sent to other hosts.
        /// The Request and Response property of the returned <see cref="SendResult"/> object can be used to 
        /// inspect what was sent and what was returned.
        /// </summary>
        /// <param name="olt">Communications device.</param>
        /// <returns>The result of the operation.</returns>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetFecModeResponse()));
        }

        /// <summary>
        /// Sends this message with the specified timeout.  This direct send should be used when no event notifications are to be sent to other hosts.
        /// The Request and Response property of the returned <see cref="SendResult"/> object can be used to 
        /// inspect what was sent and what was returned.
        /// </summary>
        /// <param name="olt">Communications device.</param>
        /// <param name="timeout">Timeout for operation.</param>
        /// <returns>The result of the operation.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetFecModeResponse(), timeout));
        }

        /// <summary>
        /// Sends this message with the specified timeout in milliseconds.  This direct send should be used 
        /// when no event notifications are to be sent to other hosts.
        /// The Request and Response property of the returned <see cref="SendResult"/> object can be used to 
        /// inspect what was sent and what was returned.
        /// </summary>
        /// <param name="olt">Communications device.</param>
        /// <param name="timeoutMs">Timeout in milliseconds for operation.</param>
        /// <returns>The result of the operation.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetFecModeResponse(), timeoutMs));
        }

        /// <summary>
        /// The class contains the result of <see cref="SetFecModeRequest.Send(OltCommunicationLib.OltCommunication)"/> and related functions
        /// as well as a strongly typed Request and Response (<see cref="SetFecModeRequest"/> and <see cref="SetFecModeResponse"/>) objects.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The reply must echo the requested target, otherwise the constructor throws
                // IDFieldMismatchException.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }

            /// <summary>
            /// Type-safe Request Message.
            /// </summary>
            public new SetFecModeRequest Request
            {
                get { return (SetFecModeRequest)base.Request; }
            }

            /// <summary>
            /// Type-safe Response Message.
            /// </summary>
            public new SetFecModeResponse Response
            {
                get { return (SetFecModeResponse)base.Response; }
            }
        }
        #region IEquatable<SetFecModeRequest> Members

        /// <summary>
        /// <inheritdocs cref="IEquatable{T}.Equals(T)" />
        /// <para>
        /// Returns true if all members of both instances match.
        /// </para>
        /// </summary>
        /// <param name="other">A object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(SetFecModeRequest other)
        {
            if (other == null) return false;

            // Compares target and both flags; any difference gives false.
            if (!Target.Equals(other.Target))
                return false;
            if (!UpstreamFecEnabled.Equals(other.UpstreamFecEnabled))
                return false;
            if (!DownstreamFecEnabled.Equals(other.DownstreamFecEnabled))
                return false;

            return true;
        }

        #endregion

        #region PackableBase Members

        /// <summary>
        /// <inheritdocs/>
        /// </summary>
        /// <param name="writer"><inheritdocs/></param>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            // One byte per flag written after the target; Unpack and GetByteLength rely on this
            // order.
            writer.Write(this.UpstreamFecEnabled);
            writer.Write(this.DownstreamFecEnabled);
        }

        /// <summary>
        /// <inheritdocs/>
        /// </summary>
        /// <param name="reader"><inheritdocs/></param>
        public override void Unpack(BinaryReader reader)
        {
            this.Target = TaggedLabelBase.StaticUnpack(reader);
            this.UpstreamFecEnabled = reader.ReadBoolean();
            this.DownstreamFecEnabled = reader.ReadBoolean();
        }

        /// <summary>
        /// <inheritdocs/>
        /// </summary>
        /// <returns><inheritdocs/></returns>
        public int GetByteLength()
        {
            int result = 0;
            result += this.Target.GetByteLength();
            // Two flag bytes are added, e.g. a 3-byte target makes 5 bytes in all.
            result++;
            result++;
            return result;
        }


        #endregion


        #region ICloneable<SetFecModeRequest> Members

        /// <summary>
        /// <inheritdocs cref="ICloneable.Clone" />
        /// <para>
        /// All perimeters will be cloned if clone is implemented).
        /// </para>
        /// </summary>
        /// <returns>A new instance, deep-cloned from the original.</returns>
        public new SetFecModeRequest Clone()
        {
            SetFecModeRequest clone = new SetFecModeRequest();
            clone.Target = (TaggedLabelBase)this.Target.Clone();
            clone.UpstreamFecEnabled = this.UpstreamFecEnabled;
            clone.DownstreamFecEnabled = this.DownstreamFecEnabled;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Builds the get response a successful set would imply: a cloned target and the same
        /// flags.
        /// </summary>
        public GetFecModeResponse ToGetResponse()
        {
          GetFecModeResponse setRequest = new GetFecModeResponse();
          setRequest.Target = (TaggedLabelBase)this.Target.Clone();
          setRequest.UpstreamFecEnabled = this.UpstreamFecEnabled;
          setRequest.DownstreamFecEnabled = this.DownstreamFecEnabled;
          return setRequest;
        }
    }
}
