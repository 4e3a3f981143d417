using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents data contained within a <see cref="GetFecModeRequest.SendResult.Response"/> for the operation.
    /// </summary>
    public sealed class GetFecModeResponse : PackableBase, IMessageResponse, IEquatable<GetFecModeResponse>
    {

        /// <summary>
        /// Field order here matches Pack and Unpack: target, then the upstream flag, then the
        /// downstream flag.
        /// </summary>
        TaggedLabelBase target;

        bool upstreamFecEnabled;
        bool downstreamFecEnabled;

        public GetFecModeResponse()
            : base()
        {
          // Until unpacked, the response holds the unknown label with both directions reported as
          // off.
          target = new TaggedLabelUnknown();
          upstreamFecEnabled = false;
          downstreamFecEnabled = false;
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
            get { return 474; }
        }

        #endregion

        #region IEquatable<GetFecModeResponse> Members

        /// <summary>
        /// <inheritdocs cref="IEquatable{T}.Equals(T)" />
        /// <para>
        /// Returns true if all members of both instances match.
        /// </para>
        /// </summary>
        /// <param name="other">A object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(GetFecModeResponse other)
        {
            if (other == null) return false;

            // All three fields must match; the target is compared first and a null other gives
            // false.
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
            // BinaryWriter writes a bool as one byte, 1 for true and 0 for false.
            writer.Write(this.UpstreamFecEnabled);
            writer.Write(this.DownstreamFecEnabled);
        }

        /// <summary>
        /// <inheritdocs/>
        /// </summary>
        /// <param name="reader"><inheritdocs/></param>
        public override void Unpack(BinaryReader reader)
        {
            // Must read in the same order Pack writes, or the flags would be swapped or
            // misaligned.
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
            // One byte for each flag, e.g. a 3-byte target gives a total of 5.
            result++;
            result++;
            return result;
        }

        #endregion


        #region ICloneable<GetFecModeResponse> Members

        /// <summary>
        /// <inheritdocs cref="ICloneable.Clone" />
        /// <para>
        /// All perimeters will be cloned if clone is implemented).
        /// </para>
        /// </summary>
        /// <returns>A new instance, deep-cloned from the original.</returns>
        public new GetFecModeResponse Clone()
        {
            GetFecModeResponse clone = new GetFecModeResponse();
            // Only the target is cloned; the flags are value types and copy on assignment.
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
        /// Lets a read state be written back: the set request gets a cloned target and the same two
        /// flags.
        /// </summary>
        public SetFecModeRequest ToSetRequest()
        {
          SetFecModeRequest setRequest = new SetFecModeRequest();
          setRequest.Target = (TaggedLabelBase)this.Target.Clone();
          setRequest.UpstreamFecEnabled = this.UpstreamFecEnabled;
          setRequest.DownstreamFecEnabled = this.DownstreamFecEnabled;
          return setRequest;
        }
    }
}
