/*
 * Holds the reply to message 477: the target label echoed back plus two flags for upstream and
 * downstream forward error correction. GetFecAuditRequest creates an empty instance, the
 * connection fills it through Unpack, and SendResult compares its Target with the request's. The
 * field order is Target, then upstream flag, then downstream flag, and Pack, Unpack and
 * GetByteLength all follow that order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetFecAuditResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetFecAuditResponse>
    {
        /// <summary>
        /// Never null after construction; the setter rejects null and the constructor seeds a
        /// placeholder.
        /// </summary>
        private TaggedLabelBase target;
        private bool upstreamFecEnabled;
        private bool downstreamFecEnabled;

		#region Fields
        #endregion

		#region Constructors
        public GetFecAuditResponse () // Default constructor
        {
            this.target = new TaggedLabelUnknown ();
            // Both flags start false until Unpack or a caller sets them.
            this.upstreamFecEnabled = false;
            this.downstreamFecEnabled = false;
        }
		#endregion

		#region Public Properties
        public TaggedLabelBase Target
        {
            get { return target; }
            // A no-op assignment returns before the null test, so it raises no event; null then
            // throws because the stored label is never null.
            set { if (value == this.Target) return;
                if (value == null) throw new ArgumentNullException ();
                target = value;
                OnPropertyChanged ( new PropertyChangedEventArgs("Target") );
            }
        }
        public bool UpstreamFecEnabled
        {
            get { return upstreamFecEnabled; }
            set {
                // Only real changes raise PropertyChanged, for both flag properties.
                if (value == this.UpstreamFecEnabled) return;
                upstreamFecEnabled = value;
                OnPropertyChanged ( new PropertyChangedEventArgs("UpstreamFecEnabled") );
            }
        }
        public bool DownstreamFecEnabled
        {
            get { return downstreamFecEnabled; }
            set {
                if (value == this.DownstreamFecEnabled) return;
                downstreamFecEnabled = value;
                OnPropertyChanged ( new PropertyChangedEventArgs("DownstreamFecEnabled") );
            }
        }
		#endregion

        #region implements IMessagePart interface
        /// <summary>
        /// Matches GetFecAuditRequest's ID so request and reply pair up.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 477; } }
        #endregion

		#region Equality operators
        public bool Equals ( GetFecAuditResponse other )
		{
            if (other == null) return false;
            // All three fields must match; the label uses its own Equals.
            return (this.Target.Equals ( other.Target ) && this.UpstreamFecEnabled.Equals ( other.UpstreamFecEnabled ) && this.DownstreamFecEnabled.Equals ( other.DownstreamFecEnabled ));
		}
		#endregion

        #region IPackable Members
        public override void Pack ( BinaryWriter writer )
        {
            Target.Pack (writer);
            // BinaryWriter writes each bool as a single byte, which is what GetByteLength counts.
            writer.Write ( this.UpstreamFecEnabled );
            writer.Write ( this.DownstreamFecEnabled );
        }

        public override void Unpack ( BinaryReader reader )
        {
                // Label errors are rethrown as "Target" with the inner failure path kept.
                try { this.Target = TaggedLabelBase.StaticUnpack (reader); }
                catch ( MessageUnpackException e ) { throw new MessageUnpackException ( "Target", e.FailurePath); }

                // Any read error, including running out of bytes, becomes a MessageUnpackException
                // naming the flag that failed.
                try { this.UpstreamFecEnabled = reader.ReadBoolean (); }
                catch ( Exception ) { throw new MessageUnpackException("UpstreamFecEnabled"); }

                try { this.DownstreamFecEnabled = reader.ReadBoolean (); }
                catch ( Exception ) { throw new MessageUnpackException("DownstreamFecEnabled"); }

        }

		/// <summary>
		/// Label length plus one byte per flag; a 6-byte label gives 8.
		/// </summary>
		public virtual int GetByteLength ()
		{
			int len = 0;

			len += ((IHasByteLength)this.Target).GetByteLength ();
			len++; // bool UpstreamFecEnabled
			len++; // bool DownstreamFecEnabled

			return len;
		}
		#endregion

		#region ICloneable implementation
        public GetFecAuditResponse Clone ()
        {
            var newMessage = new GetFecAuditResponse ();
            // The label is deep-cloned; the two flags are value copies.
            newMessage.Target = (TaggedLabelBase)this.Target.Clone();
            newMessage.UpstreamFecEnabled = UpstreamFecEnabled;
            newMessage.DownstreamFecEnabled = DownstreamFecEnabled;
			return newMessage;
		}

		object ICloneable.Clone ()
		{
			return this.Clone();
		}
		#endregion
    }
}
