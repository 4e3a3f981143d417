/*
 * Builds and sends the GetPort request, which carries only a port label. The Send and TrySend
 * overloads pass the request, with a new empty GetPortResponse, to the OLT connection and wrap the
 * outcome in SendResult. SendResult's constructor checks that a successful reply names the same
 * port, and the Send variants then throw any error exceptions the result carries. Pack and Unpack
 * serialize the port alone.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetPortRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetPortRequest>
	{
		#region Constructors

		public GetPortRequest()
		{
			port = new PortLabel();
		}

		/// <summary>
		/// Chains to the parameterless constructor first, then assigns through the setter so that a
		/// null port is rejected.
		/// </summary>
		public GetPortRequest(PortLabel port) : this()
		{
			Port = port;
		}
		#endregion

		#region Fields

		private PortLabel port;

		#endregion
		#region Properties

		public PortLabel Port
		{
			get { return port; }
			set
			{
				// An unchanged value returns early without raising PropertyChanged, and the null
				// check that follows means the field never becomes null after construction.
				if (value == Port)
					return;
				if (value == null) throw new ArgumentNullException();

				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}
		#endregion

		#region Interface Implementations
		#region IMessageRequest

		ushort IMessagePart.MessageID
		{
			get { return (ushort) Codes.GetPort; }
		}

		/// <summary>
		/// Supplies a new response object for the connection to fill; the three overloads differ
		/// only in whether, and in what form, a timeout is passed.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetPortResponse()));
		}

		/// <summary>
		/// Unlike TrySend, turns a failed result into an exception instead of returning it.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetPortResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetPortResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#region Send Result

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Checked only when the exchange succeeded; a reply whose port differs from the
				// requested one throws IDFieldMismatchException from this constructor, so even
				// TrySend throws rather than returning a result.
				if (IsSuccess && !Request.Port.Equals(Response.Port))
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}",
						Request.Port,
						Response.Port));
			}

			public new GetPortRequest Request
			{
				get { return (GetPortRequest) base.Request; }
			}

			public new GetPortResponse Response
			{
				get { return (GetPortResponse) base.Response; }
			}
		}

		#endregion
		#endregion // IMessageRequest

		public bool Equals(GetPortRequest other)
		{
			if (other == null)
				return false;
			return Port.Equals(other.Port);
		}

		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Port.Unpack fills the existing label in place, so no PropertyChanged fires, and any
			// failure is rethrown as MessageUnpackException naming the Port field.
			try
			{
				Port.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Port");
			}
		}

		/// <summary>
		/// Counts the port label as 8 bytes, which is the whole request body.
		/// </summary>
		public virtual int GetByteLength()
		{
			var result = 0;
			result += 8;
			return result;
		}

		/// <summary>
		/// Assigns the result of Port.Clone rather than this request's label reference.
		/// </summary>
		public GetPortRequest Clone()
		{
			var result = new GetPortRequest();
			result.Port = Port.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
	}
}
