/*
 * Builds the request for message 436: a target label plus a bounded list of OamExtensionSetInfo
 * entries. On the wire, the packed Target is followed by the entries back to back with no count.
 * Unpack therefore reads entries until the stream ends. Send passes the request and an empty
 * response to OltCommunication and checks that the reply's Target matches. The OamSets setter and
 * Clone both depend on the list keeping the bounds set in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOamExtensionSetSupportRequest : PackableBase, IMessageRequest,
                               IEquatable<SetOamExtensionSetSupportRequest>
    {
        #region Fields
        private TaggedLabelBase target;
        /// <summary>
        /// Never null, and its MinimumEntries and MaximumEntries stay those chosen in the
        /// constructor, because the setter refuses lists with other bounds.
        /// </summary>
        private BoundedList<OamExtensionSetInfo> oamSets;
        #endregion
        #region Constructors and Initializers
        public SetOamExtensionSetSupportRequest()
            : base()
        {
            target = new TaggedLabelUnknown();
            // These bounds are the ones the OamSets setter compares against; the 16 matches the
            // descriptor's list info.
            oamSets = new BoundedList<OamExtensionSetInfo>(-1, 16);
        }
        /// <summary>
        /// Chains to this() so the list exists before AddRange runs; a null target throws from the
        /// Target setter.
        /// </summary>
        public SetOamExtensionSetSupportRequest(TaggedLabelBase target,
                                                IEnumerable<OamExtensionSetInfo> oamSets)
            : this()
        {
            Target = target;
            OamSets.AddRange(oamSets);
            return;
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
            // A replacement list must carry the same MinimumEntries and MaximumEntries as the
            // current one, or ArgumentException is thrown and the old list stays.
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
        #region Sending
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOamExtensionSetSupportResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOamExtensionSetSupportResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOamExtensionSetSupportResponse(), timeoutMs));
        }
        /// <summary>
        /// On success, the constructor throws IDFieldMismatchException if the reply's Target
        /// differs from the request's; the exception escapes from Send.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    if (Request.Target.Equals(Response.Target) == false)
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }
            public new SetOamExtensionSetSupportRequest Request
            {
                get
                {
                    return (SetOamExtensionSetSupportRequest)base.Request;
                }
            }
            public new SetOamExtensionSetSupportResponse Response
            {
                get
                {
                    return (SetOamExtensionSetSupportResponse)base.Response;
                }
            }
        }
        #endregion
        #region IEquatable<SetOamExtensionSetSupportRequest>
        /// <summary>
        /// Uses EntriesEqual for the list, so equality depends on the entries rather than on the
        /// two lists being the same object.
        /// </summary>
        public bool Equals(SetOamExtensionSetSupportRequest other)
        {
            if (other == null)
                return (false);
            return (this.Target.Equals(other.Target)
                 && this.OamSets.EntriesEqual(other.OamSets));
        }
        #endregion
        #region IBytePackable Implementation
        /// <summary>
        /// No entry count is written, so the receiver can only find the end of the list from the
        /// end of the data.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            for (int i = 0; i < OamSets.Count; i++)
                OamSets[i].Pack(writer);
        }
        /// <summary>
        /// Reads entries until Position reaches Length, which needs a seekable stream holding
        /// exactly this message; any trailing bytes would be read as further entries. Clearing
        /// first keeps entries from an earlier unpack from piling up.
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
        /// For example, a 6-byte target and three 4-byte entries give 6 + 12 = 18, the same count
        /// Pack writes.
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
        /// The list clone is assigned through the OamSets setter, so this works only while Clone
        /// keeps the list's bounds.
        /// </summary>
        public SetOamExtensionSetSupportRequest Clone()
        {
            SetOamExtensionSetSupportRequest retVal = new SetOamExtensionSetSupportRequest();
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
