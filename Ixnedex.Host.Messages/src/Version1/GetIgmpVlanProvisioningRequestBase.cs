/*
 * Represents the Get IGMP VLAN provisioning request, which has no fields: Pack and Unpack touch no
 * bytes and GetByteLength returns 0.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetIgmpVlanProvisioningRequestBase : PackableNotifyBase, IEquatable<GetIgmpVlanProvisioningRequestBase>
	{
		
		public GetIgmpVlanProvisioningRequestBase()
		{
		}
		
		#region IEquatable<GetIgmpVlanProvisioningRequestBase> Members
		/// <summary>
		/// With no fields to compare, every non-null instance is equal to this one.
		/// </summary>
		public bool Equals(GetIgmpVlanProvisioningRequestBase other)
		{
		    if (other == null) {
		        return false;
		    }
			
			return true;
		}
		#endregion
		
		#region IBytePackable Members
		public override void Pack(BinaryWriter writer)
		{
		}
		
		public override void Unpack(BinaryReader reader)
		{
		}
		
		public virtual int GetByteLength()
		{
		    int length = 0;
			// return length
		    return length;
		}
		#endregion
	}
}
