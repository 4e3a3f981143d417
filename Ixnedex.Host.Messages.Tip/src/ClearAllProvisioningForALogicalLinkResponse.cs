/*
 * Holds the reply to the clear-provisioning request: a single MacAddress that is packed and
 * unpacked as the whole payload and counted as six bytes. It reports message ID 119, the same as
 * the request. The request's SendResult compares this ToForget with the request's own and throws
 * IDFieldMismatchException when a successful reply names a different address.
 */
using System;

using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class ClearAllProvisioningForALogicalLinkResponse
        : PackableBase,
          IMessageResponse,
          IEquatable<ClearAllProvisioningForALogicalLinkResponse>
    {
		#region Constructors

		public ClearAllProvisioningForALogicalLinkResponse()
        {
            // Created here so ToForget is never null; Unpack fills this instance in place rather
            // than replacing it.
            toForget = new MacAddress();
        }
        #endregion

// Begin Control Variables
		MacAddress toForget;
// End Control Variables

		#region IMessageResponse public members

		/// <summary>
        /// Sets or Gets the ToForget .
        /// Link macaddress
        /// </summary>
        public MacAddress ToForget
        {
            get
            {
				return toForget;
            }
            set
            {
				// Null is rejected so that Pack, Unpack, Equals and Clone can use ToForget without
				// a null check.
				if(value == null) {
					throw new ArgumentNullException();
				}
                toForget = value;
            }
        }

		#endregion

		#region IPackable implementation

		public override void Pack(System.IO.BinaryWriter writer)
        {
            ToForget.Pack(writer);
        }

		public override void Unpack(System.IO.BinaryReader reader)
        {
            ToForget.Unpack(reader);;
        }

		#endregion
		#region IMessagePart members

		ushort IMessagePart.MessageID
        {
            get
            {
                return 119;
            }
        }

		#endregion
		#region IBytePackable support

		public int GetByteLength()
        {
            int sum = 0;
            // Fixed at six bytes for the single MacAddress field; nothing else is counted.
            sum += 6;
            return sum;
        }

		#endregion

		#region IEquatable<ClearAllProvisioningForALogicalLinkResponse> Members

		public bool Equals(ClearAllProvisioningForALogicalLinkResponse other)
        {
            if (other == null) {
                return false;
            }
            // Equality rests only on ToForget, the sole field; a null other gives false rather
            // than an exception.
            return (this.ToForget.Equals(other.ToForget))
                ;
        }

		#endregion

		public ClearAllProvisioningForALogicalLinkResponse Clone()
        {
            ClearAllProvisioningForALogicalLinkResponse rtn = new ClearAllProvisioningForALogicalLinkResponse();
            rtn.ToForget = this.ToForget.Clone();
            return rtn;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
