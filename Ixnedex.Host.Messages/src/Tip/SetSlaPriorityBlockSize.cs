using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set SLA Priority Block Size Request Message Class
    /// </summary>
    public class SetSlaPriorityBlockSizeRequest
        : GetSlaPriorityBlockSizeResponseBase,
          IMessageRequest,
          IEquatable<SetSlaPriorityBlockSizeRequest>
    {
        /// <summary>
        /// Constructs a message with default values.
        /// </summary>
        public SetSlaPriorityBlockSizeRequest()
            : base()
        {
        }

        /// <summary>
        /// Constructs a message with default values.
        /// </summary>
        public SetSlaPriorityBlockSizeRequest(IList<byte> numPriLinks,
                                              byte numNonDbaLinks)
            : this()
        {
            // The list is filled through SetEntries rather than by replacing the collection, so
            // NumPriLinks keeps the instance created by the base constructor.
            this.NumPriLinks.SetEntries(numPriLinks);
            this.NumNonDbaLinks=numNonDbaLinks;
        }
        
        /// <summary>
        /// Returns the ID of this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x69; } }

        #region // Synchronous Send

        /// <summary>
        /// Send this message to the OLT synchronously. Check Response.Error to check for errors yourself. Doesn't throw an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in so the reply from the OLT is unpacked into a
            // SetSlaPriorityBlockSizeResponse, which SendResult.Response then casts back to that
            // type.
            return new SendResult(olt.Send(this, new SetSlaPriorityBlockSizeResponse()));
        }

        /// <summary>
        /// Send this message to the OLT synchronously. Throws an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so both paths share one
            // transaction and differ only in how an error is reported.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this message to the OLT synchronously. Check Response.Error to check for errors yourself. Doesn't throw an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the parameterless overload, but the wait for the reply is bounded by the
            // given TimeSpan.
            return new SendResult(olt.Send(this, new SetSlaPriorityBlockSizeResponse(), timeout));
        }

        /// <summary>
        /// Send this message to the OLT synchronously. Throws an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this message to the OLT synchronously with timeout in Ms. Check Response.Error to check for errors yourself. Doesn't throw an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout here is an int in milliseconds, for example 2000 waits two seconds for
            // the reply.
            return new SendResult(olt.Send(this, new SetSlaPriorityBlockSizeResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this message to the OLT synchronously with timeout in Ms. Throws an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Out results of trying to send a SetSlaPriorityBlockSize query to the OLT.
        /// Check the Error property to see if the transaction was successful.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Internal so that only the send methods of this message can wrap a framework result
            /// in this typed view.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Returns the request object used in SetSlaPriorityBlockSize query.
            /// </summary>
            public new SetSlaPriorityBlockSizeRequest Request { get { return (SetSlaPriorityBlockSizeRequest)base.Request; } }

            /// <summary>
            /// Returns the response object received in the SetSlaPriorityBlockSize query. Null if the query failed or timed out.
            /// </summary>
            public new SetSlaPriorityBlockSizeResponse Response { get { return (SetSlaPriorityBlockSizeResponse)base.Response; } }
        }

        #endregion // Send

        /// <summary>
        /// Returns whether this is the same message content as another message.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(SetSlaPriorityBlockSizeRequest other)
        {
            // A null argument compares unequal instead of throwing.
            if (other == null)
                return false;

            // The cast selects the base Equals, so equality covers only the fields declared in
            // GetSlaPriorityBlockSizeResponseBase; the request adds no fields of its own.
            return ((GetSlaPriorityBlockSizeResponseBase)this).Equals(other);

        }

        #region IPackable // Packing and Unpacking members


        /// <summary>
        /// Packs this message to a binary writer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // The request has no fields beyond its base, so its wire form is exactly the base
            // layout.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from a binary reader.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacking must read the same fields in the same order as Pack writes them.
            base.Unpack(reader);
        }

        #endregion // IPackable

        #region IHasByteLength Members

        /// <summary>
        /// Returns the number of bytes in the packed representation of this message.
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength()
        {
            // The length is the base length alone because Pack writes nothing after base.Pack.
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        #endregion

        /// <summary>
        /// Makes a copy of this message.
        /// </summary>
        /// <returns></returns>
        public SetSlaPriorityBlockSizeRequest Clone()
        {
            var copy = new SetSlaPriorityBlockSizeRequest();
            // The list is cloned rather than shared, so editing the copy's entries leaves this
            // message untouched.
            copy.NumPriLinks = this.NumPriLinks.Clone();
            copy.NumNonDbaLinks = this.NumNonDbaLinks;
            return copy;
        }

        /// <summary>
        /// Explicit ICloneable implementation that returns the typed Clone as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary>
        /// Converts this Set SLA Priority Block Size request to an equivalent Get SLA Priority Block Size response.
        /// </summary>
        /// <returns></returns>
        public GetSlaPriorityBlockSizeResponse ToGetResponse()
        {
            // A Set request carries the same values a Get response reports, so the request can be
            // shown as the response the OLT would give after applying it.
            var getMessage = new GetSlaPriorityBlockSizeResponse();

            // Cloned so the Get response does not share its list with this request.
            getMessage.NumPriLinks = this.NumPriLinks.Clone();
            getMessage.NumNonDbaLinks = this.NumNonDbaLinks;

            return getMessage;
        }
    }

    /// <summary>
    /// Get Sla Priority Block Size Message Request, and Response Base Classes
    /// </summary>
    public class GetSlaPriorityBlockSizeRequestBase : PackableNotifyBase, IEquatable<GetSlaPriorityBlockSizeRequestBase>
    {


        /// <summary>
        /// Constructs a message with default values.
        /// </summary>
        public GetSlaPriorityBlockSizeRequestBase()
        {


        }





        /// <summary>
        /// Returns whether this is the same message content as another message.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GetSlaPriorityBlockSizeRequestBase other)
        {
            // The Get request has no fields, so any two non-null instances compare equal.
            var result = true;
            if (other == null)
                return false;

            return result;
        }


        #region IPackable // Packing and Unpacking members

        /// <summary>
        /// Packs this message to a binary writer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {

        }

        /// <summary>
        /// Unpacks the message from a binary reader.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {

        }

        #endregion // IPackable

        #region IHasByteLength Members

        /// <summary>
        /// Returns the number of bytes in the packed representation of this message.
        /// </summary>
        /// <returns></returns>
        public virtual int GetByteLength()
        {
            // The Get request has an empty body, so its packed length is zero bytes.
            int length = 0;

            return length;
        }
        #endregion
    }

        /// <summary>
    /// Set SLA Priority Block Size Response Message Class
    /// </summary>
    public class SetSlaPriorityBlockSizeResponse
        : GetSlaPriorityBlockSizeRequestBase,
          IMessageResponse,
          IEquatable<SetSlaPriorityBlockSizeResponse>
    {
        /// <summary>
        /// Constructs a message with default values.
        /// </summary>
        public SetSlaPriorityBlockSizeResponse()
            : base()
        {
        }
        
        /// <summary>
        /// Returns the ID of this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x69; } }

        /// <summary>
        /// Returns whether this is the same message content as another message.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(SetSlaPriorityBlockSizeResponse other)
        {
            // A null argument compares unequal instead of throwing.
            if (other == null)
                return false;

            // The Set response carries no fields, so equality reduces to the empty base comparison
            // and holds for any non-null pair.
            return ((GetSlaPriorityBlockSizeRequestBase)this).Equals(other);

        }

        #region IPackable // Packing and Unpacking members


        /// <summary>
        /// Packs this message to a binary writer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // The Set response has an empty body; Pack and Unpack write and read nothing.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from a binary reader.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion // IPackable

        #region IHasByteLength Members

        /// <summary>
        /// Returns the number of bytes in the packed representation of this message.
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        #endregion

        /// <summary>
        /// Makes a copy of this message.
        /// </summary>
        /// <returns></returns>
        public SetSlaPriorityBlockSizeResponse Clone()
        {
            // With no fields to copy, a new default instance is a complete copy.
            var copy = new SetSlaPriorityBlockSizeResponse();
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary>
        /// Converts this Set SLA Priority Block Size response to an equivalent Get SLA Priority Block Size request.
        /// </summary>
        /// <returns></returns>
        public GetSlaPriorityBlockSizeRequest ToGetRequest()
        {
            // The Get request has no fields, so nothing is carried over from the Set response.
            var getMessage = new GetSlaPriorityBlockSizeRequest();


            return getMessage;
        }
    }
}
