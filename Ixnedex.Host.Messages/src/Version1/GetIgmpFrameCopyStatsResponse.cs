namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Ixnedex.WebRipper;
	using OltCommunicationLib;
	using Ixnedex.Host.Messages.Version1.Structures;

	using Utilities;
 
	using Ixnedex.Host.MessageFramework;


	/// <summary>
	/// GetIgmpFrameCopyStats message's response part.
	/// </summary>
	public class GetIgmpFrameCopyStatsResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetIgmpFrameCopyStatsResponse>
	{
		/// <summary>
		/// Backing store for Stats Property
		/// </summary>
		IgmpForwardingStats stats;
		
		/// <summary>
		/// Public default constructor for GetIgmpFrameCopyStatsResponse.
		/// Initializes members to the default values.
		/// </summary>
		public GetIgmpFrameCopyStatsResponse()
		{
			// Stats is never null; the setter rejects null and the constructor supplies an empty
			// instance.
			stats = new IgmpForwardingStats();
		}
		
		/// <summary>
		/// Gets or sets the Stats property.
		/// </summary>
		public IgmpForwardingStats Stats
		{
			get
			{
				return this.stats;
			}
			set
			{
				if (value == this.Stats)
				{
					return;
				}
				
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				this.stats = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Stats"));
			}
		}
		
		#region IMessagePart Interface
		/// <summary>
		/// Gets the MessageId for this message
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// This must match the request's MessageID, 215.
			get { return 215; }
		}
		#endregion
		
		/// <summary>
		/// Tests for equality with another object.
		/// </summary>
		/// <param name="other">The other GetIgmpFrameCopyStats to test.</param>
		/// <returns>True if equal, false if not equal.</returns>
		public bool Equals(GetIgmpFrameCopyStatsResponse other)
		{
			if (other == null)
			{
				return false;
			}
			
			// Equality depends on IgmpForwardingStats.Equals, not on reference identity.
			return (this.Stats.Equals(other.Stats));
		}

		/// <summary>
		/// Pack message into binary data.
		/// </summary>
		/// <param name="writer">BinaryWriter to write data into.</param>
		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)this.Stats).Pack(writer);
		}

		/// <summary>
		/// Unpack message from binary data.
		/// </summary>
		/// <param name="reader">BinaryReader to read data from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				((PackableBase)this.Stats).Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				// The nested failure path is kept so the error names both Stats and the inner
				// field.
				throw new MessageUnpackException("Stats", e.FailurePath);
			}
		}
		
		
		/// <summary>
		/// Gets the length of this object if it were packed into binary data.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			length += ((IHasByteLength)this.Stats).GetByteLength();
			return length;
		}		

		/// <summary>
		/// Create a new GetIgmpFrameCopyStatsResponse that is a deep copy of the current instance.
		/// </summary>
		public GetIgmpFrameCopyStatsResponse Clone()
		{
			GetIgmpFrameCopyStatsResponse clone = new GetIgmpFrameCopyStatsResponse();
			// Stats is cloned so the copy does not share a mutable instance with this one.
			clone.Stats = this.Stats.Clone();
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
	}
}
