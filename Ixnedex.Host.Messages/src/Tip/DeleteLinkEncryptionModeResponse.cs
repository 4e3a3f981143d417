#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>Message class for 'DeleteLinkEncryptionModeResponse'</summary>
	public class DeleteLinkEncryptionModeResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeleteLinkEncryptionModeResponse>
	{
		private MacAddress targetLink;
	
	
		/// <summary>Default constructor</summary>
		public DeleteLinkEncryptionModeResponse()
		{
			targetLink = new MacAddress();
		}

		/// <summary>Gets and sets the value <see cref='TargetLink'/></summary>
		public MacAddress TargetLink
		{
			get { return targetLink; }
			set
			{
				// Same-instance assignment returns before the null check, so no change event is
				// raised.
				if (value == TargetLink) return;
				if (value == null) throw new ArgumentNullException();
				
				targetLink = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
			}
		}
		/// <summary>
		/// Must match the request's 0x18A so the reply is paired with that request.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x18A; } }
		

		/// <summary>Test another DeleteLinkEncryptionModeResponse object for value equality with this one</summary>
		public bool Equals ( DeleteLinkEncryptionModeResponse other )
		{
			if(other == null) return false;
			return (
				TargetLink.Equals(other.TargetLink) &&
				true
			);
		}
		
		#region Messages
		
		/// <summary>Pack the message into a binary writer object</summary>
		public override void Pack ( BinaryWriter writer )
		{
			TargetLink.Pack(writer);
		}
		
		/// <summary>Unpack the message from a binary reader object</summary>
		public override void Unpack ( BinaryReader reader )
		{
			// Any read failure becomes an unpack error naming TargetLink, with no inner path.
			try { TargetLink.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("TargetLink"); }
		}
		
		/// <summary>Get the number of bytes when packed</summary>
		public virtual int GetByteLength ( )
		{
			// Always 6: the response carries only the link MAC.
			int ret = 0;
			
			// findLength: False
			// isVariable: False
			// TargetLink
			ret += 6;
			
			return ret;
		}
		
		/// <summary>Create a deep copy of the object</summary>
		public DeleteLinkEncryptionModeResponse Clone()
		{
			// The MAC is cloned so the copy does not share a mutable address with the original.
			var ret = new DeleteLinkEncryptionModeResponse();
			ret.TargetLink = TargetLink.Clone();
			return ret;
		}
		object ICloneable.Clone() { return Clone(); }
		#endregion
	}
}

#pragma warning restore 1591
