using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1  // Namespace must be of the form SystemName.Messages.VersionNumber
{
	#region Get Request

	/// <summary>
	/// This holds only a logical link, packed as the whole request body.
	/// </summary>
	public class GetPriorityVlanRequestBase : PackableNotifyBase, IEquatable<GetPriorityVlanRequestBase>
	{
		private LogLink link;

		#region Constructors

		/// <summary>
		/// GetPriorityVlanRequest class zero-args constructor
		/// </summary>
		public GetPriorityVlanRequestBase()
		{
			// It starts with a default link so that Pack and Unpack never see null; the Link
			// setter also rejects null.
			link = new LogLink();
		}

		/// <summary>
		/// GetPriorityVlanRequest class constructor with all arguments
		/// </summary>
		/// <param name="link">Logical link</param>
		public GetPriorityVlanRequestBase(LogLink link) : this()
		{
			Link = link;
		}

		#endregion

		#region Writeable properties

		/// <summary>
		/// Logical link
		/// </summary>
		public LogLink Link
		{
			get { return link; }
			set
			{
				// Don't do anything if nothing has changed
				if (value == Link)
					return;

				// If it's null, complain
				if (value == null)
					throw new ArgumentNullException();

				// Otherwise, assign
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

		#endregion
	
		#region IEquatable<GetPriorityVlanRequest> Members

		/// <summary>
		/// Determines if a GetPriorityVlanRequest is identical to this instance
		/// </summary>
		/// <param name="other">GetPriorityVlanRequest to compare to</param>
		/// <returns>True if equal, false otherwise</returns>
		public bool Equals(GetPriorityVlanRequestBase other)
		{
			// Can't be equal to null
			if (other == null)
				return false;

			// Check each field and verify equality
			return	Link.Equals(other.Link);
		}

		#endregion

		#region Packing functions

		/// <summary>
		/// Packs a GetPriorityVlanRequest into a binary buffer
		/// </summary>
		/// <param name="writer">The writer to write with</param>
		public override void Pack(BinaryWriter writer)
		{
			// Convert the subitem to bytes and directly copy to the output
			Link.Pack(writer); 
		}

		/// <summary>
		/// Unpacks a GetPriorityVlanRequest from a binary buffer
		/// </summary>
		/// <param name="reader">The reader to read with</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Unpack writes into the existing link object in place; the link itself is not
				// replaced.
				Link.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// The path is prefixed with "Link", so a nested failure reports where inside the
				// link it happened. Any exception that is not a MessageUnpackException passes
				// through unchanged.
				throw new MessageUnpackException("Link", ex.FailurePath);
			}
		}

		/// <summary>
		/// Computes the total byte length of a GetPriorityVlanRequest
		/// </summary>
		/// <returns>Total byte length</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			
			// This is a fixed 10 bytes for the link and must equal what LogLink.Pack writes. If
			// the link format changes, update this value too.
			length += 10; // Link
			
			return length;
		}

		#endregion
	}

	#endregion
}
