namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Linq;
    using System.IO;

    using Utilities;

    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// A get request with no fields of its own; everything on the wire comes from the base class.
    /// </summary>
    public class GetAdvertisedReportModeRequest : GetAdvertisedReportModeRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetAdvertisedReportModeRequest>
    {
        #region ICommonMessageMethods

        /// <summary>
        /// The response uses the same ID, which lets a reply be matched to this request.
        /// </summary>
        ushort IMessagePart.MessageID // need IMessagePart for this query
        {
            get { return 0x019F; }
        }

        /// <summary>
        /// Transmits the request to the OLT.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        public SendResult TrySend(
            global::OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is given to each send as the target to unpack into.
            return new SendResult(olt.Send(this, new GetAdvertisedReportModeResponse()));
        }

        /// <summary>
        /// Transmits the request to the OLT and returns synchronously.
        /// </summary>
        /// <param name="olt">OltCommunication object.</param>
        public SendResult Send(
            global::OltCommunicationLib.OltCommunication olt)
        {
            // The Send overloads wrap the TrySend overloads and throw on an error result rather
            // than returning it.
            var r = this.TrySend(olt);
            r.ThrowErrorExceptions();
            return r;
        }

        /// <summary>
        /// Tries to transmit the request to the OLT with timeout.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <param name="timeout">Time, in seconds, to wait for a response</param>
        public SendResult TrySend(
            global::OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // This overload takes a TimeSpan, while the int overload takes milliseconds.
            return new SendResult(olt.Send(this, new GetAdvertisedReportModeResponse(), timeout));
        }

        /// <summary>
        /// Transmits the request to the OLT and returns synchronously.
        /// </summary>
        /// <param name="olt">OltCommunication object.</param>
        /// <param name="timeout">Time, in seconds, to wait for a response</param>
        public SendResult Send(
            global::OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var r = this.TrySend(olt, timeout);
            r.ThrowErrorExceptions();
            return r;
        }

        /// <summary>
        /// Transmits the request to the OLT with timeout.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <param name="timeoutMs">Time, in milliseconds, to wait for a response</param>
        public SendResult TrySend(
            global::OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAdvertisedReportModeResponse(), timeoutMs));
        }

        /// <summary>
        /// Transmits the request to the OLT and returns synchronously.
        /// </summary>
        /// <param name="olt">OltCommunication object.</param>
        /// <param name="timeoutMs">Time, in milliseconds, to wait for a response</param>
        public SendResult Send(
            global::OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var r = this.TrySend(olt, timeoutMs);
            r.ThrowErrorExceptions();
            return r;
        }

        /// <summary>
        /// The SendResult class provides access to the Request and Response from a messageSend operation
        /// </summary>
        public class SendResult : global::OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(global::OltCommunicationLib.SendMessageResponse result)
                : base(result)
            { }

            /// <summary>
            /// if the SendResult is successful, contains result Request from OltCommunication.Send() operation, otherwise returns null.
            /// </summary>
            public new GetAdvertisedReportModeRequest Request
            {
                // The cast assumes the framework stored this request type; the summary says it is
                // null when the send did not succeed.
                get { return (GetAdvertisedReportModeRequest)base.Request; }
            }

            /// <summary>
            /// if the SendResult is successful, contains result Response from OltCommunication.Send() operation, otherwise returns null.
            /// </summary>
            public new GetAdvertisedReportModeResponse Response
            {
                get { return (GetAdvertisedReportModeResponse)base.Response; }
            }
        }
        #endregion

        #region IEquatable
        // This allows us to test for message equality

        public bool Equals(GetAdvertisedReportModeRequest other)
        {
            // handle null cases
            if (other == null) return false;

            // Compares only what the base class compares, since this class adds no fields.
            return base.Equals(other);
        }
        #endregion

        #region IMessagePart
        // This allows us to do dynamic pack/unpack of the entire message
        // It overrides the superclass Pack(), Unpack(), and GetByteLength()

        public override void Pack(BinaryWriter writer)
        {            
            // pack in order of fields
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {            
            // unpack in order of fields
            base.Unpack(reader);
        }

        /// <summary>
        /// Adds nothing beyond the base length, since this class adds no fields.
        /// </summary>
        public override int GetByteLength()
        {           
            int len = base.GetByteLength();
            return len;
        }
        #endregion

        #region ICloneable
        // This allows us to create a deep copy of the request packet.

        /// <summary>
        /// Clones a GetAdvertisedReportModeRequest Object
        /// </summary>
        /// <returns>Returns a copy of the GetAdvertisedReportModeRequest Object</returns>
        /// 
        public GetAdvertisedReportModeRequest Clone()            
        {
            // Copies nothing, since the request carries no state of its own here.
            GetAdvertisedReportModeRequest clone = new GetAdvertisedReportModeRequest();
            return clone;
        }

        /// <summary>
        /// Clones a GetAdvertisedReportModeRequest Object
        /// </summary>
        /// <returns>Returns a copy of the GetAdvertisedReportModeRequest Object</returns>
        /// 
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region ToResponse/Request

        /// <summary>
        /// Creates a SetAdvertisedReportModeResponse Object that matches the GetAdvertisedReportModeRequest Object
        /// </summary>
        /// <returns>Returns a new SetAdvertisedReportModeResponse Object</returns>
        public SetAdvertisedReportModeResponse ToSetResponse()
        {
            // The result carries no mode, because the get request has none to copy.
            var obj = new SetAdvertisedReportModeResponse();
            return obj;
        }
        #endregion        

    }
}

namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Linq;
    using System.IO;

    using Utilities;

    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Carries the advertised Mode that the terminal reports.
    /// </summary>
    public class GetAdvertisedReportModeResponse : GetAdvertisedReportModeResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetAdvertisedReportModeResponse>
    {
        #region ICommonMessageMethods

        ushort IMessagePart.MessageID // need IMessagePart for this query
        {
            get { return 0x019F; }
        }
        #endregion

        #region IEquatable
        // This allows us to test for message equality

        public bool Equals(GetAdvertisedReportModeResponse other)
        {
            // handle null cases
            if (other == null) return false;
            
            return base.Equals(other);
        }
        #endregion

        #region IMessagePart
        // This allows us to do dynamic pack/unpack of the entire message
        // It overrides the superclass Pack(), Unpack(), and GetByteLength()

        public override void Pack(BinaryWriter writer)
        {            
            // pack in order of fields
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {            
            // unpack in order of fields
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {           
            int len = base.GetByteLength();
            return len;
        }
        #endregion

        #region ICloneable
        // This allows us to create a deep copy of the response packet.

        /// <summary>
        /// Clones a GetAdvertisedReportModeResponse Object
        /// </summary>
        /// <returns>Returns a deep copy of the GetAdvertisedReportModeResponse Object</returns>
        /// 
        public GetAdvertisedReportModeResponse Clone()            
        {
            GetAdvertisedReportModeResponse clone = new GetAdvertisedReportModeResponse();
            // Mode is copied by assignment, so the clone is a deep copy only if Mode is a value
            // type.
            clone.Mode = this.Mode;
            return clone;
        }

        /// <summary>
        /// Clones a GetAdvertisedReportModeResponse Object
        /// </summary>
        /// <returns>Returns a deep copy of the GetAdvertisedReportModeResponse Object</returns>
        /// 
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region ToResponse/Request

        /// <summary>
        /// Creates a SetAdvertisedReportModeRequest Object
        /// </summary>
        /// <returns>Returns a SetAdvertisedReportModeRequest Object with the same Mode</returns>
        public SetAdvertisedReportModeRequest ToSetRequest()
        {
            // Builds a set request carrying the same mode that was read, so the reported mode can
            // be written back.
            var obj = new SetAdvertisedReportModeRequest();
            obj.Mode = this.Mode;
            return obj;
        }
        #endregion
    }
}
