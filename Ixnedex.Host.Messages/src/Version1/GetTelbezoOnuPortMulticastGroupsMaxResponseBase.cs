/*
 * Serializes a port label followed by a single byte. Unpack reads in the same order Pack writes,
 * so the wire layout is the label's bytes and then MaxGroups. TargetPort is never null: the
 * default constructor creates a label, and the setter throws on null. Both setters raise
 * PropertyChanged only when the value changes, which also applies when Unpack assigns MaxGroups.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Base holding a TELBEZO ONU port label and a one-byte maximum multicast group count.
	/// </summary>
	public class GetTelbezoOnuPortMulticastGroupsMaxResponseBase : PackableNotifyBase, IEquatable<GetTelbezoOnuPortMulticastGroupsMaxResponseBase>
	{
		TelbezoOnuPortLabel targetPort;
		byte maxGroups;

		public GetTelbezoOnuPortMulticastGroupsMaxResponseBase()
		{
			targetPort = new TelbezoOnuPortLabel();
			maxGroups = 0;
		}

		public GetTelbezoOnuPortMulticastGroupsMaxResponseBase( TelbezoOnuPortLabel targetPort, byte maxGroups) : this()
		{
			this.TargetPort = targetPort;
			this.MaxGroups = maxGroups;
		}

		public TelbezoOnuPortLabel TargetPort
		{
			get
			{
				return targetPort;
			}

			set
			{
				// A value equal by == returns early without an event. A null value then throws, so
				// the field keeps a non-null label.
				if( value == this.TargetPort)
					return;
				if(value == null)
					throw new ArgumentNullException();

				targetPort = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "TargetPort"));
			}
		}

		public byte MaxGroups
		{
			get
			{
				return maxGroups;
			}

			set
			{
				if( value == this.MaxGroups)
					return;

				maxGroups = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "MaxGroups"));
			}
		}

		#region IEquatable<GetTelbezoOnuPortMulticastGroupsMaxResponse> Members

		public bool Equals( GetTelbezoOnuPortMulticastGroupsMaxResponseBase other)
		{
			if( other == null)
				return false;
			// Two instances are equal only when both the label and the byte count match.
			return( this.TargetPort.Equals( other.TargetPort)						&&
						this.MaxGroups.Equals( other.MaxGroups)			);
		}

		#endregion

		#region PackableNotifyBase Members
		public override void Pack( BinaryWriter writer)
		{
			this.TargetPort.Pack( writer);
			// Writes exactly one byte, matching the byteLength++ in GetByteLength.
			writer.Write( this.MaxGroups);

		}

		public override void Unpack( BinaryReader reader)
		{
			try
			{
				// The label unpacks into the existing instance. Its MessageUnpackException is
				// rethrown tagged with "TargetPort" and the inner failure path.
				this.TargetPort.Unpack( reader);
			}
			catch ( MessageUnpackException ex)
			{
				throw new MessageUnpackException( "TargetPort", ex.FailurePath);
			}

			try
			{
				// ReadByte fails at the end of the stream, and any exception here becomes a
				// MessageUnpackException naming MaxGroups.
				this.MaxGroups = reader.ReadByte();
			}
			catch ( Exception)
			{
				throw new MessageUnpackException( "MaxGroups");
			}

		}
		

		#endregion
		
		#region IHasByteLength Members
		public virtual int GetByteLength()
		{
			int byteLength = 0;
			// Example: 8 for the port label plus 1 for MaxGroups gives 9.
			byteLength += 8;
			byteLength++;
			return byteLength;
		}

		#endregion



	}
}
