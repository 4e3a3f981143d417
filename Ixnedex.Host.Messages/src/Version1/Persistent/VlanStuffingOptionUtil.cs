namespace Ixnedex.Host.Messages.Version1.Persistent
{
	using System;
	using Ixnedex.Host.MessageFramework;
	using Messages = Ixnedex.Host.Messages.Version1;

	/// <summary>
	/// Utility class for message Manage OLT VLAN stuffing.<br/>
	/// Manage OLT VLAN stuffing
	/// </summary>
	/// <remarks>
	/// <see cref="VlanStuffingOptionUtil"/> is a persistent container with
	/// a similar API to <see cref="Ixnedex.Host.Messages.Version1.GetVlanStuffingOptionRequest"/>,
	/// <see cref="Ixnedex.Host.Messages.Version1.GetVlanStuffingOptionResponse"/> and
	/// <see cref="SetVlanStuffingOptionRequest"/>,
	/// <see cref="SetVlanStuffingOptionResponse"/>.
	/// </remarks>
	public class VlanStuffingOptionUtil : PackableNotifyBase, ICloneable, IEquatable<VlanStuffingOptionUtil>
	{
		/// <summary>
		/// Connection used by TryGet and TrySet; it stays null until one is supplied.
		/// </summary>
		private OltCommunicationLib.OltCommunication olt;
		private bool stuffTags;
		private ushort reserved;

		/// <summary>
		/// Instantiates a new instance
		/// </summary>
		public VlanStuffingOptionUtil(OltCommunicationLib.OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			// Defaults match an empty read: stuffing off and reserved 0.
			stuffTags = false;
			reserved = 0;
		}
		/// <summary>
		/// Instantiates a new instance
		/// </summary>
		public VlanStuffingOptionUtil() : this(null)
		{}

		/// <summary>
		/// Stuff tags
		/// </summary>
		public bool StuffTags
		{
			get
			{
				return stuffTags;
			}

			set
			{
				// Setting the current value raises no change notification.
				if(value == StuffTags)
					return;

				stuffTags = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StuffTags"));
			}
		}

		/// <summary>
		/// Set to 0
		/// </summary>
		public ushort Reserved
		{
			get
			{
				return reserved;
			}

			set
			{
				if(value == Reserved)
					return;

				reserved = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
			}
		}


		/// <summary>
		/// Used by a persistent collection of <see cref="VlanStuffingOptionUtil"/>
		/// to initialize connection after deserialization.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Issues a request message and retrieves a response message, updating this
		/// instance and throwing exceptions on failure.
		/// </summary>
		public void Get()
		{
			var result = TryGet();
			result.ThrowErrorExceptions();
		}

		/// <summary>
		/// Issues a request message and retrieves a response message, updating this instance.
		/// </summary>
		public Messages.GetVlanStuffingOptionRequest.SendResult TryGet()
		{
			// The get request carries no data; everything comes from the response.
			var send = new Messages.GetVlanStuffingOptionRequest();
			var results = send.TrySend(olt);
			// On failure the stored values stay unchanged.
			if(results.IsSuccess)
			{
				StuffTags = results.Response.StuffTags;
				Reserved = results.Response.Reserved;
			}
			return results;
		}

		/// <summary>
		/// Issues a request message with the values of this instance and retrieves
		/// a response message, throwing exceptions on failure.
		/// </summary>
		public void Set()
		{
			var result = TrySet();
			result.ThrowErrorExceptions();
		}

		/// <summary>
		/// Issues a request message with the values of this instance and retrieves a response message.
		/// </summary>
		public Messages.SetVlanStuffingOptionRequest.SendResult TrySet()
		{
			// The set request sends the values held here, and the response does not update this
			// instance.
			var send = new Messages.SetVlanStuffingOptionRequest();
			send.StuffTags = StuffTags;
			send.Reserved = Reserved;
			var results = send.TrySend(olt);
			return results;
		}

		#region ICloneable Members

		public VlanStuffingOptionUtil Clone()
		{
			// The clone shares this instance's connection.
			VlanStuffingOptionUtil clone = new VlanStuffingOptionUtil(olt);

			clone.StuffTags = StuffTags;
			clone.Reserved = Reserved;
			return clone;
		}

		object ICloneable.Clone() { return Clone(); }

		#endregion

		#region IEquatable<VlanStuffingOptionUtil> Members

		public bool Equals(VlanStuffingOptionUtil other)
		{
			if(other == null)
				return false;
			return	StuffTags.Equals(other.StuffTags)
					&& Reserved.Equals(other.Reserved);
		}
		#endregion

		#region IBytePackable Members

		/// <summary>
		/// Packs this instance into an array of bytes.
		/// </summary>
		/// <param name="writer">BinaryWriter that array will be written into.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Layout matches the response message: a 1-byte bool then a 16-bit reserved value, 3
			// bytes in all.
			writer.Write(StuffTags);
			writer.Write(Reserved);
		}

		/// <summary>
		/// Unpacks a BinaryReader into this instance.
		/// </summary>
		/// <param name="reader">BinaryReader to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// ReadBoolean treats any nonzero byte as true, so re-packing writes it back as 1.
				StuffTags = reader.ReadBoolean();
			}
			catch(System.Exception)
			{
				// A stream that ends early is reported as a failure on the field being read.
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("StuffTags");
			}
			try
			{
				Reserved = reader.ReadUInt16();
			}
			catch(System.Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Reserved");
			}
		}

		#endregion
	}

} // Ixnedex.Host.Messages.Version1.Persistent
