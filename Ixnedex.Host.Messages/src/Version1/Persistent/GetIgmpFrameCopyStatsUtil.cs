namespace Ixnedex.Host.Messages.Version1.Persistent
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Ixnedex.WebRipper;
	using OltCommunicationLib;
	using Ixnedex.Host.Messages.Version1.Structures;

	using Ixnedex.Host.MessageFramework;
	using Utilities;
 

	/// <summary>
	/// Utility object for Get IGMP Frame Copy Stats
	/// </summary>
	public class GetIgmpFrameCopyStatsUtil : PackableNotifyBase, ICloneable, IEquatable<GetIgmpFrameCopyStatsUtil>
	{
		/// <summary>
		/// Our connection to the OLT.
		/// </summary>
		OltCommunication olt;

		/// <summary>
		/// Backing store for Stats Property
		/// </summary>
		IgmpForwardingStats stats;
		
		/// <summary>
		/// Public constructor for GetIgmpFrameCopyStats.
		/// Initializes members to the default values.
		/// </summary>
		/// <param name="olt">
		/// OltCommunication object to manage connection to OLT host agent.
		/// </param>
		public GetIgmpFrameCopyStatsUtil(OltCommunication olt)
		{
			// A null connection is accepted; it only fails when TryGet sends.
			ReInitializeOltConnection(olt);
			// Stats starts as an empty instance so Pack, Equals and Clone never see null.
			stats = new IgmpForwardingStats();
		}
		
		/// <summary>
		/// Public constructor for GetIgmpFrameCopyStats that uses OltCommunication defaults 
		/// </summary>
		public GetIgmpFrameCopyStatsUtil()
			: this(null)
		{
			// NO OP
		}

		/// <summary>
		/// Gets or sets the Stats value.
		/// </summary>
		public IgmpForwardingStats Stats
		{
			get
			{
				return this.stats;
			}
			set
			{
				// Reference comparison: assigning the same instance raises no PropertyChanged
				// event.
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
		
		/// <summary>
		/// Set the utility object to use the new OltCommunication object.
		/// </summary>
		/// <param name="olt">
		/// OltCommunication object to manage connection to OLT host agent.
		/// </param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Send the message GetIgmpFrameCopyStats and assign the returned values to this object.
		/// </summary>
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Send the message GetIgmpFrameCopyStats and assign the returned values to this object.
		/// Return a SendResult object that includes the Request and Response message.
		/// No exception is thrown on TimeoutError or other Error.
		/// </summary>
		public GetIgmpFrameCopyStatsRequest.SendResult TryGet()
		{
			// The request carries no parameters, so nothing from this object goes into it.
			GetIgmpFrameCopyStatsRequest request = new GetIgmpFrameCopyStatsRequest();

			GetIgmpFrameCopyStatsRequest.SendResult result = request.TrySend(olt);
			// On failure the previous Stats are kept.
			if (result.IsSuccess)
			{
				// The response's Stats instance is adopted, not copied.
				this.Stats = result.Response.Stats;
			}

			return result;
		}

		/// <summary>
		/// Clone: Create a deep copy.
		/// </summary>
		public GetIgmpFrameCopyStatsUtil Clone()
		{
			// The clone shares the connection but has its own copy of Stats.
			GetIgmpFrameCopyStatsUtil clone = new GetIgmpFrameCopyStatsUtil(this.olt);
			clone.Stats = this.Stats.Clone();
			
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Tests for equality with another object.
		/// </summary>
		/// <param name="other">The other GetIgmpFrameCopyStats to test.</param>
		/// <returns>True if equal, false if not equal.</returns>
		public bool Equals(GetIgmpFrameCopyStatsUtil other)
		{
			if (other == null)
			{
				return false;
			}
			
			// The connection is not part of equality.
			return (this.Stats.Equals(other.Stats));
		}

		/// <summary>
		/// Pack utility object into binary data.
		/// </summary>
		/// <param name="writer">BinaryWriter to write data into.</param>
		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)this.Stats).Pack(writer);
		}

		/// <summary>
		/// Unpack message utility object from binary data.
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
				throw new MessageUnpackException("Stats", e.FailurePath);
			}
		}
	}
}
