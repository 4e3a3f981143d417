using System;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures; using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A Request message to Get the ONU LACP configuration for an ONU
    /// </summary>
    public sealed class GetOnuLacpConfigurationRequest: PackableBase, IMessageRequest, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuLacpConfigurationRequest>
    {
        /// <summary>
        /// Declared as the base label type, so different tagged-label kinds can be used here; it is
        /// never null.
        /// </summary>
        private Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target;
        /// <summary>
        /// Target ONU label
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }

        /// <summary>
        /// Default Constructor.  Initializes all fields to their default values
        /// </summary>
        public GetOnuLacpConfigurationRequest()
        {
            // The default is an unknown-tag label until a real target is set or unpacked.
            this.target = new Ixnedex.Host.Messages.Tip.Structures.TaggedLabelUnknown();
        }

        /// <summary>
        /// Value constructor.  Initializes all fields to user provided values
        /// </summary>
        public GetOnuLacpConfigurationRequest(Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target)
            : this()
        {
            this.Target = target;
        }

        /// <summary>
        /// Message 244 is not part of the 242/243 legacy pair.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 244; } }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuLacpConfigurationResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuLacpConfigurationResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuLacpConfigurationResponse(), timeoutMs));
        }

        public bool Equals(GetOnuLacpConfigurationRequest other)
        {
            if (other == null) return false;

            return Target.Equals(other.Target);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
        }

        /// <summary>
        /// Unlike Pack, this replaces the target, because the tag that is read decides which label
        /// subtype to build.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Target = Structures.TaggedLabelBase.StaticUnpack(reader);
        }

        public int GetByteLength()
        {
            int ret = 0;
            ret += Target.GetByteLength();
            return ret;
        }

        public GetOnuLacpConfigurationRequest Clone()
        {
            GetOnuLacpConfigurationRequest ret = new GetOnuLacpConfigurationRequest();
            // The clone keeps its runtime label subtype, so the cast to the base type is enough
            // here.
            ret.Target = (TaggedLabelBase)this.Target.Clone();
            return ret;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Create a SetOnuLacpConfigurationResponse from this request.  The response will be populated with all fields set equal to the request's values
        /// </summary>
        public SetOnuLacpConfigurationResponse ToSetResponse()
        {
            SetOnuLacpConfigurationResponse ret = new SetOnuLacpConfigurationResponse();
            ret.Target = (TaggedLabelBase)this.Target.Clone();
            return ret;
        }


        /// <summary>
        /// A wrapper around the response from a GetOnuLacpConfigurationRequest.  It has 2 added properties, Request and Response.  You also get access to all the properties on SendMessageResponse, such as IsSuccess and Error
        /// </summary>
        public sealed class SendResult: OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {

                // The target is verified only on success; a failed exchange is returned as it is.
                if (base.IsSuccess)
                {
                    // Uses the label's own Equals, so its subtype and contents must both match
                    // what was requested.
                    if (!this.Request.Target.Equals(this.Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                    }
                }
            }

            /// <summary>
            /// Type-safe accessor for Request.  This is a convenience property that can be used instead of casting the Request property.  This will get an error from the compiler if you use the wrong type
            /// </summary>
            public new GetOnuLacpConfigurationRequest Request { get { return (GetOnuLacpConfigurationRequest)base.Request; } }

            /// <summary>
            /// Type-safe accessor for Response.  This is a convenience property that can be used instead of casting the Response property.  This will get an error from the compiler if you use the wrong type
            /// </summary>
            public new GetOnuLacpConfigurationResponse Response { get { return (GetOnuLacpConfigurationResponse)base.Response; } }
        }

    }
}
