/*
 * Defines a message body with no fields: Pack writes nothing, Unpack reads nothing, GetByteLength
 * reports 0, and Equals depends only on the other instance being non-null.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetAutonomousMessageGenerationRequestBase : PackableNotifyBase, IEquatable<GetAutonomousMessageGenerationRequestBase>
	{
	    #region Constructors

		public GetAutonomousMessageGenerationRequestBase() {}
		#endregion Constructors

		#region Equals

		public bool Equals(GetAutonomousMessageGenerationRequestBase other)
		{
			// With no fields to compare, every non-null instance counts as equal.
			if (other == null) return false;
			return true;
		}
		#endregion

		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		public virtual int GetByteLength()
		{
			var byteLength = 0;
			return byteLength;
		}
	}

}
