using System;
using System.IO;

//This file contains our own code to handle messages defined by Ixnedex

using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Request for one link's queue bandwidth settings, identified by its MAC address.
	/// </summary>
	public class GetTelbezoLinkDbaRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetTelbezoLinkDbaRequest>
	{
		public GetTelbezoLinkDbaRequest()
		{
			// The MAC is created up front so TargetMac is never null.
			targetMac = new MacAddress();
		}

		public GetTelbezoLinkDbaRequest(MacAddress targetMac)
			: this()
		{
			this.TargetMac = targetMac;
		}

		#region Fields
		private MacAddress targetMac;
		#endregion
		#region Public Properties

		public MacAddress TargetMac
		{
			get
			{
				return targetMac;
			}
			set
			{
				if (value == this.TargetMac)
					return;
				if (value == null) throw new ArgumentNullException();

				this.targetMac = value;
				OnPropertyChanged("TargetMac");

			}
		}

		#endregion

		#region IMessage Members
		/// <summary>
		/// Message ID 226 is shared with GetTelbezoLinkDbaResponse.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 226; } }

		/// <summary>
		/// Sends GetTelbezoLinkDbaRequest to the olt and returns receives the response.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoLinkDbaResponse()));
		}

		/// <summary>
		/// Sends GetTelbezoLinkDbaRequest to the olt and returns receives the response. Throws exception on error.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult Send(OltCommunication olt)
		{
			var result = this.TrySend(olt);
			result.ThrowErrorExceptions();

			return result;
		}

		/// <summary>
		/// Sends GetTelbezoLinkDbaRequest to the olt and returns receives the response.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoLinkDbaResponse(), timeout));
		}

		/// <summary>
		/// Sends GetTelbezoLinkDbaRequest to the olt and returns receives the response. Throws exception on error.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();

			return result;
		}

		/// <summary>
		/// Sends GetTelbezoLinkDbaRequest to the olt and returns receives the response.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoLinkDbaResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends GetTelbezoLinkDbaRequest to the olt and returns receives the response. Throws exception on error.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();

			return result;
		}
		#endregion

		#region IEquatable<GetTelbezoLinkDbaRequest> Members

		/// <summary>
		/// returns true if this instance and other instance are equal
		/// </summary>
		/// <param name="other">other instance</param>
		/// <returns>true if equal</returns>
		public bool Equals(GetTelbezoLinkDbaRequest other)
		{
			if ((Object)other == null)
				return false;

			// Equality compares only the target MAC, because that is the only field.
			return this.TargetMac.Equals(other.TargetMac);
		}

		#endregion

		#region IBytePackable Overrides

		/// <summary>
		/// Packs this instance.
		/// </summary>
		/// <param name="writer">packed data stream</param>
		public override void Pack(BinaryWriter writer)
		{
			TargetMac.Pack(writer);
		}

		/// <summary>
		/// Unpacks and reinitializes a GetTelbezoLinkDbaRequest from the supplied stream.
		/// </summary>
		/// <param name="reader">packed data stream</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				TargetMac.Unpack(reader);
			}
			catch (Exception)
			{
				// Any failure while reading the MAC is reported as a TargetMac unpack error, and
				// the original exception is dropped.
				throw new MessageUnpackException("TargetMac");
			}
		}

		/// <summary>
		/// Returns the number of bytes in the packed representation of this instance.
		/// </summary>
		/// <returns>the number of bytes in the packed representation of this instance.</returns>
		public virtual int GetByteLength()
		{
			int length = 0;

			// A MAC address packs to 6 bytes, so the request body is always 6 bytes long.
			length += 6; // TargetMac

			return length;
		}

		#endregion

		#region ICloneable Members
		/// <summary>
		/// returns new class instance with properties copied from this instance
		/// </summary>
		/// <returns>new instance of GetTelbezoLinkDbaRequest</returns>
		public GetTelbezoLinkDbaRequest Clone()
		{
			var clone = new GetTelbezoLinkDbaRequest();
			// The MAC is cloned so the two requests do not share it.
			clone.TargetMac = TargetMac.Clone();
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
		#region SendResult Member

		/// <summary>
		/// Contains the results of a Send, which may include information about failure
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A successful reply must name the same MAC that was requested; otherwise
				// construction throws instead of returning a reply for the wrong link.
				if (IsSuccess)
				{
					if (!this.Request.TargetMac.Equals(this.Response.TargetMac))
					{
						// The message shows both addresses so the mismatch can be traced.
						throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetMac value was {0}, is now {1}",
							this.Request.TargetMac, this.Response.TargetMac));
					}
				}
			}

			/// <summary>
			/// The request used for this send.  Undefined if failed. In general this instance is what performed the send.
			/// </summary>
			public new GetTelbezoLinkDbaRequest Request
			{
				get
				{
					return (GetTelbezoLinkDbaRequest)base.Request;
				}
			}

			/// <summary>
			/// The response received for this send.  Undefined if failed. This is a copy of the SendResult provided to
			/// actual message.
			/// </summary>
			public new GetTelbezoLinkDbaResponse Response
			{
				get
				{
					return (GetTelbezoLinkDbaResponse)base.Response;
				}
			}
		}
		#endregion
	}
}
