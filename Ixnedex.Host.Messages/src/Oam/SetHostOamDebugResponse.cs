/*
 * Represents the reply to message 265, which carries only the link MAC inherited from
 * GetHostOamDebugRequestBase. Serialisation and equality defer to that base. ToGetRequest turns a
 * reply into a message 264 request for the same link, which the descriptor's response converter
 * uses.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Oam
{
	public class SetHostOamDebugResponse : GetHostOamDebugRequestBase, IMessageResponse,
		IEquatable<SetHostOamDebugResponse>
	{
		public SetHostOamDebugResponse ()
		{
		}

		UInt16 IMessagePart.MessageID
		{
			get
			{
                return 265;
			}
		}
		
		/// <summary>
		/// A null other yields false; otherwise the base comparison decides.
		/// </summary>
		public bool Equals (SetHostOamDebugResponse other)
		{
            if (other == null)
            {
                return false;
            }
			return (base.Equals (other));
		}
				
		public override void Pack (BinaryWriter writer)
		{
			base.Pack (writer);
		}
		public override void Unpack (BinaryReader reader)
		{
			base.Unpack (reader);
		}
		public override Int32 GetByteLength ()
		{
			int length = base.GetByteLength ();
			return length;
		}

		
		/// <summary>
		/// Only LinkMac is carried over, and it is copied through its own Clone method.
		/// </summary>
		public SetHostOamDebugResponse Clone ()
		{
			SetHostOamDebugResponse clone = new SetHostOamDebugResponse();
			clone.LinkMac = LinkMac.Clone ();
			return clone;
		}
		object ICloneable.Clone ()
		{
			return Clone ();
		}
		public GetHostOamDebugRequest ToGetRequest()
		{
			GetHostOamDebugRequest clone = new GetHostOamDebugRequest();
			clone.LinkMac = LinkMac.Clone ();
			return clone;
		}
	}
}
