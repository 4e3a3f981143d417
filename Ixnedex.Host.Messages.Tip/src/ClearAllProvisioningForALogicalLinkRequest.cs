using System;

using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request that clears all provisioning for one link, named by its 6-byte address.
    /// </summary>
    public sealed class ClearAllProvisioningForALogicalLinkRequest
        : PackableBase,
          IMessageRequest,
          IEquatable<ClearAllProvisioningForALogicalLinkRequest>
    {
		#region Constructors

		public ClearAllProvisioningForALogicalLinkRequest()
        {
            // Non-null default so that Pack and Unpack work on a fresh instance.
            toForget = new MacAddress();
        }

        /// <summary>
        /// Chains to the parameterless constructor. A null argument is refused by the ToForget
        /// setter.
        /// </summary>
        public ClearAllProvisioningForALogicalLinkRequest(MacAddress toForget)
            : this()
        {
            this.ToForget = toForget;
        }
        #endregion

// Begin Control Variables
		MacAddress toForget;
// End Control Variables

		#region IMessageRequest public members

		/// <summary>
        /// Sets or Gets the ToForget .
        /// Link macaddress
        /// </summary>
        public MacAddress ToForget
        {
            get
            {
				return toForget;
            }
            set
            {
				// Null is refused because Pack, Equals and Clone use ToForget without checking it.
				if(value == null) {
					throw new ArgumentNullException();
				}
                toForget = value;
            }
        }

		#endregion

		#region IPackable implementation

		/// <summary>
		/// The payload is the 6-byte address only.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
        {
            ToForget.Pack(writer);
        }

		public override void Unpack(System.IO.BinaryReader reader)
        {
            ToForget.Unpack(reader);
        }

		#endregion
		#region IMessagePart members

		ushort IMessagePart.MessageID
        {
            get
            {
                // Must match the response and the descriptor (119).
                return 119;
            }
        }

		#endregion
		#region Send helper functions

		/// <summary>
		/// Typed result of a send. On success the reply must name the same link that was asked to
		/// be cleared.
		/// </summary>
		public sealed class SendResult
            : SendMessageResponse
        {
			internal SendResult(SendMessageResponse result)
                : base(result)
            {
				// ToForget is the ID field. A reply naming another link throws rather than being
				// reported as success. Response is only read when IsSuccess is true.
				if(IsSuccess && (!Request.ToForget.Equals(Response.ToForget)
					))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! ToForget value was {0}, is now {1}", Request.ToForget, Response.ToForget
					));
				}
            }


            /// <summary>
            /// Returns a strongly typed version of the original request message
            /// </summary>
            public new ClearAllProvisioningForALogicalLinkRequest Request
            {
                get { return base.Request as ClearAllProvisioningForALogicalLinkRequest; }
            }


            /// <summary>
            /// Returns a strongly typed version of the original response message, or null if it did not
            /// execute successfully
            /// </summary>
            public new ClearAllProvisioningForALogicalLinkResponse Response
            {
                get { return base.Response as ClearAllProvisioningForALogicalLinkResponse; }
            }
        }


        /// <summary>
        /// Sends the command using default timeout parameters
        /// </summary>
        /// <returns>Action status and, if successful, a parameterized response</returns>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(
                            olt.Send(
                                    this,
                                    new ClearAllProvisioningForALogicalLinkResponse()
                                    )
                            );
        }

        /// <summary>
        /// Sends the command with a specified timeout parameter
        /// </summary>
        /// <param name="timeout">Length of time to wait for a response</param>
        /// <returns>Action status and, if successful, a parameterized response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                            olt.Send(
                                    this,
                                    new ClearAllProvisioningForALogicalLinkResponse(),
                                    timeout
                                    )
                            );
        }

        /// <summary>
        /// Sends the command with a specified timeout parameter
        /// </summary>
        /// <param name="timeoutMs">Amount of time to wait, in miliseconds, for a response</param>
        /// <returns>Action status and, if successful, a parameterized response</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                            olt.Send(
                                    this,
                                    new ClearAllProvisioningForALogicalLinkResponse(),
                                    timeoutMs
                                    )
                            );
        }
		#endregion

		#region IBytePackable support

		/// <summary>
		/// A fixed 6 bytes, the size of ToForget.
		/// </summary>
		public int GetByteLength()
        {
            int sum = 0;
            sum += 6;
            return sum;
        }

		#endregion

		#region IEquatable<ClearAllProvisioningForALogicalLinkRequest> Members

		public bool Equals(ClearAllProvisioningForALogicalLinkRequest other)
        {
            if (other == null) {
                return false;
            }
            return (this.ToForget.Equals(other.ToForget))
                ;
        }

		#endregion

		/// <summary>
		/// Deep copy of the address, so changing the clone leaves this request unchanged.
		/// </summary>
		public ClearAllProvisioningForALogicalLinkRequest Clone()
        {
            ClearAllProvisioningForALogicalLinkRequest rtn = new ClearAllProvisioningForALogicalLinkRequest();
            rtn.ToForget = this.ToForget.Clone();
            return rtn;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
