/*
 * Holds the reply to the link-disable request, which carries only the MAC address the device
 * echoes back. DisableLinkRequest.Send creates it empty, Unpack fills it, and SendResult compares
 * its Target with the request's.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DisableLinkResponse : PackableBase, IMessageResponse, IEquatable<DisableLinkResponse>
    {
        /// <summary>
        /// Never null: seeded here and guarded by the setter, so Pack, Unpack, Equals and Clone use
        /// it unchecked.
        /// </summary>
        private MacAddress target;


        public DisableLinkResponse()
        {
            target = new MacAddress();
        }


        public MacAddress Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }


        ushort IMessagePart.MessageID
        {
            get
            {
                return 386;
            }
        }


        #region IEquatable<DisableLinkResponse> Members

        public bool Equals(DisableLinkResponse other)
        {
            if (other == null) return false;
            return Target.Equals(other.Target);
        }

        #endregion IEquatable<DisableLinkResponse> Members


        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads into the default address made by the constructor, so the response must be
            // constructed before Unpack is called.
            Target.Unpack(reader);
        }

        #endregion IPackable Members


        #region IHasByteLength Members

        public int GetByteLength()
        {
            int result = 0;
            // A fixed count that must equal what MacAddress.Pack writes; it does not ask Target.
            result += 6;
            return result;
        }

        #endregion IHasByteLength Members


        public DisableLinkResponse Clone()
        {
            DisableLinkResponse result = new DisableLinkResponse();
            // Clones the address so the copy has its own Target object.
            result.Target = this.Target.Clone();
            return result;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable Members
    }
}
