/*
 * Represents the Get request for message 620, which holds only the target ONU's MAC address. The
 * base class packs that address and handles its length and equality. Each TrySend overload sends
 * the request with a fresh response object and wraps the outcome in SendResult. Each Send overload
 * calls the matching TrySend and then throws any error the result recorded. SendResult also
 * rejects a successful reply whose TargetOnu differs from the request's.
 */
using System;
using System.Linq;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// 1.3.6.1.4.1.17409.2.2.12.1.10.1 GetFaxModemConfiguration Request.
	/// 
	/// Design configured FAX ,or Modem type of service operation mode overthe Voip service.
	/// </summary>
	public class GetTelbezo21FaxModemConfigurationRequest : GetTelbezo21FaxModemConfigurationRequestBase, IMessageRequest, IEquatable<GetTelbezo21FaxModemConfigurationRequest>
	{
		#region constructors and finalizer
		/// <summary>
		/// Constructs an instance of this class, but does not initialize any field, with the exceptions
		/// that derived classes require.
		/// </summary>
		public GetTelbezo21FaxModemConfigurationRequest()
		{
		}
		
		/// <summary>
		/// Constructs an instance of this class, initializing as many fields as
		/// possible to the provided values
		/// </summary>
		public GetTelbezo21FaxModemConfigurationRequest(MacAddress targetOnu)
			: this()
		{
			this.TargetOnu = targetOnu;
		}
		#endregion

		#region interface IMessagePart implementers
		/// <summary>
		/// Returns the same 620 that the descriptor registers and the response reports.
		/// </summary>
		ushort IMessagePart.MessageID
		{
		    get { return 620; }
		}
		#endregion

		#region interface IMessageRequest implementers
		/// <summary>
		/// Passes a new, empty response object to olt.Send as the reply to this request, then wraps
		/// what Send returns in SendResult.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezo21FaxModemConfigurationResponse()));
		}

		/// <summary>
		/// Throwing version: the outcome is the same as TrySend, but ThrowErrorExceptions runs
		/// before the result is returned.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Same as TrySend without a timeout, except the TimeSpan is passed through to olt.Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezo21FaxModemConfigurationResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Overload taking the timeout in milliseconds as an int, otherwise identical to the
		/// TimeSpan version.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezo21FaxModemConfigurationResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region Custom SendResult Class

		/// <summary>
		/// A SendResult specifically for the underlying message.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Runs inside every TrySend, so a successful reply whose TargetOnu does not equal the
			/// request's throws IDFieldMismatchException even from the Try methods. Failed sends
			/// skip this check.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (this.IsSuccess &&
					!this.Request.TargetOnu.Equals(this.Response.TargetOnu))
				{
					throw new IDFieldMismatchException(
						String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
						this.Request.TargetOnu, this.Response.TargetOnu));
				}
			}

			/// <summary>
			/// Casts the base Request to this message's type. The cast throws if the base result
			/// holds a request of another type.
			/// </summary>
			public new GetTelbezo21FaxModemConfigurationRequest Request
			{
				get
				{
					return (GetTelbezo21FaxModemConfigurationRequest)base.Request;
				}
			}

			public new GetTelbezo21FaxModemConfigurationResponse Response
			{
				get
				{
					return (GetTelbezo21FaxModemConfigurationResponse)base.Response;
				}
			}
		}
		#endregion

        #region IEquatable<GetTelbezo21FaxModemConfigurationRequest> Members

        /// <summary>
        /// A null argument gives false; otherwise the base comparison of TargetOnu decides.
        /// </summary>
        public bool Equals(GetTelbezo21FaxModemConfigurationRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion

        #region Wrapper Methods

        /// <summary>
        /// Adds no fields of its own, so packing, unpacking and length all defer to the base.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }



        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int dataLength = base.GetByteLength();

            return dataLength;
        }
        #endregion

    #region cloning

    public GetTelbezo21FaxModemConfigurationRequest Clone()
    {
      GetTelbezo21FaxModemConfigurationRequest result = new GetTelbezo21FaxModemConfigurationRequest();

      // Clones the MAC address so the copy does not share that object with this request.
      result.TargetOnu = this.TargetOnu.Clone();

      return result;
    }

    #region interface ICloneable implementers

    /// <summary>
    /// Creates an inverse response/request instance from
    /// the current request/response instance, using a deep
    /// copy where possible.
    /// </summary>
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    #endregion

    #endregion

    #region helpers

    /// <summary>
    /// Builds the Set response matching this request by cloning TargetOnu, the only field both
    /// messages share here.
    /// </summary>
    public SetTelbezo21FaxModemConfigurationResponse ToSetResponse()
    {
      SetTelbezo21FaxModemConfigurationResponse result = new SetTelbezo21FaxModemConfigurationResponse();

      result.TargetOnu = this.TargetOnu.Clone();

      return result;
    }

    #endregion
    }
}
