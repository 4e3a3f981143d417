/*
 * Holds the reply to message 0x245. All data, equality and binary layout come from the response
 * base, and this class adds the message ID, typed equality, cloning and conversion to a Set
 * request. TrySend in the request class creates an instance for the link to fill, and the
 * descriptor's response converter calls ToSetRequest.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetAutomaticPortResetControlResponse : GetAutomaticPortResetControlResponseBase, IMessageResponse, ICloneable, IEquatable<GetAutomaticPortResetControlResponse>
    {
        public GetAutomaticPortResetControlResponse() :
            base() { }

        #region IMessagePart Members

        /// <summary>
        /// Returns the same 0x245 as the request class and the descriptor, through the IMessagePart
        /// interface only.
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return 0x245; }
        }

        #endregion

        #region IEquatable<GetAutomaticPortResetControlResponse> Members

        /// <summary>
        /// Null gives false; otherwise the base Equals compares all seven fields.
        /// </summary>
        public bool Equals(GetAutomaticPortResetControlResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return (base.Equals((GetAutomaticPortResetControlResponseBase)other));
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// Every step delegates to the base, because this class adds nothing to the wire format.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);

        }

        public override int GetByteLength()
        {
            int retVal = base.GetByteLength();
            return retVal;
        }
        #endregion

        #region ICloneable<GetAutomaticPortResetControlResponse> Members

        /// <summary>
        /// Copies all seven values, with Port passed through PortLabel.Clone. A field added to the
        /// base must also be added here and in ToSetRequest.
        /// </summary>
        public GetAutomaticPortResetControlResponse Clone()
        {
            GetAutomaticPortResetControlResponse clone = new GetAutomaticPortResetControlResponse();
            clone.Port = this.Port.Clone();
            clone.Enabled = this.Enabled;
            clone.WaitBeforeTriggerLinksUp = this.WaitBeforeTriggerLinksUp;
            clone.WaitBetweenResetLinksUp = this.WaitBetweenResetLinksUp;
            clone.WaitBeforeTriggerLinksDown = this.WaitBeforeTriggerLinksDown;
            clone.TimeToAllowAfterTrigger = this.TimeToAllowAfterTrigger;
            clone.TimeToHoldLaserOff = this.TimeToHoldLaserOff;
            return clone;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Copies Port and all six settings from this reply into a new Set request, the same set of
        /// fields that Clone copies.
        /// </summary>
        public SetAutomaticPortResetControlRequest ToSetRequest()
        {
            SetAutomaticPortResetControlRequest result = new SetAutomaticPortResetControlRequest();

            result.Port = this.Port.Clone();
            result.Enabled = this.Enabled;
            result.WaitBeforeTriggerLinksUp = this.WaitBeforeTriggerLinksUp;
            result.WaitBetweenResetLinksUp = this.WaitBetweenResetLinksUp;
            result.WaitBeforeTriggerLinksDown = this.WaitBeforeTriggerLinksDown;
            result.TimeToAllowAfterTrigger = this.TimeToAllowAfterTrigger;
            result.TimeToHoldLaserOff = this.TimeToHoldLaserOff;

            return result;
        }
    }
}
