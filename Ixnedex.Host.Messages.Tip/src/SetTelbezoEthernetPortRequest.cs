using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	#region SetTelbezoEthernetPortRequest

    /// <summary>
    /// Set ONU TELBEZO ethernet port configuration
	/// </summary>
    public sealed class SetTelbezoEthernetPortRequest :
		PackableBase, IMessageRequest, IEquatable<SetTelbezoEthernetPortRequest>
    {
		#region Fields

		private TelbezoOnuPortLabel targetPort;

		private bool flowControlEnable;

		private bool autoNegoEnable;

		private bool restartAutoNego;

		private bool phyEnable;

		#endregion

		#region Construction

		/// <summary>
		/// Default constructor.
		/// </summary>
		public SetTelbezoEthernetPortRequest()
		{
			// The port starts non-null so Pack, Clone and Equals can use it directly.
			targetPort = new TelbezoOnuPortLabel();

			// All four flags default to false until they are set.
			flowControlEnable = false;

			autoNegoEnable = false;

			restartAutoNego = false;

			phyEnable = false;
		}

		#endregion

		#region Properties


		/// <summary>
		/// ONU Ethernet TELBEZO port
		/// </summary>
		public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				targetPort = value;
			}
		}


		/// <summary>
		/// Flow control enable
		/// </summary>
		public bool FlowControlEnable
		{
			get { return flowControlEnable; }
			set { flowControlEnable = value; }
		}


		/// <summary>
		/// Auto negotiation enable
		/// </summary>
		public bool AutoNegoEnable
		{
			get { return autoNegoEnable; }
			set { autoNegoEnable = value; }
		}


		/// <summary>
		/// Restart auto negotiation
		/// </summary>
		public bool RestartAutoNego
		{
			get { return restartAutoNego; }
			set { restartAutoNego = value; }
		}


		/// <summary>
		/// Ethernet PHY enable
		/// </summary>
		public bool PhyEnable
		{
			get { return phyEnable; }
			set { phyEnable = value; }
		}


		#endregion

		#region IMessagePart Members

		/// <summary>
		/// The ID of this message.
		/// </summary>
		ushort IMessagePart.MessageID
		{
            // The request and the response share this ID.
            get { return 0x012b; }
		}

		#endregion

		#region Core Send Operations

		/// <summary>
		/// Send the message in the default context, with the default timeout.
		/// </summary>
		/// <param name="olt">
		/// OLT connection used to send the message.
		/// </param>
		/// <returns>
		/// Returns a specialized result, containing the request, the response, and status.
		/// </returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetTelbezoEthernetPortResponse()));
		}

		/// <summary>
		/// Send the message in the default context, with the specified timeout.
		/// </summary>
		/// <param name="olt">
		/// OLT connection used to send the message.
		/// </param>
		/// <param name="timeout">
		/// Maximum amount of time to wait for response.
		/// </param>
		/// <returns>
		/// Returns a specialized result, containing the request, the response, and status.
		/// </returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetTelbezoEthernetPortResponse(), timeout));
		}

		/// <summary>
		/// Send the message in the default context, with the specified timeout.
		/// </summary>
		/// <param name="olt">
		/// OLT connection used to send the message.
		/// </param>
		/// <param name="timeoutMs">
		/// Maximum amount of time to wait for response, in milliseconds.
		/// </param>
		/// <returns>
		/// Returns a specialized result, containing the request, the response, and status.
		/// </returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetTelbezoEthernetPortResponse(), timeoutMs));
		}

		#region SendResult

		/// <summary>
		/// Results from sending a SetTelbezoEthernetPortRequest message.
		/// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Create a SendResult object based on the output of a Send operation.
			/// </summary>
			/// <param name="result">
			/// Output of a Send operation.
			/// </param>
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// Throw an exception for ID field mismatches
				if (base.IsSuccess)
				{
					// This runs only on success. The target port is the ID field, and a reply for
					// another port raises IDFieldMismatchException.
					if (!(Request.TargetPort.Equals(Response.TargetPort)))
						throw new IDFieldMismatchException(string.Format(
							"ID field mismatch! TargetPort value was {0}, is now {1}",
							Request.TargetPort, Response.TargetPort));
				}
			}

			/// <summary>
			/// (Copy of the) original request.
			/// </summary>
			public new SetTelbezoEthernetPortRequest Request
			{
				get { return ((SetTelbezoEthernetPortRequest)base.Request); }
			}

			/// <summary>
			/// Response received.
			/// </summary>
			public new SetTelbezoEthernetPortResponse Response
			{
				get { return ((SetTelbezoEthernetPortResponse)base.Response); }
			}
		}

		#endregion

		#endregion

		#region IBytePackable Overrides

		/// <summary>
		/// Write serialized data to given writer.
		/// </summary>
		/// 
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// The write order is port label, flow control, auto-negotiation, restart, PHY. Unpack
			// reads in exactly this order, so the two must change together.
			TargetPort.Pack(writer);

			// BinaryWriter writes each bool as one byte, 0 or 1.
			writer.Write(FlowControlEnable);

			writer.Write(AutoNegoEnable);

			writer.Write(RestartAutoNego);

			writer.Write(PhyEnable);
		}

		/// <summary>
		/// Read serialized data from given reader.
		/// </summary>
		/// 
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			TargetPort.Unpack(reader);

			// ReadBoolean treats any nonzero byte as true.
			FlowControlEnable = reader.ReadBoolean();

			AutoNegoEnable = reader.ReadBoolean();

			RestartAutoNego = reader.ReadBoolean();

			PhyEnable = reader.ReadBoolean();
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Determine the total number of bytes needed to unpack data
		/// </summary>
		/// 
		/// <returns>
		/// A non-negative integer, or -1 if the length cannot be determined yet.
		/// </returns>
		public int GetByteLength()
		{
			int byteLength = 0;

			byteLength += TargetPort.GetByteLength();

			// sizeof(bool) is 1, so the four flags add 4 bytes. For example, a port label of
			// length n gives n + 4 in total.
			byteLength += sizeof(bool);

			byteLength += sizeof(bool);

			byteLength += sizeof(bool);

			byteLength += sizeof(bool);

			return byteLength;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Make a duplicate copy of a SetTelbezoEthernetPortRequest message.
		/// </summary>
		/// 
		/// <returns>
		/// A copy of the message.
		/// </returns>
		public SetTelbezoEthernetPortRequest Clone()
		{
			SetTelbezoEthernetPortRequest clone = new SetTelbezoEthernetPortRequest();

			// The port is cloned, while the bool flags are value copies, so the clone is fully
			// independent.
			clone.TargetPort = this.TargetPort.Clone();

			clone.FlowControlEnable = this.FlowControlEnable;

			clone.AutoNegoEnable = this.AutoNegoEnable;

			clone.RestartAutoNego = this.RestartAutoNego;

			clone.PhyEnable = this.PhyEnable;

			return clone;
		}

		/// <summary>
		/// Make a duplicate copy of a SetTelbezoEthernetPortRequest message.
		/// </summary>
		/// 
		/// <returns>
		/// A copy of the message.
		/// </returns>
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region IEquatable Members

        /// <summary>
        /// Check if two SetTelbezoEthernetPortRequest objects are the same.
        /// </summary>
        /// 
        /// <param name="other">
        /// SetTelbezoEthernetPortRequest to compare to.
        /// </param>
        /// 
        /// <returns>true if this object and other are equal, false otherwise.</returns>
        public bool Equals(SetTelbezoEthernetPortRequest other)
        {
			if (other == null)
				return false;

			// Do the obvious thing
			if (!TargetPort.Equals(other.TargetPort)) return false;

			// Check all the remaining fields

			if (!FlowControlEnable.Equals(other.FlowControlEnable)) return false;

			if (!AutoNegoEnable.Equals(other.AutoNegoEnable)) return false;

			if (!RestartAutoNego.Equals(other.RestartAutoNego)) return false;

			return PhyEnable.Equals(other.PhyEnable);
        }

		#endregion
	}

	#endregion
}
