/*
 * Defines the wire form of the Set OLT bridging mode request and of the base for its Get request.
 * GetOltBridgingModeResponseBase holds a Link MAC address, a bridging type, a MAC table entry
 * limit and three queue labels. It packs them in that order into 21 bytes and reads them back into
 * the nested objects it already holds. SetOltBridgingModeRequest adds message ID 389, send helpers
 * that pair it with a new SetOltBridgingModeResponse, deep cloning and conversion to a Get
 * response; its SendResult rejects a successful reply whose Link differs from the request's.
 * GetOltBridgingModeRequestBase carries the Link alone in 6 bytes.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Shared field set and byte layout for the Set request and the Get response. The
    /// reference-typed fields are never null, because the constructor fills them and the setters
    /// reject null.
    /// </summary>
    public class GetOltBridgingModeResponseBase: PackableNotifyBase, IEquatable<GetOltBridgingModeResponseBase> {
        private MacAddress                      link;
        private OltBridgingType                 bridgingType;
        private UInt16                          macTableEntryLimit;
        private OltQueueLabel                   downstreamQueue;
        private OltQueueLabel                   upstreamQueue;
        private OltQueueLabel                   mcastQueue;




        /// <summary>
        /// Starts with fresh MacAddress and OltQueueLabel objects, so Pack, Unpack and Equals have
        /// objects to call into before any setter runs. The bridging type defaults to SimpleBridged
        /// and the limit to 0.
        /// </summary>
        public GetOltBridgingModeResponseBase() {
            link                        = new MacAddress();
            bridgingType                = OltBridgingType.SimpleBridged;
            macTableEntryLimit          = 0;
            downstreamQueue             = new OltQueueLabel();
            upstreamQueue               = new OltQueueLabel();
            mcastQueue                  = new OltQueueLabel();
        }
        public GetOltBridgingModeResponseBase(
                MacAddress                  link,
                OltBridgingType             bridgingType,
                UInt16                      macTableEntryLimit,
                OltQueueLabel               downstreamQueue,
                OltQueueLabel               upstreamQueue,
                OltQueueLabel               mcastQueue) : this() {
            // Assigns through the setters after the default constructor, so a null argument throws
            // ArgumentNullException. The argument objects are stored by reference, not copied.
            Link                        = link;
            BridgingType                = bridgingType;
            MacTableEntryLimit          = macTableEntryLimit;
            DownstreamQueue             = downstreamQueue;
            UpstreamQueue               = upstreamQueue;
            McastQueue                  = mcastQueue;
        }





               /// <summary>
               /// Get or set Link
               /// </summary>
        public MacAddress Link {
            get {
                return link;
            }
            set {
                // The equality check runs before the null check, and a value equal to the current
                // one returns without notifying. A null value not equal to the current Link throws
                // ArgumentNullException, which keeps Link non-null for Pack, Unpack and Equals.
                if (value == Link) {
                    return;
                }

                if (value == null) {
                    throw new ArgumentNullException();
                }

                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

               /// <summary>
               /// Get or set BridgingType
               /// </summary>
        public OltBridgingType BridgingType {
            get {
                return bridgingType;
            }
            set {
                if (value == BridgingType) {
                    return;
                }

                bridgingType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BridgingType"));
            }
        }

               /// <summary>
               /// Get or set MacTableEntryLimit
               /// </summary>
        public UInt16 MacTableEntryLimit {
            get {
                return macTableEntryLimit;
            }
            set {
                if (value == MacTableEntryLimit) {
                    return;
                }

                macTableEntryLimit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MacTableEntryLimit"));
            }
        }

               /// <summary>
               /// Get or set DownstreamQueue
               /// </summary>
        public OltQueueLabel DownstreamQueue {
            get {
                return downstreamQueue;
            }
            set {
                // Same equal-skip and null rejection as Link. The label object is stored by
                // reference, so a caller that keeps the same instance shares it with this message.
                if (value == DownstreamQueue) {
                    return;
                }

                if (value == null) {
                    throw new ArgumentNullException();
                }

                downstreamQueue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamQueue"));
            }
        }

               /// <summary>
               /// Get or set UpstreamQueue
               /// </summary>
        public OltQueueLabel UpstreamQueue {
            get {
                return upstreamQueue;
            }
            set {
                if (value == UpstreamQueue) {
                    return;
                }

                if (value == null) {
                    throw new ArgumentNullException();
                }

                upstreamQueue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamQueue"));
            }
        }

               /// <summary>
               /// Get or set McastQueue
               /// </summary>
        public OltQueueLabel McastQueue {
            get {
                return mcastQueue;
            }
            set {
                if (value == McastQueue) {
                    return;
                }

                if (value == null) {
                    throw new ArgumentNullException();
                }

                mcastQueue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("McastQueue"));
            }
        }





        /// <summary>
        /// Compares all six fields in order and stops at the first difference. Nested objects are
        /// compared with their own Equals, and a null other gives false.
        /// </summary>
        public bool Equals(GetOltBridgingModeResponseBase other) {
            if (other == null)  {
                return false;
            }

            return (
                Link.Equals(other.Link)                         &&
                BridgingType.Equals(other.BridgingType)         &&
                MacTableEntryLimit.Equals(other.MacTableEntryLimit) &&
                DownstreamQueue.Equals(other.DownstreamQueue)   &&
                UpstreamQueue.Equals(other.UpstreamQueue)       &&
                McastQueue.Equals(other.McastQueue));
        }




        /// <summary>
        /// Writes Link, then the bridging type as one byte, then MacTableEntryLimit as a
        /// little-endian UInt16, then the downstream, upstream and multicast queue labels. A limit
        /// of 300 (0x012C) is written as 2C 01. Unpack reads in the same order, and GetByteLength
        /// counts 6+1+2+4+4+4 = 21 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            Link.Pack(writer);
            writer.Write((byte)BridgingType);
            writer.Write(MacTableEntryLimit);
            DownstreamQueue.Pack(writer);
            UpstreamQueue.Pack(writer);
            McastQueue.Pack(writer);
        }


        /// <summary>
        /// Reads the fields back in Pack order. Link and the three queues are unpacked into the
        /// objects already held, so no setter runs and no PropertyChanged is raised for them.
        /// BridgingType and MacTableEntryLimit go through their setters, and fields read before a
        /// failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
           // unpack //
            //link
            try {
                // Any exception from reading the MAC is replaced by a MessageUnpackException that
                // names only Link.
                Link.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("Link");
            }


           // byte value to OltBridgingType //
            //bridgingType
            try {
                // The cast does not check that the byte is a defined OltBridgingType member.
                BridgingType        = (OltBridgingType)reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("BridgingType");
            }
            //macTableEntryLimit
            try {
                MacTableEntryLimit  = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("MacTableEntryLimit");
            }
            //downstreamQueue
            try {
                // Only MessageUnpackException is caught here, and its FailurePath is passed on
                // under DownstreamQueue so the error points into the nested field. Other exception
                // types pass through unwrapped; the two queues below work the same way.
                DownstreamQueue.Unpack(reader);
            } catch (MessageUnpackException ex) {
                throw new MessageUnpackException("DownstreamQueue", ex.FailurePath);
            }
            //upstreamQueue
            try {
                UpstreamQueue.Unpack(reader);
            } catch (MessageUnpackException ex) {
                throw new MessageUnpackException("UpstreamQueue", ex.FailurePath);
            }
            //mcastQueue
            try {
                McastQueue.Unpack(reader);
            } catch (MessageUnpackException ex) {
                throw new MessageUnpackException("McastQueue", ex.FailurePath);
            }


        }


        /// <summary>
        /// Fixed total of 21 bytes. The 6 and 4 counts must stay in step with what MacAddress and
        /// OltQueueLabel write in Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            var length = 0;
            //link
            length += 6;//Link
            //bridgingType
            length += 1;//BridgingType
            //macTableEntryLimit
            length += 2;//MacTableEntryLimit
            //downstreamQueue
            length += 4;//DownstreamQueue
            //upstreamQueue
            length += 4;//UpstreamQueue
            //mcastQueue
            length += 4;//McastQueue
            return length;
        }
    }




    /// <summary>
    /// The Set request has no fields beyond the base, plus ID 389, the send helpers, deep cloning
    /// and conversion to a Get response.
    /// </summary>
    public class SetOltBridgingModeRequest: GetOltBridgingModeResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltBridgingModeRequest> {
        public SetOltBridgingModeRequest(): base() {

        }
        public SetOltBridgingModeRequest(
                MacAddress                  link,
                OltBridgingType             bridgingType,
                UInt16                      macTableEntryLimit,
                OltQueueLabel               downstreamQueue,
                OltQueueLabel               upstreamQueue,
                OltQueueLabel               mcastQueue) : this() {
            Link                        = link;
            BridgingType                = bridgingType;
            MacTableEntryLimit          = macTableEntryLimit;
            DownstreamQueue             = downstreamQueue;
            UpstreamQueue               = upstreamQueue;
            McastQueue                  = mcastQueue;
        }

        /// <summary>
        /// Explicit interface member, read through IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID {
            get { return 389; }
        }

        /// <summary>
        /// Hands OltCommunication this request with a new empty SetOltBridgingModeResponse to fill.
        /// The SendResult constructor may throw IDFieldMismatchException even from this Try
        /// variant.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {
            return new SendResult(olt.Send(this, new SetOltBridgingModeResponse()));
        }

        /// <summary>
        /// Calls ThrowErrorExceptions before returning. The timed overloads below pair the same way
        /// and only pass the timeout along.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetOltBridgingModeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetOltBridgingModeResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Delegates to the base six-field comparison after its own null check.
        /// </summary>
        public bool Equals(SetOltBridgingModeRequest other) {
            if (other == null)  {
                return false;
            }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }


        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }


        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Clones Link and each queue label, so the copy does not share the objects that Unpack
        /// writes into. With a shallow copy, unpacking into one message would change the other.
        /// </summary>
        public SetOltBridgingModeRequest Clone() {
            SetOltBridgingModeRequest clone = new SetOltBridgingModeRequest();
            clone.Link                  = Link.Clone();
            clone.BridgingType          = BridgingType;
            clone.MacTableEntryLimit    = MacTableEntryLimit;
            clone.DownstreamQueue       = DownstreamQueue.Clone();
            clone.UpstreamQueue         = UpstreamQueue.Clone();
            clone.McastQueue            = McastQueue.Clone();
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Builds a GetOltBridgingModeResponse with the same values, again cloning the nested
        /// objects so the two messages stay independent.
        /// </summary>
        public GetOltBridgingModeResponse ToGetResponse() {
            var result = new GetOltBridgingModeResponse();
            result.Link                 = Link.Clone();
            result.BridgingType         = BridgingType;
            result.MacTableEntryLimit   = MacTableEntryLimit;
            result.DownstreamQueue      = DownstreamQueue.Clone();
            result.UpstreamQueue        = UpstreamQueue.Clone();
            result.McastQueue           = McastQueue.Clone();
            return result;
        }

        /// <summary>
        /// On a successful reply, compares the request's Link with the reply's using Equals. Any
        /// difference throws IDFieldMismatchException from this constructor, with both values in
        /// the message.
        /// </summary>
        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                if (IsSuccess) {
                    if (!Request.Link.Equals(Response.Link)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                }
            }

            /// <summary>
            /// Typed view over the base property. The cast relies on the request given to
            /// OltCommunication.Send being a SetOltBridgingModeRequest, as it is in TrySend.
            /// </summary>
            public new SetOltBridgingModeRequest Request {
                get {
                    return (SetOltBridgingModeRequest) base.Request;
                }
            }

            public new SetOltBridgingModeResponse Response {
                get {
                    return (SetOltBridgingModeResponse) base.Response;
                }
            }
        }
    }




    /// <summary>
    /// Holds only the Link MAC address and its 6-byte layout, with the same non-null rule as the
    /// response base.
    /// </summary>
    public class GetOltBridgingModeRequestBase: PackableNotifyBase, IEquatable<GetOltBridgingModeRequestBase> {
        private MacAddress                      link;




        /// <summary>
        /// Starts with a fresh MacAddress so that Pack, Unpack and Equals have an object to call
        /// into.
        /// </summary>
        public GetOltBridgingModeRequestBase() {
            link                        = new MacAddress();
        }
        public GetOltBridgingModeRequestBase(
                MacAddress                  link) : this() {
            Link                        = link;
        }





               /// <summary>
               /// Get or set Link
               /// </summary>
        public MacAddress Link {
            get {
                return link;
            }
            set {
                if (value == Link) {
                    return;
                }

                if (value == null) {
                    throw new ArgumentNullException();
                }

                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }





        public bool Equals(GetOltBridgingModeRequestBase other) {
            if (other == null)  {
                return false;
            }

            return (
                Link.Equals(other.Link));
        }




        public override void Pack(BinaryWriter writer) {
            Link.Pack(writer);
        }


        /// <summary>
        /// Unpacks into the existing MacAddress, so the Link setter and its PropertyChanged are not
        /// used. Any failure becomes a MessageUnpackException naming Link.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
           // unpack //
            //link
            try {
                Link.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("Link");
            }


        }


        /// <summary>
        /// One fixed 6-byte Link, the same count the response base uses.
        /// </summary>
        public virtual int GetByteLength()
        {
            var length = 0;
            //link
            length += 6;//Link
            return length;
        }
    }
}
