using System;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using System.IO;

//This file contains a "Persistent" object to help you interact with KeyExchangeTimer

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Local copy of one link's key exchange timer that reads from and writes to the OLT through
	/// the stored connection, raising change notifications on each property.
	/// </summary>
	public class KeyExchangeTimerUtil : PackableNotifyBase, ICloneable, IEquatable<KeyExchangeTimerUtil>
	{
		public KeyExchangeTimerUtil(OltCommunicationLib.OltCommunication olt)
			: this()
		{
			ReInitializeOltConnection(olt);
		}

		public KeyExchangeTimerUtil()
		{
			// Starts with an empty link and a frequency of 0, so an unconnected instance packs and
			// compares without null checks.
			link = new LogLink();
			exchangeFrequency = 0;
		}

		#region Persistent Members
		OltCommunicationLib.OltCommunication olt;

		LogLink link;

		UInt16 exchangeFrequency;
		#endregion

		#region Public Members

		public LogLink Link
		{
			get
			{
				return link;
			}
			set
			{
				// Assigning the current reference is a no-op, so no change notification fires; the
				// null check comes after, so null is rejected only when the link is not already
				// null.
				if (value == this.Link)
					return;
				if (value == null) throw new ArgumentNullException();

				this.link = value;
				OnPropertyChanged("Link");

			}
		}

		/// <summary>
		/// In seconds. Set to 0 to disable
		/// </summary>
		public UInt16 ExchangeFrequency
		{
			get
			{
				return exchangeFrequency;
			}
			set
			{
				if (value == this.ExchangeFrequency)
					return;

				this.exchangeFrequency = value;
				OnPropertyChanged("ExchangeFrequency");

			}
		}

		/// <summary>
		/// Replaces the connection used by later Get and Set calls; null is stored as given, and
		/// the failure shows up only when a send is attempted.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}
		#endregion

		#region Get
		/// <summary>
		/// Sends GetKeyExchangeTimerRequest to the olt and updates this object. Throws exception on error.
		/// </summary>
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends GetKeyExchangeTimerRequest to the olt and updates this object.
		/// </summary>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public GetKeyExchangeTimerRequest.SendResult TryGet()
		{
			var request = new GetKeyExchangeTimerRequest();
			request.Link = Link;

			// On failure nothing is copied back, so the local values stay as they were before the
			// call.
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// The link is copied from the response as well, so afterwards this object holds
				// the OLT's reply, not the value that was sent.
				this.Link = result.Response.Link;
				this.ExchangeFrequency = result.Response.ExchangeFrequency;
			}
			return result;
		}
		#endregion

		#region Set
		/// <summary>
		/// Sends SetKeyExchangeTimerRequest to the olt and updates this object. Throws exception on error.
		/// </summary>
		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends SetKeyExchangeTimerRequest to the olt and updates this object.
		/// </summary>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SetKeyExchangeTimerRequest.SendResult TrySet()
		{
			var request = new SetKeyExchangeTimerRequest();
			request.Link = Link;
			request.ExchangeFrequency = ExchangeFrequency;

			var result = request.TrySend(olt);
			// Only the link is copied back; ExchangeFrequency keeps the value that was sent.
			if (result.IsSuccess)
			{
				this.Link = result.Response.Link;
			}
			return result;
		}
		#endregion

		#region ICloneable Members
		/// <summary>
		/// returns new class instance with properties copied from this instance
		/// </summary>
		/// <returns>new instance of KeyExchangeTimerUtil</returns>
		public KeyExchangeTimerUtil Clone()
		{
			// The clone shares the same OLT connection but gets its own copy of the link, so
			// changing one does not affect the other.
			var clone = new KeyExchangeTimerUtil(olt);
			clone.Link = Link.Clone();
			clone.ExchangeFrequency = ExchangeFrequency;
			return clone;
		}
		/// <summary>
		/// see Clone()
		/// </summary>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region IEquatable<KeyExchangeTimerUtil> Members
		/// <summary>
		/// returns true if this instance and other instance are equal
		/// </summary>
		/// <param name="other">other instance</param>
		/// <returns>true if equal</returns>
		public bool Equals(KeyExchangeTimerUtil other)
		{
			// Equality covers the link and the frequency only; the OLT connection is ignored.
			if ((Object)other == null)
				return false;
			else if (Link.Equals(other.Link))

				return ExchangeFrequency.Equals(other.ExchangeFrequency);
			return false;
		}
		#endregion

		#region IBytePackable Overrides
		/// <summary>
		/// Packs this instance.
		/// </summary>
		/// <param name="writer">packed data stream</param>
		public override void Pack(BinaryWriter writer)
		{
				// Wire order is link then a 2-byte frequency, and Unpack must read in the same
				// order.
				Link.Pack(writer);
				writer.Write(ExchangeFrequency);
		}

		/// <summary>
		/// Unpacks and reinitializes a KeyExchangeTimerUtil from the supplied stream.
		/// </summary>
		/// <param name="reader">packed data stream</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Link.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// The unpack failure is wrapped with the field name so the failure path points at
				// Link.
				throw new MessageUnpackException("Link", ex.FailurePath);
			}

			try
			{
				ExchangeFrequency = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ExchangeFrequency");
			}
		}
		#endregion
	}
}
