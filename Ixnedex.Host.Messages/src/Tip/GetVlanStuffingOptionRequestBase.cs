/*
 * Empty message body with no fields: Pack and Unpack touch no bytes, GetByteLength reports zero,
 * and Equals treats any non-null instance as equal.
 */
using Ixnedex.Host.MessageFramework;

using System;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// VLAN options
	/// </summary>
	public class GetVlanStuffingOptionRequestBase
		: PackableNotifyBase
		,
		IEquatable<GetVlanStuffingOptionRequestBase>
	{

		public bool Equals(GetVlanStuffingOptionRequestBase other)
		{
			if (other == null) { return false; }
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		public virtual int GetByteLength()
		{
			var length = 0;
			return length;
		}
	}
}
