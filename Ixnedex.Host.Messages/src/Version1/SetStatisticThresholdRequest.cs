using System;
using System.IO;
using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// SetStatisticThresholdRequest Message Request
    /// </summary>
	public class SetStatisticThresholdRequest : GetStatisticThresholdRequestBase, IMessageRequest, IEquatable<SetStatisticThresholdRequest>
    {

        /// <summary>
        /// Constructs a new SetStatisticThresholdRequest Message
        /// </summary>
        public SetStatisticThresholdRequest()
        {
        }

        // Sets the message ID for the request to "SetStatisticThreshold"
        ushort IMessagePart.MessageID { get { return 65; } }

        /// <summary>
        /// Creates a new SetStatisticThresholdRequest message from the specific <paramref name="target"/>, <paramref name="dir"/>, <paramref name="stat"/>, <paramref name="thresh"/>.
        /// </summary>
		public SetStatisticThresholdRequest(TaggedLabel target, Direction dir, StatId stat, StatsThreshold thresh)
            : this()
        {
            // Target, Dir and Stat form the message ID and are checked against the reply in
            // SendResult; Thresh is the value being set.
            Target = target;
            Dir = dir;
            Stat = stat;
            Thresh = thresh;
        }

        /// <summary>
        /// Sends the SetStatisticThresholdRequest to the <paramref name="olt"/> and returns the response.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed to the sender to be filled from the reply; TrySend
            // leaves error results on the result instead of throwing.
            return new SendResult(olt.Send(this, new SetStatisticThresholdResponse()));
        }

        /// <summary>
        /// Sends the SetStatisticThresholdRequest to the <paramref name="olt"/> and returns the response.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.Olt.ResponseEntryException{SetStatisticThresholdResponse}">The response's fields could not be populated from the response data, or there was an error with it's ID fields.</exception>
        /// <exception cref="Oam.Structures.OamResultCodeErrorException{SetStatisticThresholdResponse}">Result code error condition returned from OLT.</exception>
        /// <exception cref="ExtOam.Structures.ExtOamResultCodeErrorException{SetStatisticThresholdResponse}">Result code error condition returned from OLT.</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Send differs from TrySend only in that result code errors are raised here as
            // exceptions.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the SetStatisticThresholdRequest to the <paramref name="olt"/> and returns the response. If the response does not arrive within the specified <paramref name="timeout"/> then a TimeoutException is thrown.
        /// </summary>
        /// <exception cref="System.TimeoutException">Timeout expired waiting for response. Request was not sent.</exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed TrySend but bounded by a TimeSpan timeout.
            return new SendResult(olt.Send(this, new SetStatisticThresholdResponse(), timeout));
        }

        /// <summary>
        /// Sends the SetStatisticThresholdRequest to the <paramref name="olt"/> and returns the response. If the response does not arrive within the specified <paramref name="timeout"/> then a TimeoutException is thrown.
        /// </summary>
        /// <exception cref="System.TimeoutException">Timeout expired waiting for response. Request was not sent.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.Olt.ResponseEntryException{SetStatisticThresholdResponse}">The response's fields could not be populated from the response data, or there was an error with it's ID fields.</exception>
        /// <exception cref="Oam.Structures.OamResultCodeErrorException{SetStatisticThresholdResponse}">Result code error condition returned from OLT.</exception>
        /// <exception cref="ExtOam.Structures.ExtOamResultCodeErrorException{SetStatisticThresholdResponse}">Result code error condition returned from OLT.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the SetStatisticThresholdRequest to the <paramref name="olt"/> and returns the response. If the response does not arrive within the specified <paramref name="timeoutMs"/> then a TimeoutException is thrown.
        /// </summary>
        /// <exception cref="System.TimeoutException">Timeout expired waiting for response. Request was not sent.</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Timeout given in milliseconds, for example 5000 for five seconds.
            return new SendResult(olt.Send(this, new SetStatisticThresholdResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the SetStatisticThresholdRequest to the <paramref name="olt"/> and returns the response. If the response does not arrive within the specified <paramref name="timeoutMs"/> then a TimeoutException is thrown.
        /// </summary>
        /// <exception cref="System.TimeoutException">Timeout expired waiting for response. Request was not sent.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.Olt.ResponseEntryException{SetStatisticThresholdResponse}">The response's fields could not be populated from the response data, or there was an error with it's ID fields.</exception>
        /// <exception cref="Oam.Structures.OamResultCodeErrorException{SetStatisticThresholdResponse}">Result code error condition returned from OLT.</exception>
        /// <exception cref="ExtOam.Structures.ExtOamResultCodeErrorException{SetStatisticThresholdResponse}">Result code error condition returned from OLT.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The result of sending a SetStatisticThresholdRequest message
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {

                // ID fields are compared only on success, since a failed reply may not carry them;
                // a mismatch throws from the constructor, so no SendResult is returned.
                if (IsSuccess)
                {
                    // The reply must name the same target, direction and statistic as the request,
                    // or it answers a different threshold.
                    if (!(Request.Target.Equals(Response.Target)))
                    {
                        throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    }
                    if (!(Request.Dir.Equals(Response.Dir)))
                    {
                        throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(String.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir));
                    }
                    if (!(Request.Stat.Equals(Response.Stat)))
                    {
                        throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(String.Format("ID field mismatch! Stat value was {0}, is now {1}", Request.Stat, Response.Stat));
                    }
                }
            }

            /// <summary>
            /// SetStatisticThresholdRequest request message to be sent
            /// </summary>
            public new SetStatisticThresholdRequest Request { get { return (SetStatisticThresholdRequest)base.Request; } }

            /// <summary>
            /// Response message return from Tabula OLT
            /// </summary>
            public new SetStatisticThresholdResponse Response { get { return (SetStatisticThresholdResponse)base.Response; } }
        }
        /// <summary>
        /// Indicates if the contents of this SetStatisticThresholdRequest are equivalent to those of another
        /// </summary>
        /// <param name="other">Another SetStatisticThresholdRequest object to compare this SetStatisticThresholdRequest to</param>
        /// <returns>Returns true if the contents of this SetStatisticThresholdRequest are equivalent to those of another SetStatisticThresholdRequest</returns>
		public bool Equals(SetStatisticThresholdRequest other)
        {
            // Equality is left entirely to the base fields; this type adds none.
            if ((object)other == null)
                return false;

            return base.Equals(other);
        }

        // Packs this message into a binary format suitable for transporting to an OLT
		public override void Pack(BinaryWriter writer)
        {
            // The set request uses the same layout as its get counterpart base, so packing,
            // unpacking and length all defer to it.
            base.Pack(writer);
        }

        // Unpacks this message from a binary format suitable for transporting to an OLT
        // Since messages are the final part of a packet, a goal of this method is to read everything
  		public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        // Provides the amount of bytes this message will consume when formatted for Tabula.
        //
        // WARNING: If a field's length cannot be determined from its datum, it will be unpacked
        //          This means if field elements don't have static byte lengths, you can receive unexpected behavior if not all array elements are present
		public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Creates a deep copy of this SetStatisticThresholdRequest
        /// </summary>
        /// <returns>A deep copy of this SetStatisticThresholdRequest</returns>
		public SetStatisticThresholdRequest Clone()
        {
            SetStatisticThresholdRequest clone = new SetStatisticThresholdRequest();
            // Target, Dir and Stat are assigned directly, while Thresh is cloned so the copy does
            // not share the threshold object.
            clone.Target = Target;
            clone.Dir = Dir;
            clone.Stat = Stat;
            clone.Thresh = Thresh.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts the SetStatisticThresholdRequest to its get request counterpart
        /// </summary>
        /// <returns>A GetStatisticThresholdRequest holding a deep copy of this SetStatisticThresholdRequest's fields</returns>
        public Version1.GetStatisticThresholdRequest ToGetRequest()
        {
            // Reuses the message ID fields to build a get request for the same statistic, for
            // example to read back the value just set.
            Version1.GetStatisticThresholdRequest clone = new Version1.GetStatisticThresholdRequest();
            clone.Target = Target;
            clone.Dir = Dir;
            clone.Stat = Stat;
            clone.Thresh = Thresh.Clone();
            return clone;

        }
    }
}
