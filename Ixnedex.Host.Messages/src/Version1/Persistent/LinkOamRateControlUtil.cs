using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Manages the OAM rate limits for a link.
	/// </summary>
	public class LinkOamRateControlUtil : PackableNotifyBase, ICloneable, IEquatable<LinkOamRateControlUtil>
	{
		private OltCommunication olt;

		#region Constructors

		/// <summary>
		/// Initializes an instance of <see cref="LinkOamRateControlUtil"/>.
		/// </summary>
		public LinkOamRateControlUtil(OltCommunication olt)
			: base()
		{
			// The OLT connection may be null here; it is used only when Get or Set sends.
			ReInitializeOltConnection(olt);
			// Link starts as a fresh object, never null, because Clone, Equals and Pack use it
			// without checks; both rates start at 0.
			link = new LogLink();
			maxRate = 0;
			minRate = 0;
		}
		/// <summary>
		/// Initializes an instance of <see cref="LinkOamRateControlUtil"/>.
		/// </summary>
		public LinkOamRateControlUtil()
			: this(null)
		{
		}

		#endregion

		#region Link

		private LogLink link;

		/// <summary>
		/// Get or sets the value of the Link field.
		/// </summary>
		[Category("ID")]
		[DisplayName("Link")]
		[Description("Link to Get/Set OAM rate On")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public LogLink Link
		{
			get { return link; }
			set
			{
				// The reference check runs before the null check, so an equal reference raises no
				// event and setting null onto a null field never throws.
				if (value == this.Link)
					return;
					
				if (value == null)
					throw new ArgumentNullException();
				
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

		#endregion
		#region Max Rate

		private byte maxRate;

		/// <summary>
		/// Get or sets the value of the Max Rate field.
		/// </summary>
		[Category("Response")]
		[DisplayName("Max Rate")]
		[Description("Maximum number of OAM frames in units of PDUs/100ms")]
		public byte MaxRate
		{
			get { return maxRate; }
			set
			{
				// Byte values compare by value, so setting the same rate raises no change event.
				if (value == this.MaxRate)
					return;
					
				maxRate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
			}
		}

		#endregion
		#region Min Rate

		private byte minRate;

		/// <summary>
		/// Get or sets the value of the Min Rate field.
		/// </summary>
		[Category("Response")]
		[DisplayName("Min Rate")]
		[Description("Number of 100ms periods between heartbeats")]
		public byte MinRate
		{
			get { return minRate; }
			set
			{
				if (value == this.MinRate)
					return;
					
				minRate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MinRate"));
			}
		}

		#endregion

		/// <summary>
		/// Re-initializes the underlying connection to the OLT.
		/// </summary>
		/// <param name="olt">Connection to the OLT.</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Sends a 'Get' message to the OLT, throwing an exception in the event of failure.
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}
		/// <summary>
		/// Sends a 'Get' message to the OLT. 
		/// </summary>
		/// <returns>The result of the transaction.</returns>
		public GetLinkOamRateControlRequest.SendResult TryGet()
		{
			GetLinkOamRateControlRequest request = new GetLinkOamRateControlRequest();

			request.Link = Link;

			GetLinkOamRateControlRequest.SendResult result = request.TrySend(olt);

			// Fields are overwritten only on success, so a failed exchange leaves the last known
			// values in place.
			if (result.IsSuccess)
			{
				Link = result.Response.Link;
				MaxRate = result.Response.MaxRate;
				MinRate = result.Response.MinRate;
			}

			return result;
		}

		/// <summary>
		/// Sends a 'Set' message to the OLT, throwing an exception in the event of failure.
		/// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		/// <summary>
		/// Sends a 'Set' message to the OLT.
		/// </summary>
		/// <returns>The result of the transaction.</returns>
		public SetLinkOamRateControlRequest.SendResult TrySet()
		{
			SetLinkOamRateControlRequest request = new SetLinkOamRateControlRequest();

			request.Link = Link;
			request.MaxRate = MaxRate;
			request.MinRate = MinRate;

			SetLinkOamRateControlRequest.SendResult result = request.TrySend(olt);

			// Only Link is read back from the set reply; the rates keep the values that were sent.
			if (result.IsSuccess)
			{
				Link = result.Response.Link;
			}

			return result;
		}

		#region Clonable

		/// <summary>
		/// Creates a deep copy of the object.
		/// </summary>
		/// <returns>See above.</returns>
		public LinkOamRateControlUtil Clone()
		{
			// The clone shares the same OLT connection but gets its own copies of the fields.
			LinkOamRateControlUtil clone = new LinkOamRateControlUtil(this.olt);
			
			clone.Link = this.Link.Clone();
			clone.MaxRate = this.MaxRate;
			clone.MinRate = this.MinRate;

			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region IEquatable
		
		/// <summary>
		/// Gets if this is equal to another instance.
		/// </summary>
		/// <param name="other">Instance to compare to.</param>
		/// <returns>True iff equal.</returns>
		public bool Equals(LinkOamRateControlUtil other)
		{
			if (other == null)
				return false;

			// The connection takes no part in equality; only the message fields are compared.
			return	this.Link.Equals(other.Link) &&
					this.MaxRate.Equals(other.MaxRate) &&
					this.MinRate.Equals(other.MinRate);
		}
		
		#endregion

		#region Packable

		/// <summary>
		/// Packs this instance to a BinaryWriter. Does not transfer the transaction ID.
		/// </summary>
		/// <param name="writer">Target to write to.</param>
		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)Link).Pack(writer);
			// Each rate is one byte on the wire, after Link; Unpack must read them in the same
			// order.
			writer.Write(MaxRate);
			writer.Write(MinRate);
		}

		/// <summary>
		/// Unpacks this instance from a BinaryReader. Does not handle the transaction ID.
		/// </summary>
		/// <param name="reader">Source to read from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				((PackableBase)Link).Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Link", e.FailurePath);
			}
			
			// ReadByte throws at end of stream; the failure is reported under this field's name.
			try
			{
				MaxRate = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxRate");
			}
			
			try
			{
				MinRate = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MinRate");
			}
		}
		
		#endregion
	}
}
