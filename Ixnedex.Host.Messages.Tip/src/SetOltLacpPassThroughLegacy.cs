using System;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures; using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A Request message to Set the OLT LACP Pass Through (Legacy) setting for a specified OLT PON-port
    /// </summary>
    /// <remarks>The OLT port LACP pass-through configuration message has been superseded by the configurable debug-ports (E6210) functionality.  The OLT port LACP pass-through configuration message will be retained for interoperability purposes and may be ignored</remarks>
    public sealed class SetOltLacpPassThroughLegacyRequest: PackableBase, IMessageRequest, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltLacpPassThroughLegacyRequest>
    {
        /// <summary>
        /// Never null: the constructor fills this field and the setter rejects null.
        /// </summary>
        private Ixnedex.Host.Messages.Tip.Structures.PortLabel target;
        /// <summary>
        /// Target OLT port
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Target
        {
            get { return target; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }

        private Ixnedex.Host.Messages.Tip.Structures.PassThroughParams param;
        /// <summary>
        /// LACP configuration parameters
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PassThroughParams Param
        {
            get { return param; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                param = value;
            }
        }

        /// <summary>
        /// Default Constructor.  Initializes all fields to their default values
        /// </summary>
        public SetOltLacpPassThroughLegacyRequest()
        {
            this.target = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
            this.param = new Ixnedex.Host.Messages.Tip.Structures.PassThroughParams();
        }

        /// <summary>
        /// Value constructor.  Initializes all fields to user provided values
        /// </summary>
        public SetOltLacpPassThroughLegacyRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel target, Ixnedex.Host.Messages.Tip.Structures.PassThroughParams param)
            : this()
        {
            // The setters run after this() has filled the defaults, so a null argument throws
            // instead of leaving the field empty.
            this.Target = target;
            this.Param = param;
        }

        /// <summary>
        /// Shares ID 243 with the set response, so the two halves pair up as one exchange.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 243; } }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOltLacpPassThroughLegacyResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltLacpPassThroughLegacyResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltLacpPassThroughLegacyResponse(), timeoutMs));
        }

        /// <summary>
        /// Compares by value on both fields; a null other is unequal and does not throw.
        /// </summary>
        public bool Equals(SetOltLacpPassThroughLegacyRequest other)
        {
            if (other == null) return false;

            return Target.Equals(other.Target)
                && Param.Equals(other.Param);
        }

        /// <summary>
        /// The wire order is the target followed by the parameters, and Unpack and GetByteLength
        /// must follow that same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            this.Param.Pack(writer);
        }

        /// <summary>
        /// Fills the existing field objects in place rather than replacing them.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Target.Unpack(reader);
            this.Param.Unpack(reader);
        }

        /// <summary>
        /// The length is the sum of the two packed fields, for example a 4-byte target plus a
        /// 2-byte parameter block gives 6.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += Target.GetByteLength();
            ret += Param.GetByteLength();
            return ret;
        }

        /// <summary>
        /// Field-wise clones, so the copy shares no mutable label or parameter objects with this
        /// message.
        /// </summary>
        public SetOltLacpPassThroughLegacyRequest Clone()
        {
            SetOltLacpPassThroughLegacyRequest ret = new SetOltLacpPassThroughLegacyRequest();
            ret.Target = (Ixnedex.Host.Messages.Tip.Structures.PortLabel)this.Target.Clone();
            ret.Param = (Ixnedex.Host.Messages.Tip.Structures.PassThroughParams)this.Param.Clone();
            return ret;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Create a GetOltLacpPassThroughLegacyResponse from this request.  The response will be populated with all fields set equal to the request's values
        /// </summary>
        public GetOltLacpPassThroughLegacyResponse ToGetResponse()
        {
            GetOltLacpPassThroughLegacyResponse ret = new GetOltLacpPassThroughLegacyResponse();
            ret.Target = (Ixnedex.Host.Messages.Tip.Structures.PortLabel)this.Target.Clone();
            ret.Param = (Ixnedex.Host.Messages.Tip.Structures.PassThroughParams)this.Param.Clone();
            return ret;
        }

    
        /// <summary>
        /// A wrapper around the response from a SetOltLacpPassThroughLegacyRequest.  It has 2 added properties, Request and Response.  You also get access to all the properties on SendMessageResponse, such as IsSuccess and Error
        /// </summary>
        public sealed class SendResult: OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {

                // The target is checked only on success, because a failed exchange may carry no
                // usable response.
                if (base.IsSuccess)
                {
                    // The reply must name the same port that was asked about, otherwise it belongs
                    // to a different target and the result throws.
                    if (!this.Request.Target.Equals(this.Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                    }
                }
            }

            /// <summary>
            /// Type-safe accessor for Request.  This is a convenience property that can be used instead of casting the Request property.  This will get an error from the compiler if you use the wrong type
            /// </summary>
            public new SetOltLacpPassThroughLegacyRequest Request { get { return (SetOltLacpPassThroughLegacyRequest)base.Request; } }

            /// <summary>
            /// Type-safe accessor for Response.  This is a convenience property that can be used instead of casting the Response property.  This will get an error from the compiler if you use the wrong type
            /// </summary>
            public new SetOltLacpPassThroughLegacyResponse Response { get { return (SetOltLacpPassThroughLegacyResponse)base.Response; } }
        }

    }

    /// <summary>
    /// A Response message to a SetOltLacpPassThroughLegacyRequest message that verifies the OLT LACP Pass Through (Legacy) setting has been updated for a specified OLT PON-port
    /// </summary>
    /// <remarks>The OLT port LACP pass-through configuration message has been superseded by the configurable debug-ports (E6210) functionality.  The OLT port LACP pass-through configuration message will be retained for interoperability purposes and may be ignored</remarks>
    public sealed class SetOltLacpPassThroughLegacyResponse: PackableBase, IMessageResponse, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltLacpPassThroughLegacyResponse>
    {
        /// <summary>
        /// Never null: the constructor fills this field and the setter rejects null.
        /// </summary>
        private Ixnedex.Host.Messages.Tip.Structures.PortLabel target;
        /// <summary>
        /// Target OLT port
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Target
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
        public SetOltLacpPassThroughLegacyResponse()
        {
            this.target = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
        }

        /// <summary>
        /// Has the same ID, 243, as the set request it answers.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 243; } }

        public bool Equals(SetOltLacpPassThroughLegacyResponse other)
        {
            if (other == null) return false;

            return Target.Equals(other.Target);
        }

        /// <summary>
        /// Only the target goes on the wire; the set reply echoes no parameters.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.Target.Unpack(reader);
        }

        public int GetByteLength()
        {
            int ret = 0;
            ret += Target.GetByteLength();
            return ret;
        }

        public SetOltLacpPassThroughLegacyResponse Clone()
        {
            SetOltLacpPassThroughLegacyResponse ret = new SetOltLacpPassThroughLegacyResponse();
            ret.Target = (Ixnedex.Host.Messages.Tip.Structures.PortLabel)this.Target.Clone();
            return ret;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Create a GetOltLacpPassThroughLegacyRequest from this response.  The request will be populated with all fields set equal to the response's values
        /// </summary>
        public GetOltLacpPassThroughLegacyRequest ToGetRequest()
        {
            GetOltLacpPassThroughLegacyRequest ret = new GetOltLacpPassThroughLegacyRequest();
            ret.Target = (Ixnedex.Host.Messages.Tip.Structures.PortLabel)this.Target.Clone();
            return ret;
        }

    }
}
