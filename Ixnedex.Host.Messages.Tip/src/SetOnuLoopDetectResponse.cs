using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Loop detect change reply. It holds only the target that was echoed back, with no parameters.
    /// </summary>
    public sealed class SetOnuLoopDetectResponse : PackableBase, IMessageResponse, IEquatable<SetOnuLoopDetectResponse>
    {
        #region Constructors
        public SetOnuLoopDetectResponse()
            : base()
        {
            // The field is set directly, so the object starts with an unknown label and Target is
            // never null.
            target = new TaggedLabelUnknown();
        }
        #endregion

        #region Properties
        private TaggedLabelBase target;
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value; 
            }
        }
        #endregion

        #region IEquatable<IMessagePart> Members
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="other">The object to compare with the current object. </param>
        public bool Equals(SetOnuLoopDetectResponse other)
        {
            if (other == null)
            {
                return false;
            }

            if (!Target.Equals(other.Target))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region PackableBase Members

        /// <summary>
        /// Writes this object using a .NET BinaryWriter.
        /// </summary>
        /// <param name="writer">The .NET BinaryWriter object to use.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire body is just the packed target, so its length is the target's length.
            Target.Pack(writer);
        }

        /// <summary>
        /// Reads this object using a .NET BinaryReader.
        /// </summary>
        /// <param name="reader">The .NET BinaryReader object to use.</param>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
        }

        #endregion

        #region IByteLength Members
        /// <summary>
        /// Returns the number of bytes this object will require when it is written to a .NET BinaryWriter.
        /// </summary>
        /// <returns>The length of this object in a raw byte array format.</returns>
        public int GetByteLength()
        {
            int size = 0;
            size += Target.GetByteLength();
            return size;
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Matches the SetOnuLoopDetectRequest ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x1BB; } }

        #endregion

        #region ICloneable Members

        public SetOnuLoopDetectResponse Clone()
        {
            SetOnuLoopDetectResponse message = new SetOnuLoopDetectResponse();

            message.Target = (TaggedLabelBase)Target.Clone();

            return message;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

        #region Request Convert Helpers

        /// <summary>
        /// Builds a Get request for the same target, for example to read back the settings after a
        /// change. The target is cloned.
        /// </summary>
        public GetOnuLoopDetectRequest ToGetRequest()
        {
            GetOnuLoopDetectRequest result = new GetOnuLoopDetectRequest();

            result.Target = (TaggedLabelBase)Target.Clone();

            return result;
        }

        #endregion
    }
}
