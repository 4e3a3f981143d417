using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents data contained within a <see cref="SetFecModeRequest.SendResult.Response"/> for the operation.
    /// </summary>
    public sealed class SetFecModeResponse : PackableBase, IMessageResponse, IEquatable<SetFecModeResponse>
    {

        /// <summary>
        /// Holds only the target; the set response carries no flags.
        /// </summary>
        TaggedLabelBase target;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetFecModeResponse"/> class.
        /// </summary>
        public SetFecModeResponse()
            : base()
        {
          // Starts as the unknown label so the field is never null.
          target = new TaggedLabelUnknown();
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

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get { return 475; }
        }

        #endregion

        #region IEquatable<SetFecModeResponse> Members

        /// <summary>
        /// <inheritdocs cref="IEquatable{T}.Equals(T)" />
        /// <para>
        /// Returns true if all members of both instances match.
        /// </para>
        /// </summary>
        /// <param name="other">A object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(SetFecModeResponse other)
        {
            // Only the target takes part in equality, as it is the only field.
            if (other == null) return false;

            if (!Target.Equals(other.Target))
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
            // The packed form is just the target; its byte length is the target's length.
            this.Target.Pack(writer);
        }

        /// <summary>
        /// <inheritdocs/>
        /// </summary>
        /// <param name="reader"><inheritdocs/></param>
        public override void Unpack(BinaryReader reader)
        {
            this.Target = TaggedLabelBase.StaticUnpack(reader);
        }

        /// <summary>
        /// <inheritdocs/>
        /// </summary>
        /// <returns><inheritdocs/></returns>
        public int GetByteLength()
        {
            int result = 0;
            result += this.Target.GetByteLength();
            return result;
        }

        #endregion


        #region ICloneable<SetFecModeResponse> Members

        /// <summary>
        /// <inheritdocs cref="ICloneable.Clone" />
        /// <para>
        /// All perimeters will be cloned if clone is implemented).
        /// </para>
        /// </summary>
        /// <returns>A new instance, deep-cloned from the original.</returns>
        public new SetFecModeResponse Clone()
        {
            SetFecModeResponse clone = new SetFecModeResponse();
            // Cloned so the copy never shares a label with the original.
            clone.Target = (TaggedLabelBase)this.Target.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        /// <summary>
        /// Builds a get request for the same target, so the state that was just set can be read
        /// back.
        /// </summary>
        public GetFecModeRequest ToGetRequest()
        {
          GetFecModeRequest request = new GetFecModeRequest();
          request.Target = (TaggedLabelBase)this.Target.Clone();
          return request;
        }
    }
}
