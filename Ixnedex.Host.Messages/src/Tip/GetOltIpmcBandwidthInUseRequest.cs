/*
 * Builds, serialises and sends the request for message 347, which carries only a 16-bit path
 * endpoint ID. Each TrySend overload pairs the request with a fresh response object and hands both
 * to the connection's Send. It wraps the outcome in SendResult, whose constructor checks that the
 * response echoes the same path endpoint ID. Each Send overload calls the matching TrySend and
 * then raises any error the result carries.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get IPMC bandwidth in use on a path endpoint
	/// </summary>
	public class GetOltIpmcBandwidthInUseRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOltIpmcBandwidthInUseRequest>
	{
		public GetOltIpmcBandwidthInUseRequest()
		{
			pathEndpointID = default(UInt16);
		}

		public GetOltIpmcBandwidthInUseRequest(UInt16 pathEndpointID) : this()
		{
			this.PathEndpointID = pathEndpointID;
		}


		#region Public Properties
		private UInt16 pathEndpointID;
		/// <summary>
		/// IPMC path endpoint ID
		/// </summary>
		public UInt16 PathEndpointID
		{
			get { return pathEndpointID; }
			set
			{
				// Returning early on an equal value means PropertyChanged fires only for a real
				// change.
				if (value == PathEndpointID) { return; }
				
				pathEndpointID = value;

				OnPropertyChanged(new PropertyChangedEventArgs("PathEndpointID"));
			}
		}
		#endregion Public Properties
		#region IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			get { return 347; }
		}

		#endregion IMessagePart Implementation


		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOltIpmcBandwidthInUseResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);

			// Raising the result's errors here is the only step that separates Send from TrySend.
			result.ThrowErrorExceptions();

			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltIpmcBandwidthInUseResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);

			result.ThrowErrorExceptions();

			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltIpmcBandwidthInUseResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);

			result.ThrowErrorExceptions();

			return result;
		}

		public bool Equals(GetOltIpmcBandwidthInUseRequest other)
		{
			if (ReferenceEquals(null, other)) { return false; }

			return
				PathEndpointID.Equals(other.PathEndpointID);
		}

		#region IMessagePart Implementation

		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes the UInt16 as two little-endian bytes, which matches the 2
			// counted in GetByteLength.
			writer.Write(PathEndpointID);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Any read failure, such as fewer than two bytes left in the stream, is reported
				// as a MessageUnpackException naming this field.
				PathEndpointID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PathEndpointID");
			}
		}

		#endregion IMessagePart Implementation

		#region IHasByteLength Members

		public virtual int GetByteLength()
		{
			int length = 0;

			length += 2; // PathEndpointID

			return length;
		}

		#endregion IHasByteLength Members

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Only a successful exchange is checked, and on a mismatch the constructor throws,
				// so even TrySend raises IDFieldMismatchException instead of returning a result.
				// For example, request ID 5 and response ID 6 give "value was 5, is now 6".
				if (IsSuccess)
				{
				if (!Request.PathEndpointID.Equals(Response.PathEndpointID))
				{
					throw new IDFieldMismatchException(String.Format(CultureInfo.CurrentCulture, "ID field mismatch! PathEndpointID value was {0}, is now {1}", Request.PathEndpointID, Response.PathEndpointID));
				}
				}
			}

			public new GetOltIpmcBandwidthInUseRequest Request
			{
				get { return (GetOltIpmcBandwidthInUseRequest)base.Request; }
			}

			public new GetOltIpmcBandwidthInUseResponse Response
			{
				get { return (GetOltIpmcBandwidthInUseResponse)base.Response; }
			}
		}

		public GetOltIpmcBandwidthInUseRequest Clone()
		{
			// Copying through the property of a new object gives a separate request with the same
			// ID.
			GetOltIpmcBandwidthInUseRequest result = new GetOltIpmcBandwidthInUseRequest();
			result.PathEndpointID = this.PathEndpointID;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
