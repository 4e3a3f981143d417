/*
 * Builds the request that asks the OLT for traffic statistics on one port in one direction. It
 * serializes as the port label followed by a direction byte, and it is sent through an
 * OltCommunication paired with a new GetPortStatisticsResponse. Each Send overload calls its
 * TrySend twin and then throws any error the result carries, while TrySend returns the result for
 * the caller to inspect. The nested SendResult checks that a successful reply names the same port
 * and direction, so a mismatch raises an exception even from TrySend.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

#region MessageRelated
namespace Ixnedex.Host.Messages.Version1
{
	#region Request
	
	/// <summary>
	/// Retrieves traffic statistics at the MAC and EQOS levels
	/// </summary>
	public class GetPortStatisticsRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetPortStatisticsRequest>
	{
		/// <summary>
		/// The default constructor sets this to a new PortLabel, so Pack, Equals and Clone have an
		/// object to use.
		/// </summary>
		private PortLabel oltPort;

		private Direction dir;

		public GetPortStatisticsRequest()
			:base()
		{
			oltPort = new PortLabel();
			dir = Direction.Upstream;
		}

		/// <param name="oltPort">The OLT port to monitor</param>
		/// <param name="dir">The transmission direction to monitor</param>
		public GetPortStatisticsRequest(PortLabel oltPort, Direction dir)
			:this()
		{
			// Goes through the setters, so their null check and change notification apply to
			// constructor arguments too.
			OltPort = oltPort;
			Dir = dir;
		}

		#region Accessors

		/// <summary>
		/// The OLT port to monitor
		/// </summary>
		public PortLabel OltPort
		{
			get { return oltPort; }
			set
			{
				if (value == OltPort) return;

				if (value == null) throw new ArgumentNullException();

				oltPort = value;

				OnPropertyChanged(new PropertyChangedEventArgs("OltPort"));
			}
		}

		/// <summary>
		/// The transmission direction to monitor
		/// </summary>
		public Direction Dir
		{
			get { return dir; }
			set
			{
				// Unpack assigns through this setter, so reading a message raises PropertyChanged
				// only when the direction differs.
				if (value == Dir) return;

				dir = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}

		#endregion

		#region IMessageRequest

		/// <summary>
		/// Implemented explicitly, so this fixed ID is reachable only through the IMessagePart
		/// interface.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 58; }
		}

		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetPortStatisticsResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			// Wraps TrySend for callers who want exceptions; on success the same SendResult is
			// still returned.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetPortStatisticsResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetPortStatisticsResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion

		#region IEquatable<>

		public bool Equals(GetPortStatisticsRequest other)
		{
			if (other == null) return false;

			if (!OltPort.Equals(other.OltPort)) return false;
			if (!Dir.Equals(other.Dir)) return false;

			return true;
		}

		#endregion

		#region IBytePackable

		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)OltPort).Pack(writer);

			// Direction is written as a single byte, and Unpack reads it back after the port, so
			// the two methods must keep this order.
			writer.Write((byte)Dir);
		}

		public override void Unpack(BinaryReader reader)
		{
			// A nested failure is rethrown with OltPort prefixed to its path, so the caller sees
			// which field of the whole message failed to unpack.
			try { ((PackableBase)OltPort).Unpack(reader); }
			catch (MessageUnpackException mue) { throw new MessageUnpackException("OltPort", mue.FailurePath); }

			try { Dir = (Direction)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Dir"); }
		}

		public virtual int GetByteLength()
		{
			int length = 0;

			// Fixed sizes: 8 bytes for the port label plus 1 for the direction give 9, which must
			// change if Pack writes more.
			length += 8; // OltPort : PortLabel
			length += 1; // Dir : Direction

			return length;
		}

		#endregion

		#region Misc

		public GetPortStatisticsRequest Clone()
		{
			GetPortStatisticsRequest clone = new GetPortStatisticsRequest();
			// The port is cloned so the copy does not share a mutable PortLabel with this request.
			clone.OltPort = OltPort.Clone();
			clone.Dir = Dir;
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region SendResult

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only successful exchanges are compared; a failed result is returned as is.
				if (IsSuccess)
				{
					if (!Request.OltPort.Equals(Response.OltPort))
					{
						throw new IDFieldMismatchException(
							string.Format("ID field mismatch! OltPort value was {0}, is now {1}"
							, Request.OltPort
							, Response.OltPort));
					}

					if (!Request.Dir.Equals(Response.Dir))
					{
						throw new IDFieldMismatchException(
							string.Format("ID field mismatch! Dir value was {0}, is now {1}"
							, Request.Dir
							, Response.Dir));
					}
				}
			}

			new public GetPortStatisticsRequest Request
			{
				get { return (GetPortStatisticsRequest)base.Request; }
			}

			new public GetPortStatisticsResponse Response
			{
				get { return (GetPortStatisticsResponse)base.Response; }
			}
		}

		#endregion
	}

	#endregion
}
#endregion
