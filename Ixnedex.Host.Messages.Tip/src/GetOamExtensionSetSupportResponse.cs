/*
 * Holds the response for message 435: a target label and a bounded list of at most 16 full OAM
 * extension-set entries. Pack writes the target and then each entry with no count, and Unpack
 * reads entries until the stream ends. The request's SendResult compares this Target against the
 * request's Target.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// The response for the get extension set support message.
    /// </summary>
    public sealed class GetOamExtensionSetSupportResponse : PackableBase, IMessageResponse, IEquatable<GetOamExtensionSetSupportResponse>
    {
        private TaggedLabelBase target;
        private BoundedList<OamExtensionSetInfo> oamSets;

        public GetOamExtensionSetSupportResponse()
        {
            this.target = new TaggedLabelUnknown();
            // Fixed bounds: the OamSets setter rejects any list whose minimum or maximum differs
            // from these.
            this.oamSets = new BoundedList<OamExtensionSetInfo>(-1, 16);
        }

        public TaggedLabelBase Target
        {
            get
            {
                return this.target;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.target = value;
            }
        }

        public BoundedList<OamExtensionSetInfo> OamSets
        {
            get
            {
                return this.oamSets;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if ((value.MinimumEntries != this.oamSets.MinimumEntries) || (value.MaximumEntries != this.oamSets.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.oamSets = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 435;
            }
        }

        public bool Equals(GetOamExtensionSetSupportResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.Target.Equals(other.Target) && this.OamSets.EntriesEqual(other.OamSets));
        }

        /// <summary>
        /// No entry count is written; the entries simply run to the end of the data.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Target.Pack(writer);
            for (int i=0; i < this.OamSets.Count; i++)
            {
                this.OamSets[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            this.Target = TaggedLabelBase.StaticUnpack(reader);
            // Clearing first means a reused response holds only the entries from this read.
            this.OamSets.Clear();
            // Trailing bytes that belong to anything else would be read as extra entries, so the
            // reader must hold only this message's bytes.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                OamExtensionSetInfo val = new OamExtensionSetInfo();
                val.Unpack(reader);
                this.OamSets.Add(val);
            }
        }

        /// <summary>
        /// Matches Pack's layout: the target's length plus each entry's length.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += this.Target.GetByteLength();
            for (int i = 0; i < this.OamSets.Count; i++)
            {
                result += this.OamSets[i].GetByteLength();
            }
            return result;
        }

        public GetOamExtensionSetSupportResponse Clone()
        {
            GetOamExtensionSetSupportResponse result = new GetOamExtensionSetSupportResponse();
            result.Target = (TaggedLabelBase)this.Target.Clone();
            // Goes through the OamSets setter, so the cloned list must keep the bounds (-1, 16).
            result.OamSets = this.OamSets.Clone();
            return result;
        }
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
