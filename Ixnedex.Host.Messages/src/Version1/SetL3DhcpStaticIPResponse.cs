/*
 * Concrete reply for message 172 that adds no fields to SetL3DhcpStaticIPResponseBase. Packing,
 * unpacking, size and equality all come from the base and cover Target alone. Clone and
 * ToDeleteResponse both copy Target through its Clone, so neither result shares the LogLink
 * instance.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class SetL3DhcpStaticIPResponse : SetL3DhcpStaticIPResponseBase, IMessageResponse, ICloneable, IEquatable<SetL3DhcpStaticIPResponse>
	{
		public SetL3DhcpStaticIPResponse()
		{}
		#region IMessagePart Members
		/// <summary>
		/// Must match the 172 registered in SetL3DhcpStaticIPDescriptor.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 172;
			}
		}
		#endregion

		#region IEquatable<SetL3DhcpStaticIPResponse> Members
		public bool Equals( SetL3DhcpStaticIPResponse other)
		{
			if ( other == null)
				return false;
			// Equal when the Target links match, the only field compared.
			return( base.Equals( other));
		}
		#endregion

		#region PackableNotifyBase Members
		public override void Pack( BinaryWriter writer)
		{
			base.Pack( writer);

		}

		public override void Unpack( BinaryReader reader)
		{
			base.Unpack( reader);

		}
		#endregion
		#region IHasByteLength Members
		public override int GetByteLength()
		{
			// Stays at the base's fixed 10, since nothing is added.
			int byteLength = base.GetByteLength();
			return byteLength;
		}

		#endregion

		#region ICloneable Members


		public SetL3DhcpStaticIPResponse Clone()
		{
			SetL3DhcpStaticIPResponse clone = new SetL3DhcpStaticIPResponse();

			// Target is the only field, so this is a full copy.
			clone.Target = this.Target.Clone();
			return clone;
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		
		/// <summary>
		/// Generates a mirror response.  Note that the Target field is cloned to ensure
		/// that it will direct back to whichever ONU this message was directed to.
		/// </summary>
		/// <returns>The mirror response</returns>
		public DeleteL3DhcpStaticIPResponse ToDeleteResponse()
		{
			DeleteL3DhcpStaticIPResponse response = new DeleteL3DhcpStaticIPResponse();
			response.Target = this.Target.Clone();

			return response;
		}
	}
}
