/*
 * Response payload for message 180. It adds to GetAdvancedSlaWeightsResponseBase only its message
 * ID, typed equality, a deep Clone and ToSetRequest, which turns a fetched set of weights into a
 * SetAdvancedSlaWeightsRequest carrying the same six values.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Payload of the GetAdvancedSlaWeights response.
    /// </summary>
    public class GetAdvancedSlaWeightsResponse : GetAdvancedSlaWeightsResponseBase, IMessageResponse, ICloneable,
                                                IEquatable<GetAdvancedSlaWeightsResponse>
    {
        public GetAdvancedSlaWeightsResponse()
        {
        }
        /// <summary>
        /// Uses the same ID 180 as the request, so both halves of the exchange are tied to one
        /// message descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 180; }
        }

        /// <summary>
        /// The response adds no fields, so equality is the base comparison of all six fields.
        /// </summary>
        public bool Equals(GetAdvancedSlaWeightsResponse other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Yields the base's 18 bytes, since the response adds nothing to the wire layout.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #region Conversion methods and classes

        public GetAdvancedSlaWeightsResponse Clone()
        {
            GetAdvancedSlaWeightsResponse newClone = new GetAdvancedSlaWeightsResponse();
            // Only Target needs a deep copy; the remaining fields are value types and are copied
            // as they stand.
            newClone.Target = Target.Clone();
            newClone.Dir = Dir;
            newClone.DbaTokens = DbaTokens;
            newClone.MinTokens = MinTokens;
            newClone.MaxTokens = MaxTokens;
            newClone.ForceReport = ForceReport;
            return newClone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Copies every field, with Target cloned, so changing the Set request later does not
        /// change this response.
        /// </summary>
        public SetAdvancedSlaWeightsRequest ToSetRequest()
        {
            SetAdvancedSlaWeightsRequest newSetRequest = new SetAdvancedSlaWeightsRequest();
            newSetRequest.Target = this.Target.Clone();
            newSetRequest.Dir = this.Dir;
            newSetRequest.DbaTokens = this.DbaTokens;
            newSetRequest.MinTokens = this.MinTokens;
            newSetRequest.MaxTokens = this.MaxTokens;
            newSetRequest.ForceReport = this.ForceReport;
            return newSetRequest;
        }

        #endregion
    }
}
