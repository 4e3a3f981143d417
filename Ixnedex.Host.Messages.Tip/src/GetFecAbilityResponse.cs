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
	/// Reply to 0x1dc: the echoed target plus one support flag per direction.
	/// </summary>
	public sealed class GetFecAbilityResponse : PackableBase, IMessageResponse, IEquatable<GetFecAbilityResponse>
	{
		private TaggedLabelBase target;
		private bool upstreamFecSupported;
		private bool downstreamFecSupported;

		/// <summary>
		/// Creates a new GetFecAbilityResponse
		/// </summary>
		public GetFecAbilityResponse() 
		{
			// Defaults report no support in either direction until a reply is unpacked.
			this.target = new TaggedLabelUnknown();
			this.upstreamFecSupported = false;
			this.downstreamFecSupported = false;
		}

		/// <summary>
		/// [ID] Target ONU or ONU logical link
		/// </summary>
        public TaggedLabelBase Target 
        {
        	get { return this.target; }
        	set
        	{
        		if (value == null) { throw new ArgumentNullException(); }
        		this.target = value;
        	}
        }
		/// <summary>
		/// Is FEC supported upstream?
		/// </summary>
        public bool UpstreamFecSupported 
        {
        	get { return this.upstreamFecSupported; }
        	set
        	{
        		this.upstreamFecSupported = value;
        	}
        }
		/// <summary>
		/// Is FEC supported downstream?
		/// </summary>
        public bool DownstreamFecSupported 
        {
        	get { return this.downstreamFecSupported; }
        	set
        	{
        		this.downstreamFecSupported = value;
        	}
        }

        /// <summary>
        /// Get messageID for GetFecAbilityResponse.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x1dc; }
        }


        #region Equals

        /// <summary>
        /// Returns whether or not the response matches this object.
        /// </summary>
        public bool Equals(GetFecAbilityResponse other)
        {
            if (other == null) { return false; }
            if (!this.Target.Equals(other.Target)) { return false; }
            if (!this.UpstreamFecSupported.Equals(other.UpstreamFecSupported)) { return false; }
            if (!this.DownstreamFecSupported.Equals(other.DownstreamFecSupported)) { return false; }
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
            // Field order on the wire is target, then upstream, then downstream; Unpack and
            // GetByteLength must keep the same order.
            this.Target.Pack(writer);
            // BinaryWriter writes a bool as one byte, 1 for true and 0 for false.
            writer.Write(UpstreamFecSupported);
            writer.Write(DownstreamFecSupported);
        }

        /// <summary>
        /// Clears the contents of this object and then populates it with new
        /// information read one byte at a time from the given BinaryReader.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Target = TaggedLabelBase.StaticUnpack(reader);
            // ReadBoolean treats any non-zero byte as true.
            this.UpstreamFecSupported = reader.ReadBoolean();
            this.DownstreamFecSupported = reader.ReadBoolean();
        }

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Example: a target label of 3 bytes gives 3 + 1 + 1 = 5 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int bytes = 0;
            bytes += this.Target.GetByteLength();
            bytes += 1; //UpstreamFecSupported
            bytes += 1; //DownstreamFecSupported
            return bytes;
        }

		#endregion

		#region Clone

		public GetFecAbilityResponse Clone()
		{
			GetFecAbilityResponse clone = new GetFecAbilityResponse();
			// Cloning the label keeps the copy independent; the bools are copied by value.
			clone.Target = (TaggedLabelBase)(this.Target.Clone());
			clone.UpstreamFecSupported = this.UpstreamFecSupported;
			clone.DownstreamFecSupported = this.DownstreamFecSupported;
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }

		#endregion

	}
}
