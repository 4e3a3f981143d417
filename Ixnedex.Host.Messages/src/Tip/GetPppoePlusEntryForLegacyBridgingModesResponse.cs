/*
 * Completes the PPPoE+ entry response by giving it message ID 258, the same ID the matching
 * request reports, and by adding typed equality, cloning and conversion to a Set request. Packing,
 * unpacking and length all defer to the base class, which carries the OltLink and TagValue fields.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.IO;
using Utilities;

// This is automatically generated code. Do not modify it. Instead,
// please modify the messages.xml file, or the code generation template.
namespace Ixnedex.Host.Messages.Tip
{
    public class GetPppoePlusEntryForLegacyBridgingModesResponse : GetPppoePlusEntryForLegacyBridgingModesResponseBase, IMessageResponse, IEquatable<GetPppoePlusEntryForLegacyBridgingModesResponse>
    {
        public GetPppoePlusEntryForLegacyBridgingModesResponse() : base()
        {
        }

        #region IMessageResponse Members

        UInt16 IMessagePart.MessageID
        {
            get { return 258; }
        }

        public bool Equals(GetPppoePlusEntryForLegacyBridgingModesResponse other)
        {
            // A null argument is unequal; otherwise the base compares the link and the tag bytes.
            if (other == null) return false;
            else return base.Equals(other);
        }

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
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable Members

        public GetPppoePlusEntryForLegacyBridgingModesResponse Clone()
        {
            GetPppoePlusEntryForLegacyBridgingModesResponse retval = new GetPppoePlusEntryForLegacyBridgingModesResponse();
            // Both fields are set from their own Clone results rather than from the original
            // objects.
            retval.OltLink = OltLink.Clone();
            retval.TagValue = TagValue.Clone();
            return retval;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        public SetPppoePlusEntryForLegacyBridgingModesRequest ToSetRequest()
        {
            // Builds a Set request carrying the same link and tag bytes, so a value read from the
            // OLT can be sent back as a write.
            SetPppoePlusEntryForLegacyBridgingModesRequest retval = new SetPppoePlusEntryForLegacyBridgingModesRequest();
            retval.OltLink = OltLink.Clone();
            retval.TagValue = TagValue.Clone();
            return retval;
        }
    }
}
