/*
 * Holds the reply to message 436: the target label followed by the OamExtensionSetInfo entries,
 * with the same layout and list bounds as the request. The entries are packed back to back with no
 * count. Unpack consumes the rest of the stream as entries, so the stream must end where the
 * message ends. The request's SendResult compares this object's Target with the request's.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOamExtensionSetSupportResponse : PackableBase, IMessageResponse,
                               IEquatable<SetOamExtensionSetSupportResponse>
    {
        #region Fields
        private TaggedLabelBase target;
        /// <summary>
        /// Created with the same bounds as the request's list; the setter only accepts a
        /// replacement with exactly these bounds.
        /// </summary>
        private BoundedList<OamExtensionSetInfo> oamSets;
        #endregion
        #region Constructors and Initializers
        public SetOamExtensionSetSupportResponse()
            : base()
        {
            target = new TaggedLabelUnknown();
            oamSets = new BoundedList<OamExtensionSetInfo>(-1, 16);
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
        public BoundedList<OamExtensionSetInfo> OamSets
        {
            get
            {
                return oamSets;
            }
            // Null, or a list whose MinimumEntries or MaximumEntries differ from the current one,
            // throws, and the existing list is kept.
            set
            {
                if (value == null)
                    throw (new ArgumentNullException());
                if (value.MinimumEntries != oamSets.MinimumEntries ||
                    value.MaximumEntries != oamSets.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                oamSets = value;
            }
        }
        #endregion
        #region IMessagePart Implementation
        ushort IMessagePart.MessageID
        {
            get
            {
                return 436;
            }
        }
        #endregion
        #region IEquatable<SetOamExtensionSetSupportResponse>
        public bool Equals(SetOamExtensionSetSupportResponse other)
        {
            if (other == null)
                return (false);
            return (this.Target.Equals(other.Target)
                 && this.OamSets.EntriesEqual(other.OamSets));
        }
        #endregion
        #region IBytePackable Implementation
        /// <summary>
        /// The layout must mirror Unpack: Target first, then each entry in list order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            for (int i = 0; i < OamSets.Count; i++)
                OamSets[i].Pack(writer);
        }
        /// <summary>
        /// Stops only at the stream's Length, so an entry cut short by a truncated stream is left
        /// to OamExtensionSetInfo.Unpack to handle. Clear first so entries are not appended to ones
        /// already held.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
            OamSets.Clear();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                OamExtensionSetInfo temp_0 = new OamExtensionSetInfo();
                temp_0.Unpack(reader);
                OamSets.Add(temp_0);
            }
            return;
        }
        #endregion
        #region IHasByteLength Implementation
        /// <summary>
        /// Sums the target's size with every entry's size, so an empty list yields just the
        /// target's length.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += Target.GetByteLength();
            for (int i = 0; i < OamSets.Count; i++)
                length += OamSets[i].GetByteLength();
            return (length);
        }
        #endregion
        #region IClonable Implementation
        /// <summary>
        /// Goes through both setters; the OamSets clone must keep the original bounds, or the
        /// setter throws.
        /// </summary>
        public SetOamExtensionSetSupportResponse Clone()
        {
            SetOamExtensionSetSupportResponse retVal = new SetOamExtensionSetSupportResponse();
            retVal.Target = (TaggedLabelBase)this.Target.Clone();
            retVal.OamSets = this.OamSets.Clone();
            return (retVal);
        }
        object System.ICloneable.Clone()
        {
            return (Clone());
        }
        #endregion
    }
}
