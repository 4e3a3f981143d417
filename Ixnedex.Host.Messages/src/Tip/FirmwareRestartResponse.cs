/*
 * Holds the empty reply to firmware restart message 329. It has no fields, packs and unpacks
 * nothing, and reports zero length. Any two non-null instances compare equal, so a copy is just a
 * new instance.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    [HostMessageClass]
	public class FirmwareRestartResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<FirmwareRestartResponse>
	{
		public FirmwareRestartResponse()
		{
		}
		
		#region IMessagePart
		/// <summary>
		/// Shares ID 329 with FirmwareRestartRequest.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 329; } }
		#endregion
		#region IEquatable
		public bool Equals(FirmwareRestartResponse other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			return true;
		}
        #endregion

        /// <summary>
        /// No body bytes are written, which agrees with GetByteLength returning 0.
        /// </summary>
        override public void Pack(BinaryWriter writer) {
		}
		
		override public void Unpack(BinaryReader reader) {
		}

		virtual public int GetByteLength() {
			int length = 0;
			return length;
		}

		public FirmwareRestartResponse Clone()
		{
			var n = new FirmwareRestartResponse();
			return n;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
    }
}
