using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Discovery Parameters utility channel.
	/// </summary>
	/// <remarks>
	/// Utility class for populating and updating discovery parameters on
	/// the TK3723.
	/// </remarks>
	public class DiscoveryParametersUtil : PackableNotifyBase, ICloneable, IEquatable<DiscoveryParametersUtil>
	{
		#region Member fields

		/// <summary>
		/// Null is allowed when the parameterless constructor is used; a send made before
		/// ReInitializeOltConnection passes null to TrySend.
		/// </summary>
		private OltCommunication olt;

		private PortLabel port;
		private ushort period;
		private uint grantLength;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new DiscoveryParametersUtil instance.
		/// </summary>
		/// <remarks>
		/// Sets all values to defaults.
		/// </remarks>
		public DiscoveryParametersUtil(OltCommunication olt)
		{
			// Only the connection is stored here; nothing is sent until Get or Set is called.
			ReInitializeOltConnection(olt);

			port = new PortLabel();
			// These defaults must stay equal to the descriptor defaults (1000 and 16319).
			period = (ushort)1000;
			grantLength = (uint)16319;
		}
		/// <summary>
		/// Initializes a new DiscoveryParametersUtil instance.
		/// </summary>
		/// <remarks>
		/// Sets all values to defaults.
		/// </remarks>
		public DiscoveryParametersUtil()
			: this(null)
		{ }

		#endregion
		#region Message Fields

		/// <summary>
		/// EPON port to control
		/// </summary>
		public PortLabel Port
		{
			get
			{
				return port;
			}
			set
			{
				// Returning on an unchanged value avoids raising PropertyChanged with no actual
				// change.
				if (value == Port)
				{
					return;
				}
				// A null port would make Pack, Clone and Equals throw, so it is refused here.
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		/// <summary>
		/// Discovery period in ms
		/// </summary>
		public ushort Period
		{
			get
			{
				return period;
			}
			set
			{
				if (value == Period)
				{
					return;
				}

				// The range check runs after the equality check, so assigning the current value
				// never throws.
				if (value < 10)
					throw new ArgumentOutOfRangeException("Period cannot be less than 10");
				if (value > 65530)
					throw new ArgumentOutOfRangeException("Period cannot be greater than 65530");

				period = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Period"));
			}
		}

		/// <summary>
		/// Discovery grant length in bytes
		/// </summary>
		public uint GrantLength
		{
			get
			{
				return grantLength;
			}
			set
			{
				if (value == GrantLength)
				{
					return;
				}

				// For example, 83 throws, while 84 and 131070 are accepted.
				if (value < 84)
					throw new ArgumentOutOfRangeException("GrantLength cannot be less than 84");
				if (value > 131070)
					throw new ArgumentOutOfRangeException("GrantLength cannot be greater than 131070");

				grantLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("GrantLength"));
			}
		}

		#endregion

		#region Communication

		/// <summary>
		/// Changes the OltCommunication instance being used to communicate with the OLT.
		/// </summary>
		/// <param name="olt"></param>
		/// <remarks>This allows a single util to communicate with multiple OLTs.</remarks>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Retrieves the current value of the parameter from the OLT.
		/// </summary>
		/// <exception cref="OltCommunicationLib.ResponseTimeoutException">
		/// A response to the request was not received in the timeout period.
		/// </exception>
		/// <exception cref="Ixnedex.Host.MessageFramework.ResponseFormatException">
		/// A response was received in the correct format for the request type, but the
		/// response is not a correct response to the request.
		/// </exception>
		/// <exception cref="OltCommunicationLib.CommunicationException">
		/// The request could not be sent, or the response could not be received, for
		/// reasons due to the communication channel rather than the contents of the message.
		/// </exception>
		/// <exception cref="OltCommunicationLib.NoCommunicationException">
		/// The host software is currently communicating with the OLT through a non-Ethernet
		/// channel, and the request must be sent via Ethernet.
		/// </exception>
		/// <exception cref="OltSendErrorException">
		/// A response was received, but the request was not successful.
		/// </exception>
		public void Get()
		{
			GetDiscoveryParametersRequest.SendResult result = TryGet();
			result.ThrowErrorExceptions();
		}

		/// <summary>
		/// Retrieves the current value of the parameter from the OLT.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Does not throw exceptions for errors reported in return values. 
		/// </remarks>
		public GetDiscoveryParametersRequest.SendResult TryGet()
		{
			GetDiscoveryParametersRequest request = new GetDiscoveryParametersRequest();
			request.Port = this.Port;
			// TrySend reports a failure through the result rather than throwing, and the fields
			// are left untouched on failure.
			GetDiscoveryParametersRequest.SendResult result = request.TrySend(olt);

			if (result.IsSuccess)
			{
				// The port is copied before Period and GrantLength. A range error on either of
				// those leaves the earlier fields already updated.
				this.Port = result.Response.Port;
				this.Period = result.Response.Period;
				this.GrantLength = result.Response.GrantLength;
			}

			return result;
		}

		/// <summary>
		/// Sets the current value of the parameter at the OLT.
		/// </summary>
		/// <exception cref="OltCommunicationLib.ResponseTimeoutException">
		/// A response to the request was not received in the timeout period.
		/// </exception>
		/// <exception cref="Ixnedex.Host.MessageFramework.ResponseFormatException">
		/// A response was received in the correct format for the request type, but the
		/// response is not a correct response to the request.
		/// </exception>
		/// <exception cref="OltCommunicationLib.CommunicationException">
		/// The request could not be sent, or the response could not be received, for
		/// reasons due to the communication channel rather than the contents of the message.
		/// </exception>
		/// <exception cref="OltCommunicationLib.NoCommunicationException">
		/// The host software is currently communicating with the OLT through a non-Ethernet
		/// channel, and the request must be sent via Ethernet.
		/// </exception>
		/// <exception cref="OltSendErrorException">
		/// A response was received, but the request was not successful.
		/// </exception>
		public void Set()
		{
			SetDiscoveryParametersRequest.SendResult result = TrySet();
			result.ThrowErrorExceptions();
		}

		/// <summary>
		/// Sets the current value of the parameter at the OLT.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Does not throw exceptions for errors reported in return values. 
		/// </remarks>
		public SetDiscoveryParametersRequest.SendResult TrySet()
		{
			SetDiscoveryParametersRequest request = new SetDiscoveryParametersRequest();
			request.Port = this.Port;
			request.Period = this.Period;
			request.GrantLength = this.GrantLength;
			SetDiscoveryParametersRequest.SendResult result = request.TrySend(olt);

			if (result.IsSuccess)
			{
				// Only the port is echoed back; Period and GrantLength keep the values that were
				// sent.
				this.Port = result.Response.Port;
			}

			return result;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns a deep copy of the DiscoveryParametersUtil instance.
		/// </summary>
		/// <returns></returns>
		public DiscoveryParametersUtil Clone()
		{
			// The copy shares the same connection object; only the port label is cloned.
			DiscoveryParametersUtil copy = new DiscoveryParametersUtil(this.olt);

			// The port is cloned so changes to the copy's port do not affect this instance.
			copy.Port = this.Port.Clone();
			copy.Period = this.Period;
			copy.GrantLength = this.GrantLength;

			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region IEquatable<DiscoveryParametersUtil> Members

		/// <summary>
		/// Returns whether this instance is equal to another.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(DiscoveryParametersUtil other)
		{
			if (other == null)
			{
				return false;
			}
			// All three fields must match. The connection is not part of equality.
			if (this.Port.Equals(other.Port))
				if (this.Period.Equals(other.Period))
					if (this.GrantLength.Equals(other.GrantLength))
						return true;

			return false;
		}
		#endregion

		#region PackableNotifyBase Members

		/// <summary>
		/// Serializes to the given writer.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is port, then a 2-byte period, then a 4-byte grant length. Unpack must
			// read in the same order.
			Port.Pack(writer);
			writer.Write(Period);
			writer.Write(GrantLength);
		}

		/// <summary>
		/// Deserializes from the given reader.
		/// </summary>
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			// Each field is wrapped separately so the exception names the field that failed.
			try { Port.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Port"); }

			// Values go through the property setters, so an out-of-range value from the stream
			// also fails as a field error.
			try { Period = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("Period"); }

			try { GrantLength = reader.ReadUInt32(); }
			catch (Exception) { throw new MessageUnpackException("GrantLength"); }
		}
		#endregion
	}
}
