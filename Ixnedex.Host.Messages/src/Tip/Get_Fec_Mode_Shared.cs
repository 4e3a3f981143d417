using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;
using System.IO;



namespace Ixnedex.Host.Messages.Tip
{
    #region GetFecModeRequestBase

    /// <summary>
    /// Shared fields of the Get FEC Mode request: only the target ONU or logical link, which also
    /// serves as its ID field.
    /// </summary>
    public class GetFecModeRequestBase : PackableNotifyBase, IEquatable<GetFecModeRequestBase>
    {
        private TaggedLabelBase target;

        //Constructor

        public GetFecModeRequestBase()
        {
            // Starts from an unknown label so Target is never null, even before anything is set or
            // unpacked.
            this.target = new Structures.TaggedLabelUnknown();
        }

        public GetFecModeRequestBase(Structures.TaggedLabelBase target)
            : this()
        {
            Target = target;
        }

        /// <summary>
        /// Target ONU or ONU logical link
        /// </summary>
        public Structures.TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                // Reassigning the same label object is a no-op with no change notice; null is
                // rejected so Pack and Equals can use Target without checks.
                if (object.ReferenceEquals(value, this.Target)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                target = value; OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }


        /// <summary>
        /// Checks equality of all the fields of this message object and the Other. 
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True if Other is not null and all the fields are equal.</returns>
        public bool Equals(GetFecModeRequestBase other)
        {
            if (other == null) { return false; }
            if (this.Target.Equals(other.Target))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// packs the fields of this message object into a binary writer
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
        }

