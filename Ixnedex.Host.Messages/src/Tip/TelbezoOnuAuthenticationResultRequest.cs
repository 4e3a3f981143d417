using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Sends an indication result to the Olt
	/// </summary>
	public class TelbezoOnuAuthenticationResultRequest : PackableNotifyBase, IMessageRequest, IEquatable<TelbezoOnuAuthenticationResultRequest>
	{
		private MacAddress link;
		private Structures.TelbezoOnuAuthenticationResultCode result;

		public TelbezoOnuAuthenticationResultRequest()
		{
			// The link starts as a new, non-null address, so Pack and Unpack can always call into
			// it without a null check.
			link = new MacAddress();
			result = Structures.TelbezoOnuAuthenticationResultCode.Success;
		}

		/// <summary>
		/// This chains to the parameterless constructor first. A null link then throws from the
		/// Link setter.
		/// </summary>
		public TelbezoOnuAuthenticationResultRequest(MacAddress link, Structures.TelbezoOnuAuthenticationResultCode result)
			: this()
		{
			this.Link = link;
			this.Result = result;
		}

		/// <summary>
		/// The LinkId
		/// </summary>
		/// <remarks>
		/// </remarks>
		public MacAddress Link
		{
			get
			{
				return link;
			}
			set
			{
				// The equality test runs before the null check, so passing null while a link is
				// set still throws ArgumentNullException.
				if (value == this.Link)
				{
					return;
				}

				if (null == value)
				{
					throw new ArgumentNullException();
				}

				link = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

		/// <summary>
		/// 0x00 - Success
		///   This code indicates the ONU has completed the authentication process successfully.
		/// 0x01 - Authentication Failed
		///   This code indicates the ONU has failed to complete the authentication process.
		/// 0xFF - Invalid Result Code
		///   This code indicates the ONU received an indication result code with an invalid value.
		/// </summary>
		/// <remarks>
		/// </remarks>
		public Structures.TelbezoOnuAuthenticationResultCode Result
		{
			get
			{
				return result;
			}
			set
			{
				if (value == this.Result)
				{
					return;
				}

				result = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Result"));
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				// This fixed message ID identifies the request to the OLT. The response type must
				// belong to the same exchange.
				return 0x023a;
			}
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The check only runs on a successful send. It throws if the response's link
				// differs from the request's, so a reply for a different link is never returned as
				// success.
				if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
				{
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
				}
			}

			public new TelbezoOnuAuthenticationResultRequest Request
			{
				get
				{
					return (TelbezoOnuAuthenticationResultRequest)base.Request;
				}
			}

			public new TelbezoOnuAuthenticationResultResponse Response
			{
				get
				{
					return (TelbezoOnuAuthenticationResultResponse)base.Response;
				}
			}
		}

		/// <summary>
		/// TrySend returns the result without raising its error exceptions. Send calls
		/// ThrowErrorExceptions on the same result before returning it.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationResultResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			var __result = this.TrySend(olt); __result.ThrowErrorExceptions();
			return __result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationResultResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var __result = this.TrySend(olt, timeout); __result.ThrowErrorExceptions();
			return __result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationResultResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var __result = this.TrySend(olt, timeoutMs); __result.ThrowErrorExceptions();
			return __result;
		}

		/// <summary>
		/// Compares this structure to another of the same type by value
		/// </summary>
		/// <param name="other">The structure to compare this one to</param>
		/// <returns>True if the all fields of the other structure match this one, false if not</returns>
		public bool Equals(TelbezoOnuAuthenticationResultRequest other)
		{
			if (other == null)
			{
				return false;
			}

			// Both the link and the result code must match for two requests to be equal.
			return this.Link.Equals(other.Link) && this.Result.Equals(other.Result);
		}

		/// <summary>
		/// Pack this structure to bytes
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// The link is written first and the result byte second. Unpack reads them in this same
			// order.
			this.Link.Pack(writer);
			writer.Write((byte)(this.Result));
		}

		/// <summary>
		/// Unpack this structure from bytes
		/// </summary>
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The link is unpacked into the existing address object, so it must already be
				// non-null. The constructor guarantees this.
				this.Link.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Link");
			}

			try
			{
				// The result byte is cast without a range check, so codes other than the
				// documented ones are kept as raw enum values.
				this.Result = (Structures.TelbezoOnuAuthenticationResultCode)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Result");
			}
		}

		/// <summary>
		/// Get the length of the packed structure in bytes
		/// </summary>
		/// <returns>Calculated length of class</returns>
		/// <remarks>
		/// This value is calculated at design-time and set into the source.
		/// </remarks>
		public virtual int GetByteLength()
		{
			int __size = 0;
			// This totals 6 bytes for the MAC address + 1 result byte = 7. It must match Pack if
			// either field changes.
			__size += 6;
			__size += 1;
			return __size;
		}

		/// <summary>
		/// Returns a copy of this structure
		/// </summary>
		/// <remarks>
		/// This function is just a wrapper around CloneSpecific
		/// </remarks>
		/// <returns></returns>
		public TelbezoOnuAuthenticationResultRequest Clone()
		{
			TelbezoOnuAuthenticationResultRequest __result = new TelbezoOnuAuthenticationResultRequest();
			// The link is cloned rather than shared, so changing the copy's address does not
			// affect this request.
			__result.Link = this.Link.Clone();
			__result.Result = this.Result;

			return __result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
