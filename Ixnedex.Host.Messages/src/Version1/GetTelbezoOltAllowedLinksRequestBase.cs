/*
 * Empty payload for messages with no fields. Pack and Unpack do not touch the stream,
 * GetByteLength is always 0, and Equals treats every non-null instance as equal. Derived messages
 * override these members and call the base, so adding a field here changes the wire form of every
 * subclass.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetTelbezoOltAllowedLinksRequestBase
	    : PackableNotifyBase
	    , IEquatable<GetTelbezoOltAllowedLinksRequestBase>
	{
		#region Constructors and Destructors

		public GetTelbezoOltAllowedLinksRequestBase()
		{
		}

		#endregion

		#region Public Methods and Operators

		public bool Equals(GetTelbezoOltAllowedLinksRequestBase other)
		{
			if (other == null)
			{
				return false;
			}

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
			int byteLength = 0;

			return byteLength;
		}

		#endregion
	}
}
