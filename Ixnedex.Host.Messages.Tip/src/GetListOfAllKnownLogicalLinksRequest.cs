using System;

using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request with no fields. It asks the terminal for every logical link it knows about.
    /// </summary>
    public sealed class GetListOfAllKnownLogicalLinksRequest
        : PackableBase,
          IMessageRequest,
          IEquatable<GetListOfAllKnownLogicalLinksRequest>
    {
		#region Constructors

		public GetListOfAllKnownLogicalLinksRequest()
        {
        }
        #endregion

		#region IPackable implementation

		/// <summary>
		/// Empty on purpose: the request has no payload, so Pack writes nothing and Unpack reads
		/// nothing.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
        {
        }

		public override void Unpack(System.IO.BinaryReader reader)
        {
        }

		#endregion
		#region IMessagePart members

		ushort IMessagePart.MessageID
        {
            get
            {
                // Must match the response and the descriptor (118).
                return 118;
            }
        }

		#endregion
		#region Send helper functions

		/// <summary>
		/// Typed result of a send. There is no ID field to cross-check, so success is passed
		/// through unchanged.
		/// </summary>
		public sealed class SendResult
            : SendMessageResponse
        {
			internal SendResult(SendMessageResponse result)
                : base(result)
            {
				if(IsSuccess) {
				}
            }


            /// <summary>
            /// Returns a strongly typed version of the original request message
            /// </summary>
            public new GetListOfAllKnownLogicalLinksRequest Request
            {
                get { return base.Request as GetListOfAllKnownLogicalLinksRequest; }
            }


            /// <summary>
            /// Returns a strongly typed version of the original response message, or null if it did not
            /// execute successfully
            /// </summary>
            public new GetListOfAllKnownLogicalLinksResponse Response
            {
                get { return base.Response as GetListOfAllKnownLogicalLinksResponse; }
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
                                    new GetListOfAllKnownLogicalLinksResponse()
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
                                    new GetListOfAllKnownLogicalLinksResponse(),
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
                                    new GetListOfAllKnownLogicalLinksResponse(),
                                    timeoutMs
                                    )
                            );
        }
		#endregion

		#region IBytePackable support

		/// <summary>
		/// Always 0, because the request packs no bytes.
		/// </summary>
		public int GetByteLength()
        {
            int sum = 0;
            return sum;
        }

		#endregion

		#region IEquatable<GetListOfAllKnownLogicalLinksRequest> Members

		/// <summary>
		/// Any two non-null instances are equal, since there is no state to compare.
		/// </summary>
		public bool Equals(GetListOfAllKnownLogicalLinksRequest other)
        {
            if (other == null) {
                return false;
            }
            return true
                ;
        }

		#endregion

		/// <summary>
		/// A fresh instance is a full copy, because there are no fields to copy.
		/// </summary>
		public GetListOfAllKnownLogicalLinksRequest Clone()
        {
            GetListOfAllKnownLogicalLinksRequest rtn = new GetListOfAllKnownLogicalLinksRequest();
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
