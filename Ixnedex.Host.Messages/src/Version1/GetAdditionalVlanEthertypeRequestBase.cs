/*
 * Base for a message with no fields. Pack writes nothing, Unpack reads nothing and GetByteLength
 * returns 0. Equals is true for any non-null instance.
 */
using System;
using System.IO;

namespace Ixnedex.Host.Messages.Version1
{
	#region Part Definition
	public class GetAdditionalVlanEthertypeRequestBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, IEquatable<GetAdditionalVlanEthertypeRequestBase>
	{

		public GetAdditionalVlanEthertypeRequestBase()
		{
		}

		public bool Equals(GetAdditionalVlanEthertypeRequestBase other)
		{
			if (other == null)
			{
				return false;
			}
			return
				true;
		
		}


		
		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}
		public virtual int GetByteLength()
		{
			int length = 0;
			return length;
		}
	}
	#endregion
}
