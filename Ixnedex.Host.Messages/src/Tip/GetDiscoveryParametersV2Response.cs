/*
 * Holds the reply to message 628 and adds a typed Equals, deep cloning and conversion to a set
 * request. Packing, unpacking, byte length and equality are left to the base class, which these
 * overrides call unchanged.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetDiscoveryParametersV2Response : 
        GetDiscoveryParametersV2ResponseBase, 
        IMessageResponse,
        IMessagePart,
        ICloneable,
        IEquatable<GetDiscoveryParametersV2Response>
    {

        public GetDiscoveryParametersV2Response()
            : base()
        {
        }

        /// <summary>
        /// Matches the ID returned by the request class and registered by the descriptor, so
        /// request and reply name the same message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 628; } }

        #region Equatable

        public bool Equals(GetDiscoveryParametersV2Response other)
        {
            if ((object)other == null)
                return false;
            return base.Equals(other);
        }

        #endregion Equatable

        #region Packable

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
            int length = 0;

            length += base.GetByteLength();

            return length;
        }

        #endregion Packable

        #region ICloneable

        /// <summary>
        /// Creates an deep copy of this instance.
        /// </summary>
        public new GetDiscoveryParametersV2Response Clone()
        {
            // Only Port and DiscoveryProcesses are assigned, and each is cloned, so the copy and
            // this instance share neither object.
            GetDiscoveryParametersV2Response clone = new GetDiscoveryParametersV2Response();
            clone.Port = Port.Clone();
            clone.DiscoveryProcesses = DiscoveryProcesses.Clone();
            return clone;
        }

        /// <summary>
        /// Creates an deep copy of this instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable

        #region Converter Methods

        /// <summary>
        /// The descriptor's response converter reaches this method. It copies the ID field and the
        /// list that both messages carry, each as a clone.
        /// </summary>
        public SetDiscoveryParametersV2Request ToSetRequest()
        {
            SetDiscoveryParametersV2Request found = new SetDiscoveryParametersV2Request();
            //Copy ID fields
            found.Port = Port.Clone();
            //Copy non-ID fields that exist in both
            found.DiscoveryProcesses = DiscoveryProcesses.Clone();
            return found;
        }

        #endregion Converter Methods

    }
}
