/*
 * Carries the LueTrackingInfo exchange: a request holding one table identifier, and a response
 * holding the list of user info entries returned for it. A caller builds a request and calls Send
 * or TrySend with an OltCommunication. The connection fills a fresh response object, and the typed
 * SendResult then exposes both request and response. Both classes pack to and unpack from binary
 * streams, raise PropertyChanged only when a property really changes, and support cloning and
 * value equality.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class LueTrackingInfoRequest : PackableNotifyBase, IMessageRequest, IEquatable<LueTrackingInfoRequest>
    {
        #region Fields
        private Structures.LueTrackingTable tableId;
        #endregion

        #region Constructors
        public LueTrackingInfoRequest()
        {
            // A new request starts with a LueTrackingTableBinary table, and the setter rejects
            // null, so TableId is never null.
            tableId = new Structures.LueTrackingTableBinary();
        }

        /// <summary>
        /// Chains to this() so the default table exists before the setter compares the new value
        /// against it.
        /// </summary>
        public LueTrackingInfoRequest(Structures.LueTrackingTable tableId) : this()
        {
            TableId = tableId;
        }
        #endregion

        #region Accessors
        public Structures.LueTrackingTable TableId
        {
            get { return tableId; }
            set
            {
                // An unchanged value returns before any event is raised; only after that does a
                // null value throw, which keeps TableId non-null.
                if (value == TableId)
                    return;
                if(value == null)
                    throw new ArgumentNullException();
                tableId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TableId"));
            }
        }
        #endregion

        #region Send Methods
        /// <summary>
        /// Same message ID that LueTrackingInfoDescriptor registers.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)0x292; } }
        /// <summary>
        /// Hands the connection a new empty response to fill and wraps the outcome without throwing
        /// on errors. Each Send overload calls the matching TrySend and then ThrowErrorExceptions.
        /// A timeout may be given as a TimeSpan or in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new LueTrackingInfoResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new LueTrackingInfoResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new LueTrackingInfoResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Re-exposes the base Request and Response as the concrete LueTrackingInfo types by
        /// casting, so callers need no cast of their own.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { }
            public new LueTrackingInfoRequest Request { get { return (LueTrackingInfoRequest)base.Request; } }
            public new LueTrackingInfoResponse Response { get { return (LueTrackingInfoResponse)base.Response; } }
        }
        #endregion

        #region IEquatable<LueTrackingInfoRequest> Members
        /// <summary>
        /// Equality rests on TableId alone; a null argument gives false.
        /// </summary>
        public bool Equals(LueTrackingInfoRequest other)
        {
            if (other == null)
                return false;

            return this.TableId.Equals(other.TableId);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Only the table is written, since the request has no other content.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
			this.TableId.Pack(writer);
        }
        #endregion

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Replaces TableId through the setter with the table built by
                // LueTrackingTable.StaticUnpack. A decoding failure is rethrown naming TableId
                // together with the inner failure path.
                this.TableId = Structures.LueTrackingTable.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TableId", e.FailurePath);
            }
        }

        public virtual Int32 GetByteLength()
        {
            Int32 total = 0;

            // The length is whatever the table reports for itself.
            total += this.TableId.GetByteLength();
            return total;
        }

        #region IDeepCloneable<LueTrackingInfoRequest> Members
        public LueTrackingInfoRequest Clone()
        {
            LueTrackingInfoRequest ret = new LueTrackingInfoRequest();
            // Uses the table's own Clone instead of sharing the reference.
            ret.TableId = (Structures.LueTrackingTable)this.TableId.Clone();
            return ret;
        }
        #endregion

        #region ICloneable Members
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
    /// <summary>
    /// Holds the entries returned for the requested table; unlike the request, it has no send
    /// methods of its own.
    /// </summary>
    public class LueTrackingInfoResponse : PackableNotifyBase, IMessageResponse, IEquatable<LueTrackingInfoResponse>
    {
        #region Fields
        private BoundedList<Structures.LueUserInfo> userInfo;
        #endregion

        #region Constructors
        public LueTrackingInfoResponse()
        {
            // A default BoundedList is created here. Its MinimumEntries and MaximumEntries then
            // fix what any replacement list must have.
            userInfo = new BoundedList<Structures.LueUserInfo>();
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Used only for binary and subscriber table IDs
        /// </summary>
        public BoundedList<Structures.LueUserInfo> UserInfo
        {
            get { return userInfo; }
            set
            {
                if (value == UserInfo)
                    return;
                if(value == null)
                    throw new ArgumentNullException();
                // Replacement lists must share the current list's entry bounds or
                // ArgumentException is thrown; the equality and null checks come first.
                if(value.MinimumEntries != userInfo.MinimumEntries || value.MaximumEntries != userInfo.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                userInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserInfo"));
            }
        }
        #endregion

        UInt16 IMessagePart.MessageID { get { return (UInt16)0x292; } }
        #region IEquatable<LueTrackingInfoResponse> Members
        public bool Equals(LueTrackingInfoResponse other)
        {
            if (other == null)
                return false;

            // Compares the two lists entry by entry through EntriesEqual rather than by reference.
            return this.UserInfo.EntriesEqual(other.UserInfo);
        }
        #endregion

        #region Overrides
        public override void Pack(BinaryWriter writer)
        {
            // Entries are written back to back with no count or terminator, so reading relies on
            // the stream's end.
            for (int i = 0; i < this.UserInfo.Count; i++)
                this.UserInfo[i].Pack(writer);
        }
        #endregion

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Old entries are cleared, then LueUserInfo entries are read until the stream
                // position reaches its length. Everything left in the stream is therefore taken as
                // entries, and an empty remainder gives an empty list.
                this.UserInfo.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    Structures.LueUserInfo spec;
                    spec = new Structures.LueUserInfo();
                    spec.Unpack(reader);
                    this.UserInfo.Add(spec);
                }
            }
            catch (MessageUnpackException e)
            {
                // Rethrown naming UserInfo together with the inner failure path.
                throw new MessageUnpackException("UserInfo", e.FailurePath);
            }
        }

        public virtual Int32 GetByteLength()
        {
            Int32 total = 0;

            // Counts a fixed 8 bytes per entry rather than asking each entry; three entries give
            // 24.
            total += 8 * this.UserInfo.Count;
            return total;
        }

        #region IDeepCloneable<LueTrackingInfoResponse> Members
        public LueTrackingInfoResponse Clone()
        {
            LueTrackingInfoResponse ret = new LueTrackingInfoResponse();
            // Goes through the UserInfo setter, so the cloned list must keep the bounds of a
            // default list or the setter throws.
            ret.UserInfo = this.UserInfo.Clone();
            return ret;
        }
        #endregion

        #region ICloneable Members
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}
