/*
 * Defines the request and response pair for message ID 285, which adds classification rules to an
 * ONU port. The request carries a target port and a rule list held in its base type, while the
 * response carries only the target port. Both hand packing, sizing and equality entirely to their
 * bases. Sending pairs the request with a new empty response through OltCommunication, and the
 * SendResult wrapper checks that the port echoed back matches the one sent. Each side can also be
 * turned into the matching Get or Delete message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Message to set the filtering/marking/cos rules of an specified port.
	/// </summary>
    public class AddTelbezoOnuClassificationRequest : GetTelbezoOnuClassificationResponseBase, IMessageRequest, IEquatable<AddTelbezoOnuClassificationRequest>
    {

		/// <summary>
		/// Leaves the port and rule list as the base constructor sets them; the other constructors
		/// and Clone start from here.
		/// </summary>
		public AddTelbezoOnuClassificationRequest()
            : base()
        {
        }

		public AddTelbezoOnuClassificationRequest(TelbezoOnuPortLabel targetPort, IEnumerable<TelbezoOnuClassifRule> rules)
            : this()
        {
			TargetPort=targetPort;

			// Appends to the existing Rules list rather than assigning a new one.
			Rules.AddRange(rules);
        }

		public AddTelbezoOnuClassificationRequest(TelbezoOnuPortLabel targetPort, params TelbezoOnuClassifRule[] rules)
            : this()
        {
			TargetPort=targetPort;

			Rules.AddRange(rules);
        }
        #region IMessagePart Implementation

        /// <summary>
        /// The response type reports the same ID, 285.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort) 285; } }
        #endregion


		public SendResult TrySend(OltCommunication olt)
		{
			// A new empty response is passed to the send so it can be filled from the reply.
			// Errors stay inside the result instead of being thrown, but the SendResult
			// constructor can still throw on a port mismatch.
			return new SendResult(olt.Send(this, new AddTelbezoOnuClassificationResponse()));
		}

		/// <summary>
		/// Send and wait for a response. This may block while the send completes.
		/// </summary>
		/// <param name="olt">TThe olt communication object to send in.</param>
		public SendResult Send( OltCommunication olt )
						{
			var toReturn = TrySend(olt);
			// Turns any error recorded in the result into an exception; this is the only
			// difference from TrySend.
			toReturn.ThrowErrorExceptions();

			return toReturn;
		}

		public SendResult TrySend( OltCommunication olt, TimeSpan timeout )
						{
			return new SendResult(olt.Send(this, new AddTelbezoOnuClassificationResponse(), timeout));
		}

		/// <summary>
		/// Send and wait for a response. This may block while the send completes.
		/// </summary>
		/// <param name="olt">TThe olt communication object to send in.</param>
		/// <param name="timeout">The send timeout.</param>
		/// <exception cref="TimeoutException"/>
		public SendResult Send( OltCommunication olt, TimeSpan timeout )
						{
			var toReturn = TrySend(olt,timeout);
			toReturn.ThrowErrorExceptions();

			return toReturn;
		}

		public SendResult TrySend( OltCommunication olt, int timeoutMs )
						{
			return new SendResult(olt.Send(this, new AddTelbezoOnuClassificationResponse(), timeoutMs));
		}

		/// <summary>
		/// Send and wait for a response. This may block while the send completes.
		/// </summary>
		/// <param name="olt">TThe olt communication object to send in.</param>
		/// <param name="timeoutMs">The send timeout in milliseconds.</param>
		/// <exception cref="TimeoutException"/>
		public SendResult Send( OltCommunication olt, int timeoutMs )
						{
			var toReturn = TrySend(olt,timeoutMs);
			toReturn.ThrowErrorExceptions();

			return toReturn;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				// On success the reply must name the port that was sent. For example, sending port
				// A and getting port B back throws IDFieldMismatchException from this constructor,
				// so TrySend and Send both surface it.
				if( IsSuccess && !this.Request.TargetPort.Equals( this.Response.TargetPort ) )
					throw new IDFieldMismatchException( string.Format( "ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort ) );

			}

			/// <summary>
			/// Narrows the base Request to this message type; the cast relies on the result having
			/// been built by this class's send calls.
			/// </summary>
			public new AddTelbezoOnuClassificationRequest Request
			{
				get
				{
					return (AddTelbezoOnuClassificationRequest)base.Request;
				}
			}

			public new AddTelbezoOnuClassificationResponse Response
			{
				get
				{
					return (AddTelbezoOnuClassificationResponse)base.Response;
				}
			}

		}

        #region IEquatable Implementation

        /// <summary>
        /// Equality rests wholly on the base comparison; this type adds no fields of its own.
        /// </summary>
        public bool Equals(AddTelbezoOnuClassificationRequest other)
        {
            if (other == null) return false;

			if (!base.Equals(other)) return false;

            return true;
        }


        #endregion

        #region Protected Overrides

 
        #endregion

        #region Packand Implementation

		/// <summary>
		/// Wire layout and size come entirely from the base, so changing the base's fields changes
		/// this message's bytes too.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

        #endregion

        #region HasByteLength Implementation
   		public override int GetByteLength()
		{
			int size = 0;

			size += base.GetByteLength();

			return size;
		}


        #endregion
        #region Clone Implementation

		/// <summary>
		/// Builds a copy from the parameterless constructor, then assigns the results of the port's
		/// and rule list's Clone calls rather than the original references.
		/// </summary>
		public AddTelbezoOnuClassificationRequest Clone()
        {
            AddTelbezoOnuClassificationRequest toReturn = new AddTelbezoOnuClassificationRequest();
			toReturn.TargetPort = this.TargetPort.Clone();
			toReturn.Rules = this.Rules.Clone();
            return toReturn;
        }

		object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

		#region IHasGetResponseMessage Implementation

		/// <summary>
		/// Builds the Get response that mirrors this add request, with the same port and a cloned
		/// rule list.
		/// </summary>
		public GetTelbezoOnuClassificationResponse ToGetResponse()
		{
			GetTelbezoOnuClassificationResponse toReturn = new GetTelbezoOnuClassificationResponse();
			toReturn.TargetPort = this.TargetPort.Clone();
			toReturn.Rules = this.Rules.Clone();
			return toReturn;
		}

		#endregion

		#region IHasDeleteRequestMessage Implementation

		/// <summary>
		/// Builds a delete request carrying the same port and rules as this add request.
		/// </summary>
		public DeleteTelbezoOnuClassificationRequest ToDeleteRequest()
		{
			DeleteTelbezoOnuClassificationRequest toReturn = new DeleteTelbezoOnuClassificationRequest();
			toReturn.TargetPort = this.TargetPort.Clone();
			toReturn.Rules = this.Rules.Clone();
			return toReturn;
		}

		#endregion
    }

	/// <summary>
	/// Message to set the filtering/marking/cos rules of an specified port.
	/// </summary>
    public class AddTelbezoOnuClassificationResponse : GetTelbezoOnuClassificationRequestBase, IMessageResponse, IEquatable<AddTelbezoOnuClassificationResponse>
    {

		public AddTelbezoOnuClassificationResponse()
            : base()
        {
        }
        #region IMessagePart Implementation

        ushort IMessagePart.MessageID { get { return (ushort) 285; } }
        #endregion


        #region IEquatable Implementation

        public bool Equals(AddTelbezoOnuClassificationResponse other)
        {
            if (other == null) return false;

			if (!base.Equals(other)) return false;

            return true;
        }


        #endregion

        #region Protected Overrides

 
        #endregion

        #region Packand Implementation

		/// <summary>
		/// As with the request, packing and size come from the base; the response adds nothing on
		/// the wire.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

        #endregion

        #region HasByteLength Implementation
   		public override int GetByteLength()
		{
			int size = 0;

			size += base.GetByteLength();

			return size;
		}


        #endregion
        #region Clone Implementation

		/// <summary>
		/// Copies only the target port, the one field this response carries here.
		/// </summary>
		public AddTelbezoOnuClassificationResponse Clone()
        {
            AddTelbezoOnuClassificationResponse toReturn = new AddTelbezoOnuClassificationResponse();
			toReturn.TargetPort = this.TargetPort.Clone();
            return toReturn;
        }

		object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

		#region IHasGetRequestMessage Implementation

		/// <summary>
		/// Builds a Get request for the same port, for reading back that port's rules.
		/// </summary>
		public GetTelbezoOnuClassificationRequest ToGetRequest()
		{
			GetTelbezoOnuClassificationRequest toReturn = new GetTelbezoOnuClassificationRequest();
			toReturn.TargetPort = this.TargetPort.Clone();
			return toReturn;
		}

		#endregion

		#region IHasDeleteResponseMessage Implementation

		public DeleteTelbezoOnuClassificationResponse ToDeleteResponse()
		{
			DeleteTelbezoOnuClassificationResponse toReturn = new DeleteTelbezoOnuClassificationResponse();
			toReturn.TargetPort = this.TargetPort.Clone();
			return toReturn;
		}

		#endregion
    }
}
