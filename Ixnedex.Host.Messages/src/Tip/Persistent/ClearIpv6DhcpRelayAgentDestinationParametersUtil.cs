using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Utility Class corresponding to ClearIpv6DhcpRelayAgentDestinationParameters.
	/// </summary>
	public class ClearIpv6DhcpRelayAgentDestinationParametersUtil : PackableNotifyBase, ICloneable, IEquatable<ClearIpv6DhcpRelayAgentDestinationParametersUtil>
	{
		/// <summary>
		/// Creates a new ClearIpv6DhcpRelayAgentDestinationParametersUtil instance.
		/// </summary>
		public ClearIpv6DhcpRelayAgentDestinationParametersUtil(OltCommunication olt)
		{
			// The connection may be null here; TrySend passes it straight to the request, so a
			// connection must be set before sending.
			ReInitializeOltConnection(olt);
			destID = 0;
		}

		/// <summary>
		/// Creates a new ClearIpv6DhcpRelayAgentDestinationParametersUtil instance.
		/// </summary>
		public ClearIpv6DhcpRelayAgentDestinationParametersUtil()
			: this(null)
		{
		}

		private OltCommunication olt;

		private ushort destID;

		/// <summary>
		/// Accesses the DestID Field.
		/// </summary>
		[Description("Target destination ID")]
		public ushort DestID
		{
			get { return destID; }
			set
			{
				if (value == DestID) return;
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		
		/// <summary>
		/// Update the internal Olt reference.
		/// </summary>
		/// <param name="olt">OltCommunication object.</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <exception cref="ResponseException">Thrown if the OLT returns a response message with a 
		/// non - zero StatusCode, indicating that the request failed.</exception>
		/// <exception cref="MessageUnpackException">If the response message cannot be unpacked.
		/// This indicates a communication problem, or more likely a problem with the library.</exception>
		/// <exception cref="FailedReceiveException">If the Olt communication listener cannot complete.  
		/// Typically indicates a communication problem or the OLT's failure to respond.</exception>
		/// <exception cref="ArgumentNullException">If the Olt communication listener has not 
		/// been set.  Indicates a bug in the library.</exception>
		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}
		
		/// <summary>
		/// Builds a fresh request from DestID, sends it, and on success copies the echoed DestID
		/// back. The request's SendResult has already checked that the IDs match, so this copy
		/// never changes the value.
		/// </summary>
		public ClearIpv6DhcpRelayAgentDestinationParametersRequest.SendResult TrySend()
		{
			ClearIpv6DhcpRelayAgentDestinationParametersRequest request = new ClearIpv6DhcpRelayAgentDestinationParametersRequest();
			request.DestID = DestID;
			
			ClearIpv6DhcpRelayAgentDestinationParametersRequest.SendResult result = request.TrySend(olt);
			
			if (result.IsSuccess)
			{
				// Assigning the same value raises no PropertyChanged event, because the setter
				// returns early on equal values.
				DestID = result.Response.DestID;
			}

			return result;
		}


		public ClearIpv6DhcpRelayAgentDestinationParametersUtil Clone()
		{
			ClearIpv6DhcpRelayAgentDestinationParametersUtil result = new ClearIpv6DhcpRelayAgentDestinationParametersUtil(olt);
			result.DestID = DestID;
			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Equality ignores the OLT connection, so two utils bound to different connections still
		/// compare equal when their DestID values match.
		/// </summary>
		public bool Equals(ClearIpv6DhcpRelayAgentDestinationParametersUtil other)
		{
			if (other == null) return false;
			if (!DestID.Equals(other.DestID)) return false;
			return true;
		}
		
		/// <summary>
		/// The utility packs exactly as the request does: a single ushort, two bytes, in
		/// BinaryWriter's little-endian order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);

		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Any read failure, including a short stream, is turned into
				// MessageUnpackException so the caller sees which field failed.
				DestID = reader.ReadUInt16();
			}
			catch (Exception) { throw new MessageUnpackException("DestID"); }

		}
	}
}
