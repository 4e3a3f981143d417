/*
 * Defines the empty reply to message 416: it carries no fields, packs to zero bytes, and all
 * non-null instances are equal. ToGetRequest builds the equally empty get request of message 415;
 * SetAdvertisedReportModeDescriptor uses it as its response converter.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{

    public sealed class SetAdvertisedReportModeResponse : PackableBase, IMessageResponse, IEquatable<SetAdvertisedReportModeResponse>
    {
        #region Construction
        public SetAdvertisedReportModeResponse()
        {
        }
        #endregion

        /// <summary>
        /// Explicit implementation; the value has to equal the set descriptor's 416.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 416; } }

        #region IEquatable<SetAdvertisedReportModeResponse> Members
        /// <summary>
        /// With no fields to compare, any non-null instance counts as equal.
        /// </summary>
        public bool Equals(SetAdvertisedReportModeResponse other)
        {
            if (other == null) return false;
            return true;
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// Nothing is written or read, so the reply consists of the message header alone, which
        /// fits the 0 from GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }
        #endregion

        #region IHasByteLength Members
        public int GetByteLength()
        {
            int ret = 0;
            return ret;
        }

        #endregion

        #region ICloneable Members
        public SetAdvertisedReportModeResponse Clone()
        {
            SetAdvertisedReportModeResponse ret = new SetAdvertisedReportModeResponse();
            return ret;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }   
        #endregion

        #region Conversions
        /// <summary>
        /// The get request has no fields either, so nothing is copied; the conversion only changes
        /// the message type.
        /// </summary>
        public GetAdvertisedReportModeRequest ToGetRequest()
        {
            GetAdvertisedReportModeRequest ret = new GetAdvertisedReportModeRequest();
            return ret;
        }

        #endregion

    }
}
