/*
 * Builds message 353, which writes a port label and a fixed list of 16-bit drop-down weights, and
 * sends it and checks the reply. Send hands this request and a fresh SetDbaDropDownWeightsResponse
 * to the OLT connection and wraps the outcome in SendResult, which checks that the reply names the
 * same port. Packing puts the port first and then each weight in list order, the same layout
 * GetDbaDropDownWeightsResponse uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Fields;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set ingress ONU to NNI drop-down weights
    /// </summary>
    public sealed class SetDbaDropDownWeightsRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetDbaDropDownWeightsRequest>
    {
        #region Instance variables
        PortLabel port;
        BoundedList<UInt16> weights;
        #endregion

        #region Constructor
        public SetDbaDropDownWeightsRequest()
            : base()
        {
            port = new PortLabel();
            weights = new BoundedList<UInt16>(7, 7);
        }
        /// <summary>
        /// The given weights replace the seven default entries, so passing seven values gives a
        /// complete request.
        /// </summary>
        public SetDbaDropDownWeightsRequest(
            PortLabel port,
            IEnumerable<UInt16> weights)
            : this()
        {
            // Goes through the Port setter, so a null port throws ArgumentNullException. The
            // weights enumerable is copied into a new List before SetEntries, and a null
            // enumerable makes the List constructor throw ArgumentNullException.
            Port = port;
            Weights.SetEntries(new List<UInt16>(weights));
        }
        #endregion

        #region Message Part Properties

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                port = value;
            }
        }

        /// <summary>
        /// [2-byte WORD] DLL transmission probability drop down weight for the nth ONU priority level at the ingress scheduler.
        /// </summary>
        public BoundedList<UInt16> Weights
        {
            get { return weights; }
            set
            {
                if(value == null)
                    throw new ArgumentNullException();

                // Only a list whose MinimumEntries and MaximumEntries equal the current ones (7
                // and 7 from the constructor) is accepted; anything else raises ArgumentException.
                if(value.MinimumEntries != weights.MinimumEntries || value.MaximumEntries != weights.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                weights = value;
            }
        }
        #endregion

        #region Internal Properties

        UInt16 IMessagePart.MessageID
        {
            get { return 353; }
        }

        #endregion
        #region Send methods
        public SendResult Send(OltCommunication olt)
        {
            // Each overload supplies a new empty response object for the connection to fill; the
            // three differ only in how a timeout is given, if at all.
            return new SendResult(olt.Send(this, new SetDbaDropDownWeightsResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDbaDropDownWeightsResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDbaDropDownWeightsResponse(), timeoutMs));
        }
        #endregion
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only for a successful exchange. A reply whose port differs
                // from the request's raises IDFieldMismatchException from this constructor, so no
                // SendResult is returned.
                if(this.IsSuccess)
                {
                    if(!this.Request.Port.Equals(this.Response.Port))
                         throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }
            /// <summary>
            /// Typed views over the base Request and Response; the cast throws InvalidCastException
            /// if the base object is of another type.
            /// </summary>
            public new SetDbaDropDownWeightsRequest Request
            {
                get { return (SetDbaDropDownWeightsRequest)base.Request; }
            }
            public new SetDbaDropDownWeightsResponse Response
            {
                get { return (SetDbaDropDownWeightsResponse)base.Response; }
            }
        }

        #region IEquatable<SetDbaDropDownWeightsRequest> methods

        public bool Equals(SetDbaDropDownWeightsRequest other)
        {
            if(other == null)
                return false;
            return this.Port.Equals(other.Port) &&
                   Weights.EntriesEqual(other.Weights);
        }

        #endregion

        #region Packing methods

        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            for(int i = 0; i < Weights.Count; i++)
            {
                writer.Write(Weights[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
            // Fills the existing slots, so the count read comes from Weights.Count, not from the
            // stream. For 7 entries that is 14 bytes after the port.
            for(int i = 0; i < Weights.Count; i++)
            {
                Weights[i] = reader.ReadUInt16();
            }
        }

        /// <summary>
        /// Port length plus 2 bytes per weight, for example 14 bytes of weights for 7 entries.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += Port.GetByteLength();
            length += 2 * Weights.Count;
            return length;
        }

        #endregion

        #region Cloning methods

        public SetDbaDropDownWeightsRequest Clone()
        {
            var ret = new SetDbaDropDownWeightsRequest();
            ret.Port = Port.Clone();
            ret.Weights = Weights.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        /// <summary>
        /// Copies a cloned port and cloned weights into a Get response (message 352);
        /// SetDbaDropDownWeightsDescriptor exposes this as its request converter.
        /// </summary>
        public GetDbaDropDownWeightsResponse ToGetResponse()
        {
            var ret = new GetDbaDropDownWeightsResponse();
            ret.Port = Port.Clone();
            ret.Weights = Weights.Clone();
            return ret;
        }
    }
}