        /// <summary>
        /// unpacks the fields of this object from the binary reader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack picks the concrete label type from the stream, and the catch adds
                // "Target" to the failure path of any nested error.
                this.Target = Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageFramework.MessageUnpackException ex) { throw new MessageFramework.MessageUnpackException("Target", ex.FailurePath); }

        }

        //GetByteLength
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // The label must implement the byte-length interface; the cast throws if it does not.
            byteLength += ((Utilities.IHasByteLength)this.Target).GetByteLength();
            return byteLength;
        }
    }
    #endregion

    #region GetFecModeRequest

    public class GetFecModeRequest : GetFecModeRequestBase, MessageFramework.IMessageRequest, ICloneable, IEquatable<GetFecModeRequest>
    {
        /// <summary>
        /// 474 must match the response's ID and the descriptor's, or replies cannot be paired with
        /// this request.
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID { get { return 474; } }

        public GetFecModeRequest()
            : base()
        { }

        public GetFecModeRequest(Structures.TaggedLabelBase target)
            : this()
        {
            Target = target;
        }

        #region Send Methods

        /// <summary>
        /// Sends the request and returns the response as a strongly-typed GetFecModeRequest.SendResult object.
        /// </summary>
        /// <param name="olt">The OLT through which to send.</param>
        /// <returns>If a strongly-typed response was received, a strongly-typed response object will be returned.</returns>
        public GetFecModeRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is handed over to be filled; SendResult then checks that its
            // target matches.
            return new GetFecModeRequest.SendResult(olt.Send(this, new GetFecModeResponse()));
        }

        /// <summary>
        /// Sends the request and returns the response as a strongly-typed GetFecModeRequest.SendResult object.
        /// </summary>
        /// <param name="olt">The OLT through which to send.</param>
        /// <returns>If a strongly-typed response was received, a strongly-typed response object will be returned.</returns>
        /// <exception cref="System.TimeoutException">Thrown if a strongly-typed response is not received for any reason.</exception>
        public GetFecModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            GetFecModeRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request and returns the response as a strongly-typed GetFecModeRequest.SendResult object.
        /// </summary>
        /// <param name="olt">The OLT through which to send.</param>
        /// <param name="timeout">The amount of time to wait for a strongly-typed response.</param>
        /// <returns>If a strongly-typed response was received, a strongly-typed response object will be returned.</returns>
        public GetFecModeRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new GetFecModeRequest.SendResult(olt.Send(this, new GetFecModeResponse(), timeout));
        }

        /// <summary>
        /// Sends the request and returns the response as a strongly-typed GetFecModeRequest.SendResult object.
        /// </summary>
        /// <param name="olt">The OLT through which to send.</param>
        /// <param name="timeout">The amount of time to wait for a strongly-typed response.</param>
        /// <returns>If a strongly-typed response was received, a strongly-typed response object will be returned.</returns>
        /// <exception cref="System.TimeoutException">Thrown if a strongly-typed response is not received for any reason.</exception>
        public GetFecModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            GetFecModeRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request and returns the response as a strongly-typed GetFecModeRequest.SendResult object.
        /// </summary>
        /// <param name="olt">The OLT through which to send.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a strongly-typed response.</param>
        /// <returns>If a strongly-typed response was received, a strongly-typed response object will be returned.</returns>
        public GetFecModeRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new GetFecModeRequest.SendResult(olt.Send(this, new GetFecModeResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request and returns the response as a strongly-typed GetFecModeRequest.SendResult object.
        /// </summary>
        /// <param name="olt">The OLT through which to send.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a strongly-typed response.</param>
        /// <returns>If a strongly-typed response was received, a strongly-typed response object will be returned.</returns>
        /// <exception cref="System.TimeoutException">Thrown if a strongly-typed response is not received for any reason.</exception>
        public GetFecModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            GetFecModeRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion


        /// <summary>
        /// Checks equality of all the fields of this message object and the Other. 
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True if Other is not null and all the fields are equal.</returns>
        public bool Equals(GetFecModeRequest other)
        {
            if (other == null) { return false; }
            if (base.Equals(other))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// packs the fields of this message object into a binary writer
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// unpacks the fields of this object from the binary reader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        //GetByteLength
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        #region Clone


        public GetFecModeRequest Clone()
        {
            GetFecModeRequest clone = new GetFecModeRequest();
            // The label is cloned so changing the copy's target does not change this request.
            clone.Target = (Structures.TaggedLabelBase)this.Target.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region ToSetResponse

        public SetFecModeResponse ToSetResponse()
        {
            SetFecModeResponse to_request = new SetFecModeResponse();
            // Only the target carries over; the returned Set response keeps default FEC flags.
            to_request.Target = (Structures.TaggedLabelBase)this.Target.Clone();
            return to_request;
        }

        #endregion

        #region SendResult

        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success; a failed send has no response to compare.
                if ((base.IsSuccess))
                {
                    ///Do a check on all the ID fields to make sure they match between the request and response.

                    if (!Request.Target.Equals(Response.Target))
                    {
                        // Throws from the constructor, so any TrySend overload can throw on a
                        // reply for another target even though it does not throw on errors.
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    }



                }
            }

            public new GetFecModeRequest Request
            {
                get { return (GetFecModeRequest)base.Request; }
            }

            public new GetFecModeResponse Response
            {
                get { return (GetFecModeResponse)base.Response; }
            }
        }


        #endregion
    }
    #endregion

    #region GetFecModeResponseBase

    /// <summary>
    /// Shared fields of the Get FEC Mode reply: the target plus the upstream and downstream FEC
    /// flags.
    /// </summary>
    public class GetFecModeResponseBase : PackableNotifyBase, IEquatable<GetFecModeResponseBase>
    {
        private TaggedLabelBase target;
        private bool upstreamFecEnabled;
        private bool downstreamFecEnabled;

        //Constructor

        public GetFecModeResponseBase()
        {
            this.target = new Structures.TaggedLabelUnknown();
            this.upstreamFecEnabled = false;
            this.downstreamFecEnabled = false;
        }

        public GetFecModeResponseBase(Structures.TaggedLabelBase target, bool upstreamFecEnabled, bool downstreamFecEnabled)
            : this()
        {
            Target = target;
            UpstreamFecEnabled = upstreamFecEnabled;
            DownstreamFecEnabled = downstreamFecEnabled;
        }

        /// <summary>
        /// Target ONU or ONU logical link
        /// </summary>
        public Structures.TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (object.ReferenceEquals(value, this.Target)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                target = value; OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }


        /// <summary>
        /// Is FEC enabled upstream?
        /// </summary>
        public bool UpstreamFecEnabled
        {
            get { return upstreamFecEnabled; }
            set
            {
                // Setting the current value returns early so no change notice is raised.
                if (value == this.UpstreamFecEnabled) { return; }
                upstreamFecEnabled = value; OnPropertyChanged(new PropertyChangedEventArgs("UpstreamFecEnabled"));
            }
        }


        /// <summary>
        /// Is downstream FEC enabled
        /// </summary>
        public bool DownstreamFecEnabled
        {
            get { return downstreamFecEnabled; }
            set
            {
                if (value == this.DownstreamFecEnabled) { return; }
                downstreamFecEnabled = value; OnPropertyChanged(new PropertyChangedEventArgs("DownstreamFecEnabled"));
            }
        }


        /// <summary>
        /// Checks equality of all the fields of this message object and the Other. 
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True if Other is not null and all the fields are equal.</returns>
        public bool Equals(GetFecModeResponseBase other)
        {
            if (other == null) { return false; }
            if (this.Target.Equals(other.Target))
            {
                if (this.UpstreamFecEnabled.Equals(other.UpstreamFecEnabled))
                {
                    if (this.DownstreamFecEnabled.Equals(other.DownstreamFecEnabled))
                    {
                        return true;
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// packs the fields of this message object into a binary writer
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is target, upstream flag, downstream flag; Unpack and GetByteLength
            // follow the same order.
            this.Target.Pack(writer);
            writer.Write(this.UpstreamFecEnabled);
            writer.Write(this.DownstreamFecEnabled);
        }

        /// <summary>
        /// unpacks the fields of this object from the binary reader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Target = Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageFramework.MessageUnpackException ex) { throw new MessageFramework.MessageUnpackException("Target", ex.FailurePath); }
            // Each field is wrapped on its own so the thrown error names the field where the
            // stream ran short.
            try
            {
                this.UpstreamFecEnabled = reader.ReadBoolean();
            }
            catch (Exception) { throw new MessageFramework.MessageUnpackException("UpstreamFecEnabled"); }
            try
            {
                this.DownstreamFecEnabled = reader.ReadBoolean();
            }
            catch (Exception) { throw new MessageFramework.MessageUnpackException("DownstreamFecEnabled"); }

        }

        //GetByteLength
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // Example: a target label of 5 bytes gives 5 + 1 + 1 = 7, as each flag is written as
            // one byte.
            byteLength += ((Utilities.IHasByteLength)this.Target).GetByteLength();
            //From IHasByteLengths..Always 1
            byteLength++;
            //From IHasByteLengths..Always 1
            byteLength++;
            return byteLength;
        }
    }
    #endregion
    #region GetFecModeResponse

    public class GetFecModeResponse : GetFecModeResponseBase, MessageFramework.IMessageResponse, ICloneable, IEquatable<GetFecModeResponse>
    {
        /// <summary>
        /// The same ID as the request; the pair forms one message kind.
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID { get { return 474; } }

        public GetFecModeResponse()
            : base()
        { }

        /// <summary>
        /// Checks equality of all the fields of this message object and the Other. 
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True if Other is not null and all the fields are equal.</returns>
        public bool Equals(GetFecModeResponse other)
        {
            if (other == null) { return false; }
            if (base.Equals(other))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// packs the fields of this message object into a binary writer
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// unpacks the fields of this object from the binary reader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        //GetByteLength
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        #region Clone


        public GetFecModeResponse Clone()
        {
            GetFecModeResponse clone = new GetFecModeResponse();
            clone.Target = (Structures.TaggedLabelBase)this.Target.Clone();
            clone.UpstreamFecEnabled = this.UpstreamFecEnabled;
            clone.DownstreamFecEnabled = this.DownstreamFecEnabled;
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region ToSetRequest

        /// <summary>
        /// Builds a Set request that would write back the FEC state just read, with the target
        /// cloned so the two messages do not share it.
        /// </summary>
        public SetFecModeRequest ToSetRequest()
        {
            SetFecModeRequest to_request = new SetFecModeRequest();
            to_request.Target = (Structures.TaggedLabelBase)this.Target.Clone();
            to_request.UpstreamFecEnabled = this.UpstreamFecEnabled;
            to_request.DownstreamFecEnabled = this.DownstreamFecEnabled;
            return to_request;
        }
        #endregion
    }
    #endregion
}
