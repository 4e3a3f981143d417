using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Body of GetAllIpv6Bindings request/response
    /// </summary>
    public class GetAllIpv6BindingsResponseBase : PackableNotifyBase, IEquatable<GetAllIpv6BindingsResponseBase>
    {
        #region Single Fields
        #endregion

        #region Repeating Sub-Object Fields
        private BoundedList<IPv6DestBinding> bindings;
        #endregion

        #region Construction

        public GetAllIpv6BindingsResponseBase()
        {
            bindings = new BoundedList<IPv6DestBinding>();
        }

        public GetAllIpv6BindingsResponseBase(IEnumerable<IPv6DestBinding> bindings)
            : this()
        {
            // The AddRange goes through the property, so the list created by this() is filled.
            Bindings.AddRange(bindings);
        }
        public GetAllIpv6BindingsResponseBase(params IPv6DestBinding[] bindings)
            : this()
        {
            Bindings.AddRange(bindings);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The cast keeps only the low 16 bits, so the written count matches the list only while it
        /// holds at most 65535 entries.
        /// </summary>
        public ushort BindingsCount { get { return (ushort)Bindings.Count; } }
        /// <summary>
        /// List with a count field of type <see cref="IPv6DestBinding"/>. This list is a maximum of 65535 entries long.
        /// </summary>
        public BoundedList<IPv6DestBinding> Bindings
        {
            get { return bindings; }
            set
            {
                // Assigning the same instance returns early and raises no event; a null value
                // throws.
                if (value == Bindings) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement list must keep the existing minimum and maximum bounds.
                if (value.MinimumEntries != bindings.MinimumEntries ||
                   value.MaximumEntries != bindings.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                bindings = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Bindings"));
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Equality compares the binding entries only.
        /// </summary>
        public bool Equals(GetAllIpv6BindingsResponseBase other)
        {
            if (other == null) return false;
            return (
               Bindings.EntriesEqual(other.Bindings)
                );
        }

        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is a 16-bit count followed by each binding packed in order.
            writer.Write(this.BindingsCount);
            for (int i = 0; i < Bindings.Count; i++)
                Bindings[i].Pack(writer);
        }

        /// <summary>
        /// A failure while reading the count is reported as "BindingsCount". A failure inside an
        /// entry is re-raised under "Bindings", keeping the inner failure path.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            ushort BindingsCount = 0;
            try { BindingsCount = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("BindingsCount"); }
            try
            {
                // Clearing first means a failed decode leaves only a partial list.
                Bindings.Clear();
                while (Bindings.Count < BindingsCount)
                {
                    IPv6DestBinding val = new IPv6DestBinding();
                    val.Unpack(reader);
                    Bindings.Add(val);
                }
            }
            catch (MessageUnpackException munpex) { throw new MessageUnpackException("Bindings", munpex.FailurePath); }
        }

        /// <summary>
        /// Each binding is taken to be 49 bytes, plus 2 for the count; for example, 3 bindings give
        /// 2 + 147 = 149 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 2;
            byteLength += 49 * Bindings.Count;
            return byteLength;
        }
        #endregion
    }

    /// <summary>
    /// Request for AddIpv6Bindings
    /// </summary>
    public class AddIpv6BindingsRequest : GetAllIpv6BindingsResponseBase, IMessageRequest, ICloneable, IEquatable<AddIpv6BindingsRequest>
    {
        #region Construction
        public AddIpv6BindingsRequest() : base() { }
        /// <summary>
        /// The base default constructor runs first, so the list exists before the AddRange.
        /// </summary>
        public AddIpv6BindingsRequest(IEnumerable<IPv6DestBinding> bindings)
            : this()
        {
            Bindings.AddRange(bindings);
        }
        public AddIpv6BindingsRequest(params IPv6DestBinding[] bindings)
            : this()
        {
            Bindings.AddRange(bindings);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Shares ID 488 with AddIpv6BindingsResponse, so the request and its response are paired
        /// by this ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 488; } }
        #endregion

        #region Methods
        /// <summary>
        /// Sends this message to the olt.
        /// </summary>
        /// <param name="olt">The OLT Used to send the message</param>
        /// <returns>A SendtResult with the request, response, and any transport errors</returns>
        public AddIpv6BindingsRequest.SendResult TrySend(OltCommunication olt)
        {
            // A fresh empty response object is passed for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new AddIpv6BindingsResponse()));
        }
        /// <summary>
        /// Each Send overload calls the matching TrySend, then throws on errors and returns the
        /// result when there are none.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var res = TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Sends this message to the olt.
        /// </summary>
        /// <param name="olt">The OLT Used to send the message</param>
        /// <param name="timeout">The amount of time to wait for a response</param>
        /// <returns>A SendtResult with the request, response, and any transport errors</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult( olt.Send(this, new AddIpv6BindingsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// This overload takes its timeout in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddIpv6BindingsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }


        public bool Equals(AddIpv6BindingsRequest other)
        {
            if (other == null) return false;
            return (
                base.Equals(other)
                );
        }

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
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Bindings are copied so the clone does not share the list with the original.
        /// </summary>
        public AddIpv6BindingsRequest Clone()
        {
            var result = new AddIpv6BindingsRequest();
            result.Bindings = Bindings.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Create a Get Response from this Add
        /// </summary>
        public GetAllIpv6BindingsResponse ToGetResponse()
        {
            GetAllIpv6BindingsResponse result = new GetAllIpv6BindingsResponse();
            result.Bindings = Bindings.Clone();
            return result;
        }


        #endregion

        #region Send Result
        /// <summary>
        /// The result of a Send call.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            //Protective constructor for SendResult.  Wraps the TrySend results so that the Request/Response properties are appropiately casted.
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// New request object that was sent as part of an AddIpv6Bindings command to the olt.
            /// <para>Note that the returned object is a copy and not the actual instance of the request.</para>
            /// </summary>
            public new AddIpv6BindingsRequest Request
            {
                // The cast assumes the wrapped request is an AddIpv6BindingsRequest, which TrySend
                // always supplies.
                get { return (AddIpv6BindingsRequest)base.Request; }
            }

            /// <summary>
            /// Response object from an AddIpv6Bindings command sent by the olt.
            /// </summary>
            public new AddIpv6BindingsResponse Response
            {
                // The cast assumes the response is an AddIpv6BindingsResponse, which TrySend
                // always supplies.
                get { return (AddIpv6BindingsResponse)base.Response; }
            }
        }
        #endregion
    }

    /// <summary>
    /// Response for AddIpv6Bindings
    /// </summary>
    public class AddIpv6BindingsResponse : GetAllIpv6BindingsRequestBase, IMessageResponse, ICloneable, IEquatable<AddIpv6BindingsResponse>
    {
        #region Construction
        public AddIpv6BindingsResponse() : base() { }
        #endregion

        #region Properties
        ushort IMessagePart.MessageID { get { return 488; } }
        #endregion

        #region Methods
        public bool Equals(AddIpv6BindingsResponse other)
        {
            if (other == null) return false;
            return (
                base.Equals(other)
                );
        }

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
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// With no fields to copy, the clone is simply a new empty response.
        /// </summary>
        public AddIpv6BindingsResponse Clone()
        {
            var result = new AddIpv6BindingsResponse();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Create a Get Request from this response
        /// </summary>
        public GetAllIpv6BindingsRequest ToGetRequest()
        {
            // The Get All request has no fields, so the result carries nothing over from this
            // response.
            GetAllIpv6BindingsRequest result = new GetAllIpv6BindingsRequest();
            return result;
        }


        #endregion
    }
}
