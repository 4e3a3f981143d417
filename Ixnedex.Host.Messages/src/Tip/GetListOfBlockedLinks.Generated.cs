/*
 * Defines the request and response pair for message 69, which asks for the blocked link MAC
 * addresses listed on one port. A caller fills in the request's Port and calls Send or TrySend.
 * Each overload hands the request and a new empty response to OltCommunication.Send and wraps the
 * outcome in SendResult. SendResult rejects a successful reply whose port differs from the one
 * asked for. Both classes serialize field by field through Pack and Unpack. The response writes
 * its port followed by the MAC entries with no count, so the reader takes MACs until the stream
 * ends.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region -- GetListOfBlockedLinksRequest --


    /// <summary>
    /// GetListOfBlockedLinksRequestClass - Generated
    /// </summary>
    [Serializable()]
    public class GetListOfBlockedLinksRequest
        : PackableNotifyBase
        , IMessageRequest
        , ICloneable
        , IEquatable<GetListOfBlockedLinksRequest>
    {
        #region Constructors

        /// <summary>
        /// The field is set directly, so no change event fires during construction. The port starts
        /// non-null, and the Port setter, Equals, Pack and Clone all dereference it.
        /// </summary>
        public GetListOfBlockedLinksRequest()
        {
            port = new PortLabel();
        }

        /// <summary>
        /// Assigns through the setter, so a null port throws ArgumentNullException.
        /// </summary>
        public GetListOfBlockedLinksRequest(PortLabel port) : this()
        {
            Port = port;
        }
        #endregion

        #region Fields / Properties

        PortLabel port;
        public PortLabel Port
        {
            get { return port; }
            set { 
                // An assignment that compares equal to the current port returns early and raises
                // no PropertyChanged event.
                if (value == Port) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                port = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
            }
        }
        #endregion

        #region Message methods

        #region IMessage Members


        ushort IMessagePart.MessageID
        {
            get
            {
                // The response class returns the same ID, which pairs the two types.
                return 69;
            }
        }



        /// <summary>
        /// Failures come back inside the result instead of being thrown. The SendResult constructor
        /// can still throw IDFieldMismatchException when the reply's port differs.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(
                (IMessageRequest)this
                , new GetListOfBlockedLinksResponse()
                ));

        }

        /// <summary>
        /// Calls TrySend, then ThrowErrorExceptions turns any error held in the result into an
        /// exception before the result is returned.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// The timed overloads follow the same TrySend/Send pattern and pass the timeout through to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(
                (IMessageRequest)this
                , new GetListOfBlockedLinksResponse()
                , timeout
                ));

        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(
                (IMessageRequest)this
                , new GetListOfBlockedLinksResponse()
                , timeoutMs
                ));

        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        #endregion

        #region IEquatable Members
        /// <summary>
        /// Only the port is compared, since it is the request's sole field. A null argument gives
        /// false.
        /// </summary>
        public bool Equals(GetListOfBlockedLinksRequest other)
        {
            if (other == null) { return false; }
            return (
                Port.Equals(other.Port)
            );
        }
        #endregion

        #region Packable members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            Port.Pack(writer);
        }


        public override void Unpack(System.IO.BinaryReader reader)
        {


            // Any failure while reading the port is rethrown as a MessageUnpackException that
            // names the field, so callers can tell which field was malformed.
            try { Port.Unpack(reader); }
            catch (Exception)
            { throw new MessageUnpackException("Port"); }
        }
        #endregion

        #region IByteSized members

        /// <summary>
        /// Counts 8 bytes for the port, which is everything Pack writes for this request.
        /// </summary>
        public virtual int GetByteLength()
        {
			int length = 0;
                length += 8;
            return length;
        }

        #endregion

        #region ICloneable members

        public GetListOfBlockedLinksRequest Clone()
        {
            GetListOfBlockedLinksRequest ret = new GetListOfBlockedLinksRequest();
                // Assigns Port.Clone() through the setter on a fresh object instead of sharing
                // this request's port reference.
                ret.Port = Port.Clone();
            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion



        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The check runs only when IsSuccess is true. Example: if a request for one port
                // is answered with another port's list, this throws inside both TrySend and Send.
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }

            /// <summary>
            /// These hide the base properties with typed views. The casts assume the request and
            /// response objects that the TrySend overloads passed to OltCommunication.Send.
            /// </summary>
            new public GetListOfBlockedLinksRequest Request
            {
                get { return (GetListOfBlockedLinksRequest)base.Request; }
            }

            new public GetListOfBlockedLinksResponse Response
            {
                get { return (GetListOfBlockedLinksResponse)base.Response; }
            }


        }
        #endregion
    }
    #endregion

    #region -- GetListOfBlockedLinksResponse --


    /// <summary>
    /// GetListOfBlockedLinksResponseClass - Generated
    /// </summary>
    [Serializable()]
    public class GetListOfBlockedLinksResponse
        : PackableNotifyBase
        , IMessageResponse
        , ICloneable
        , IEquatable<GetListOfBlockedLinksResponse>
    {
        #region Constructors

        public GetListOfBlockedLinksResponse()
        {
            // Both fields start non-null. The bounds of the LinkMacs list created here become
            // fixed, because the setter only accepts lists with the same MinimumEntries and
            // MaximumEntries.
            port = new PortLabel();
            linkMacs = new BoundedList<MacAddress>();
        }
        #endregion

        #region Fields / Properties

        PortLabel port;
        /// <summary>
        /// Port that the ONU was listed on
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set { 
                if (value == Port) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                port = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
            }
        }
        BoundedList<MacAddress> linkMacs;
        /// <summary>
        /// List of currently blocked ONUs
        /// </summary>
        public BoundedList<MacAddress> LinkMacs
        {
            get { return linkMacs; }
            set {
                if (value == LinkMacs) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must keep the current entry limits, so assigning a
                // differently configured list cannot widen or narrow the bounds.
                if (value.MinimumEntries != linkMacs.MinimumEntries
                    ||value.MaximumEntries != linkMacs.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                linkMacs = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkMacs"));
            }
        }

        #endregion

        #region Message methods

        #region IMessage Members

        ushort IMessagePart.MessageID
        {
            get
            {
                return 69;
            }
        }

        #endregion

        #region IEquatable Members
        public bool Equals(GetListOfBlockedLinksResponse other)
        {
            if (other == null) { return false; }
            // LinkMacs is compared with EntriesEqual rather than by list reference.
            return (
                Port.Equals(other.Port)
                && LinkMacs.EntriesEqual(other.LinkMacs)
            );
        }
        #endregion

        #region Packable members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            Port.Pack(writer);
            // Entries are written back to back with no count prefix. Unpack recovers the number of
            // entries from the end of the stream.
            for (int i = 0; i < LinkMacs.Count; i++ ) { 
                { LinkMacs[i].Pack(writer); }
            }
        }


        public override void Unpack(System.IO.BinaryReader reader)
        {


            try { Port.Unpack(reader); }
            catch (Exception)
            { throw new MessageUnpackException("Port"); }
            try
            {
                // Clearing first makes Unpack replace earlier contents instead of appending to
                // them.
                LinkMacs.Clear();
                // Reads MAC entries until the stream ends, so the reader must hold exactly this
                // message's body. Any exception while reading an entry is reported as a LinkMacs
                // failure, and the entries read before it stay in the list.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var new_element = new MacAddress();
                    new_element.Unpack(reader);
                    LinkMacs.Add(new_element);
                }
            }
            catch (Exception)
            { throw new MessageUnpackException("LinkMacs"); }
        }
        #endregion

        #region IByteSized members

        public virtual int GetByteLength()
        {
			int length = 0;
                // Adds 8 for the port plus 6 per MAC entry. For example, 3 entries give 8 + 18 =
                // 26 bytes.
                length += 8;
                length += 6*LinkMacs.Count;
            return length;
        }

        #endregion

        #region ICloneable members

        public GetListOfBlockedLinksResponse Clone()
        {
            GetListOfBlockedLinksResponse ret = new GetListOfBlockedLinksResponse();
                ret.Port = Port.Clone();
                // Assigns through the LinkMacs setter, so the clone throws ArgumentException if
                // the cloned list's entry limits differ from the new object's.
                ret.LinkMacs = LinkMacs.Clone();
            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #endregion
    }
    #endregion


}
