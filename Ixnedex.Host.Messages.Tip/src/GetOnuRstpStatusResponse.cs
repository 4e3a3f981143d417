/*
 * Holds the reply to message 441: the target label followed by an OnuRstpStatusParam, both of
 * which are never null. Pack, Unpack and GetByteLength walk the two fields in that order. Any new
 * field must therefore go into all three at the same position, or the byte layout and the computed
 * length will disagree. The request's SendResult compares this object's Target with the request's
 * to confirm the reply belongs to it.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOnuRstpStatusResponse : PackableBase, IMessageResponse,
                               IEquatable<GetOnuRstpStatusResponse>
    {
        #region Fields
        private TaggedLabelBase target;
        private OnuRstpStatusParam param;
        #endregion
        #region Constructors and Initializers
        public GetOnuRstpStatusResponse()
            : base()
        {
            // Defaults keep both properties non-null from construction, so Pack and GetByteLength
            // work on a freshly created instance.
            target = new TaggedLabelUnknown();
            param = new OnuRstpStatusParam();
        }
        #endregion
        #region Public Properties
        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null)
                    throw (new ArgumentNullException());
                target = value;
            }
        }
        public OnuRstpStatusParam Param
        {
            get
            {
                return param;
            }
            set
            {
                if (value == null)
                    throw (new ArgumentNullException());
                param = value;
            }
        }
        #endregion
        #region IMessagePart Implementation
        ushort IMessagePart.MessageID
        {
            get
            {
                return 441;
            }
        }
        #endregion
        #region IEquatable<GetOnuRstpStatusResponse>
        /// <summary>
        /// Both Target and Param must be equal; a null other returns false instead of throwing.
        /// </summary>
        public bool Equals(GetOnuRstpStatusResponse other)
        {
            if (other == null)
                return (false);
            return (this.Target.Equals(other.Target)
                 && this.Param.Equals(other.Param));
        }
        #endregion
        #region IBytePackable Implementation
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            Param.Pack(writer);
        }
        /// <summary>
        /// Target is replaced by a newly read label, while Param unpacks into its existing object,
        /// so a reference to the old Param sees the new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
            Param.Unpack(reader);
        }
        #endregion
        #region IHasByteLength Implementation
        /// <summary>
        /// The length is the sum of the two parts, matching exactly what Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += Target.GetByteLength();
            length += Param.GetByteLength();
            return (length);
        }
        #endregion
        #region IClonable Implementation
        /// <summary>
        /// Both fields are copied through their Clone methods and assigned via the setters, which
        /// throw if either clone is null.
        /// </summary>
        public GetOnuRstpStatusResponse Clone()
        {
            GetOnuRstpStatusResponse retVal = new GetOnuRstpStatusResponse();
            retVal.Target = (TaggedLabelBase)this.Target.Clone();
            retVal.Param = this.Param.Clone();
            return (retVal);
        }
        object System.ICloneable.Clone()
        {
            return (Clone());
        }
        #endregion
    }
}
