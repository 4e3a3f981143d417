/*
 * Reply to message 67. It carries only the Link inherited from GetKeyExchangeTimerRequestBase, so
 * its wire form and its size of 10 are the base's. It clones itself by cloning Link, and
 * ToGetRequest turns it into a get request aimed at the same link.
 * SetKeyExchangeTimerRequest.SendResult compares this Link with the one sent.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class SetKeyExchangeTimerResponse : GetKeyExchangeTimerRequestBase, IMessageResponse, ICloneable, IEquatable<SetKeyExchangeTimerResponse>
	{
		public SetKeyExchangeTimerResponse()
		{}
		#region IMessagePart Members
		/// <summary>
		/// Same ID as the request, 67; the descriptor pairs both types under it.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 67;
			}
		}
		#endregion

		#region IEquatable<SetKeyExchangeTimerResponse> Members
		public bool Equals( SetKeyExchangeTimerResponse other)
		{
			if ( other == null)
				return false;
			// Equality rests on Link alone, the only field this type has.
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
			int byteLength = base.GetByteLength();
			return byteLength;
		}

		#endregion

		#region ICloneable Members


		public SetKeyExchangeTimerResponse Clone()
		{
			SetKeyExchangeTimerResponse clone = new SetKeyExchangeTimerResponse();

			// Link is the only field, so cloning it copies the whole message without sharing the
			// LogLink.
			clone.Link = this.Link.Clone();
			return clone;
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		
		/// <summary>
		/// Generates a mirror request.  Note that the 
		/// Link field is cloned to ensure
		/// that it will direct back to whichever ONU this message was directed to.
		/// </summary>
		/// <returns>The mirror request</returns>
		public GetKeyExchangeTimerRequest ToGetRequest()
		{
			GetKeyExchangeTimerRequest response = new GetKeyExchangeTimerRequest();
			response.Link = this.Link.Clone();

			return response;
		}
	}
}
