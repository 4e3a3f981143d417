using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Loop detect query reply. The target is followed by the loop detect parameters.
    /// </summary>
    public sealed class GetOnuLoopDetectResponse : PackableBase, IMessageResponse, IEquatable<GetOnuLoopDetectResponse>
    {
        #region Constructors
        public GetOnuLoopDetectResponse()
            : base()
        {
            target = new TaggedLabelUnknown();
            // Both fields start as non-null defaults, so Equals, Pack and Clone can dereference
            // them right after construction.
            param = new OnuLoopDetectParam();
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
        /// <summary>
        /// Null is rejected because every member dereferences Param without a check.
        /// </summary>
        private OnuLoopDetectParam param;
        public OnuLoopDetectParam Param
        {
            get { return param; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                param = value; 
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
        public bool Equals(GetOnuLoopDetectResponse other)
        {
            if (other == null)
            {
                return false;
            }

            if (!Target.Equals(other.Target))
            {
                return false;
            }
            if (!Param.Equals(other.Param))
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
            // The order is target, then parameters. Unpack and GetByteLength follow the same
            // order.
            Target.Pack(writer);  
            Param.Pack(writer);  
        }

        /// <summary>
        /// Reads this object using a .NET BinaryReader.
        /// </summary>
        /// <param name="reader">The .NET BinaryReader object to use.</param>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
            // Param is filled in place, while Target is replaced with whatever StaticUnpack
            // returns.
            Param.Unpack(reader);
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
            size += Param.GetByteLength();  
            return size;
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Shared with GetOnuLoopDetectRequest, since request and reply use one ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x1BA; } }

        #endregion

        #region ICloneable Members

        public GetOnuLoopDetectResponse Clone()
        {
            GetOnuLoopDetectResponse message = new GetOnuLoopDetectResponse();

            message.Target = (TaggedLabelBase)Target.Clone();
            message.Param = (OnuLoopDetectParam)Param.Clone();

            return message;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

        #region Request Convert Helpers

        /// <summary>
        /// Turns the values that were read back into a Set request, with the target and parameters
        /// cloned so the two messages share no state.
        /// </summary>
        public SetOnuLoopDetectRequest ToSetRequest()
        {
            SetOnuLoopDetectRequest result = new SetOnuLoopDetectRequest();

            result.Target = (TaggedLabelBase)Target.Clone();
            result.Param = (OnuLoopDetectParam)Param.Clone();

            return result;
        }

        #endregion
    }
}
