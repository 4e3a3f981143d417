/*
 * Represents the reply to message 620, carrying the ONU's MAC address and its T38 and fax/modem
 * control modes. All wire handling comes from the base class. Clone and ToSetRequest both copy the
 * three fields, and ToSetRequest lets a configuration that was read be sent back as a Set.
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
	/// 1.3.6.1.4.1.17409.2.2.12.1.10.1 GetFaxModemConfiguration Response.
	/// 
	/// Upstream message from ONU to OLT.
	/// </summary>
	public class GetTelbezo21FaxModemConfigurationResponse : GetTelbezo21FaxModemConfigurationResponseBase, IMessageResponse, IEquatable<GetTelbezo21FaxModemConfigurationResponse>
	{
		#region constructors and finalizer
		/// <summary>
		/// Constructs an instance of this class, but does not initialize any field with the exceptions
		/// that derived classes require.
		/// </summary>
		public GetTelbezo21FaxModemConfigurationResponse()
		{
		}
		#endregion

		#region interface IMessagePart implementers
		/// <summary>
		/// Reports 620, the same ID as the request it answers.
		/// </summary>
		ushort IMessagePart.MessageID
		{
		    get { return 620; }
		}
		#endregion

        #region IEquatable<GetTelbezo21FaxModemConfigurationResponse> Members

        /// <summary>
        /// Null yields false; field comparison is left to the base Equals.
        /// </summary>
        public bool Equals(GetTelbezo21FaxModemConfigurationResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion

        #region Wrapper Methods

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

    public GetTelbezo21FaxModemConfigurationResponse Clone()
    {
      GetTelbezo21FaxModemConfigurationResponse result = new GetTelbezo21FaxModemConfigurationResponse();

      // Only the MAC address needs cloning; the two mode values are copied by assignment.
      result.TargetOnu = this.TargetOnu.Clone();
      result.VoiceT38Enable = this.VoiceT38Enable;
      result.VoiceFaxModemControl = this.VoiceFaxModemControl;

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
    /// Turns a received configuration into a Set request with identical values. The MAC address is
    /// cloned, so the new request does not share it with this response.
    /// </summary>
    public SetTelbezo21FaxModemConfigurationRequest ToSetRequest()
    {
      SetTelbezo21FaxModemConfigurationRequest result = new SetTelbezo21FaxModemConfigurationRequest();

      result.TargetOnu = this.TargetOnu.Clone();
      result.VoiceT38Enable = this.VoiceT38Enable;
      result.VoiceFaxModemControl = this.VoiceFaxModemControl;

      return result;
    }
    #endregion
	}
}
