using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request for message 0x1dc asking whether FEC is supported for one ONU or logical link.
	/// </summary>
	public sealed class GetFecAbilityRequest : PackableBase, IMessageRequest, IEquatable<GetFecAbilityRequest>
	{
		private TaggedLabelBase target;

		/// <summary>
		/// Creates a new GetFecAbilityRequest
		/// </summary>
		public GetFecAbilityRequest() 
		{
			// Starts with an unknown label rather than null so Pack, Equals and GetByteLength
			// never meet a null target.
			this.target = new TaggedLabelUnknown();
		}

        /// <summary>
        /// Creates a new GetFecAbilityRequest
        /// </summary>
        public GetFecAbilityRequest(TaggedLabelBase target) : this()
        {
            Target = target;
        }

		/// <summary>
        /// [ID] Target ONU or ONU logical link
		/// </summary>
        public TaggedLabelBase Target 
        {
        	get { return this.target; }
        	// Rejecting null keeps the invariant that Target is always set, which every other
        	// member relies on.
        	set
        	{
        		if (value == null) { throw new ArgumentNullException(); }
        		this.target = value;
        	}
        }

        /// <summary>
        /// Get messageID for GetFecAbilityRequest.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x1dc; }
        }

        #region SendMessage

		/// <summary>
		/// Each overload hands the library a fresh empty response for it to fill from the reply.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetFecAbilityResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetFecAbilityResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetFecAbilityResponse(), timeoutMs));
		}

		public sealed class SendResult : SendMessageResponse
		{
            /// <summary>
            /// A successful reply must echo the same target; otherwise the answer belongs to
            /// another ONU or link and IDFieldMismatchException is thrown from the constructor.
            /// Failed sends skip the check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
			{
				if (this.IsSuccess && !Request.Target.Equals(Response.Target))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
				}
			}

			public new GetFecAbilityRequest Request { get { return (GetFecAbilityRequest)base.Request; } }
			public new GetFecAbilityResponse Response { get { return (GetFecAbilityResponse)base.Response; } }
		}

		#endregion



        #region Equals

        /// <summary>
        /// Returns whether or not the response matches this object.
        /// </summary>
        public bool Equals(GetFecAbilityRequest other)
        {
            if (other == null) { return false; }
            if (!Target.Equals(other.Target)) { return false; }
            return true;
        }

        #endregion

        #region IPackable

        /// <summary>
        /// Writes the contents of this object to the
        /// given BinaryWriter as a sequence of bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is just the target label; its own Pack decides the byte layout.
            Target.Pack(writer);
        }

        /// <summary>
        /// Clears the contents of this object and then populates it with new
        /// information read one byte at a time from the given BinaryReader.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // StaticUnpack picks the concrete label type from the bytes, replacing whatever target
            // was set before.
            Target = TaggedLabelBase.StaticUnpack(reader);
        }

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Length equals the target's length, because nothing else is packed.
        /// </summary>
        public int GetByteLength()
        {
            int bytes = 0;
            bytes += Target.GetByteLength();
            return bytes;
        }

		#endregion

		#region Clone

		public GetFecAbilityRequest Clone()
		{
			GetFecAbilityRequest clone = new GetFecAbilityRequest();
			// The target is cloned, not shared, so editing the clone's label leaves this request
			// unchanged.
			clone.Target = (TaggedLabelBase)(this.Target.Clone());
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }

		#endregion
	}
}
