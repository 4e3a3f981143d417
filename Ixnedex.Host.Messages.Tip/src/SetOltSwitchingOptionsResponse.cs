/*
 * Empty reply to message 572 with no fields: packing writes nothing, unpacking reads nothing and
 * the byte length is 0. Any two instances compare equal, and ToGetRequest produces a new
 * GetOltSwitchingOptionsRequest.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOltSwitchingOptionsResponse : PackableBase, IMessageResponse, IEquatable<SetOltSwitchingOptionsResponse>
	{
		#region Constructors

		public SetOltSwitchingOptionsResponse()
		{
		}
		#endregion

		#region IMessagePart

		UInt16 IMessagePart.MessageID { get { return 572; } }
		#endregion

		#region IEquatable

		/// <summary>
		/// With no fields to compare, every non-null instance equals every other one.
		/// </summary>
		public Boolean Equals(SetOltSwitchingOptionsResponse other)
		{
			if (((Object)other) == null)	return false;
			return
				true;
		}
		#endregion

		#region Packing

		public override void Pack(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Consumes no bytes, so the reader's position is left where it was.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
		}

		public Int32 GetByteLength()
		{
			Int32 length = 0;

			return length;
		}
		#endregion

		#region ICloneable

		public SetOltSwitchingOptionsResponse Clone()
		{
			var clone = new SetOltSwitchingOptionsResponse();

			return clone;
		}

		Object ICloneable.Clone() { return Clone(); }
		#endregion

		#region IConvertible

		/// <summary>
		/// SetOltSwitchingOptionsDescriptor's response converter uses this; no data is carried
		/// across.
		/// </summary>
		public GetOltSwitchingOptionsRequest ToGetRequest()
		{
			var target = new GetOltSwitchingOptionsRequest();

			return target;
		}
		#endregion
	}
}
