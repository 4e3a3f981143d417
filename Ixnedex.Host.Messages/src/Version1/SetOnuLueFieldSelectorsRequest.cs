using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary> Changes the field selectors on the LUE of an ONU </summary>
    public class SetOnuLueFieldSelectorsRequest : GetOnuLueFieldSelectorsResponseBase, IMessageRequest, IEquatable<SetOnuLueFieldSelectorsRequest>
    {
        /// <summary> Creates a new instance of the "SetOnuLueFieldSelectorsRequest" class. </summary>
        public SetOnuLueFieldSelectorsRequest()
            : base()
        {
        }

        /// <summary> Creates a new instance of the "SetOnuLueFieldSelectorsRequest" class.  Accepts initial values for the fields. </summary>
        /// <param name="port"> The port on the OLT </param>
        /// <param name="fields"> The list of field selectors to use </param>
        public SetOnuLueFieldSelectorsRequest(Structures.PortLabel port, IEnumerable<Structures.OnuFieldSelector> fields)
            : this()
        {
            // Fields is added to, not replaced, so any entries already in the list stay; a null
            // sequence is passed straight to AddRange.
            this.Port = port;
            this.Fields.AddRange(fields);
        }

        /// <summary> Creates a new instance of the "SetOnuLueFieldSelectorsRequest" class.  Accepts initial values for the fields. </summary>
        /// <param name="port"> The port on the OLT </param>
        /// <param name="fields"> The list of field selectors to use </param>
        public SetOnuLueFieldSelectorsRequest(Structures.PortLabel port, params Structures.OnuFieldSelector[] fields)
            : this()
        {
            this.Port = port;
            // Same as the sequence overload; with no params given the list stays as the base
            // constructor left it.
            this.Fields.AddRange(fields);
        }

        /// <summary>
        /// Must stay 156 to agree with the descriptor and the response's MessageID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 156;

            }
        }

        /// <summary> Sends this message request to the olt, and waits for a response. </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed in each call for the reply to be unpacked into.
            return new SetOnuLueFieldSelectorsRequest.SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOnuLueFieldSelectorsResponse()));
        }

        /// <summary> Sends this message request to the olt, and waits for a response.  This is the
        /// same as calling TrySend(olt).ThrowErrorExceptions() </summary>
        public SetOnuLueFieldSelectorsRequest.SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so errors surface as exceptions
            // instead of in the result.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary> Sends this message request to the olt, and waits for a response. </summary>
        public SetOnuLueFieldSelectorsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SetOnuLueFieldSelectorsRequest.SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOnuLueFieldSelectorsResponse(), timeout));
        }

        /// <summary> Sends this message request to the olt, and waits for a response.  This is the
        /// same as calling TrySend(olt, timeout).ThrowErrorExceptions() </summary>
        public SetOnuLueFieldSelectorsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary> Sends this message request to the olt, and waits for a response. </summary>
        public SetOnuLueFieldSelectorsRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SetOnuLueFieldSelectorsRequest.SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOnuLueFieldSelectorsResponse(), timeoutMs));
        }

        /// <summary> Sends this message request to the olt, and waits for a response.  This is the
        /// same as calling TrySend(olt, timeoutMs).ThrowErrorExceptions() </summary>
        public SetOnuLueFieldSelectorsRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary> A container for the results of a SetOnuLueFieldSelectorsRequest </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The ID check runs only on success; a failed send is returned without comparing
            /// ports.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    // A reply for another port throws at once, from the constructor, even from
                    // TrySend.
                    if (!this.Request.Port.Equals(this.Response.Port))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
                    }
                }
            }

            /// <summary> Gets the request portion of this reponse </summary>
            new public SetOnuLueFieldSelectorsRequest Request
            {
                get
                {
                    // The casts hold only because TrySend always pairs this request with a
                    // SetOnuLueFieldSelectorsResponse.
                    return (SetOnuLueFieldSelectorsRequest)base.Request;
                }
            }

            /// <summary> Gets the response portion of this response </summary>
            new public SetOnuLueFieldSelectorsResponse Response
            {
                get
                {
                    return (SetOnuLueFieldSelectorsResponse)base.Response;
                }
            }
        }

        /// <summary> Compares the object with this one. </summary>
        public bool Equals(SetOnuLueFieldSelectorsRequest other)
        {
            if ((object)other == null)
                return false;
            
            return base.Equals(other);
        }

        /// <summary> Packs the message into the specified binary writer. </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The set request adds no fields of its own, so packing, unpacking and length are all
            // the base's.
            base.Pack(writer);
        }

        /// <summary> Unpacks the message from the specified binary reader. </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        /// <summary> Gets the number of bytes required to pack this message. </summary>
        public override int GetByteLength()
        {
            var length = base.GetByteLength();


            return length;
        }

        /// <summary> Creates a copy </summary>
        public SetOnuLueFieldSelectorsRequest Clone()
        {
            var newClass = new SetOnuLueFieldSelectorsRequest();
            // Port and Fields are cloned, not shared, so changing the copy leaves this request as
            // it is.
            newClass.Port = this.Port.Clone();
            newClass.Fields = this.Fields.Clone();
            return newClass;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary> Convert this message to the "GetOnuLueFieldSelectorsResponse" message </summary>
        public Ixnedex.Host.Messages.Version1.GetOnuLueFieldSelectorsResponse ToGetResponse()
        {
            // Gives the get-response form of this request with its own copies of Port and Fields.
            var newClass = new Ixnedex.Host.Messages.Version1.GetOnuLueFieldSelectorsResponse();
            newClass.Port = this.Port.Clone();
            newClass.Fields = this.Fields.Clone();
            return newClass;
        }
    }
}
