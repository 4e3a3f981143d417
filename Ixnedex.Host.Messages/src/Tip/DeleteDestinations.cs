using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request that deletes a list of destination IDs; the response carries no data, so the reply
    /// has nothing to check.
    /// </summary>
    public class DeleteDestinationsRequest :
        PackableNotifyBase,
        IMessageRequest,
        IEquatable<DeleteDestinationsRequest>
    {
        private BoundedList<ushort> dests;

        public DeleteDestinationsRequest()
        {
            // Default bounds of the list are fixed here; the Dests setter later only accepts lists
            // with these same bounds.
            dests = new BoundedList<ushort>();
        }

        public DeleteDestinationsRequest(IEnumerable<ushort> dests)
        : this()
        {
            Dests.AddRange(dests);
        }

        public DeleteDestinationsRequest(params ushort[] dests)
        : this()
        {
            Dests.AddRange(dests);
        }

        public BoundedList<ushort> Dests
        {
            get { return dests; }
            set
            {
                if (value == Dests) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // Replacing the list must not change its entry limits, so the bounds stay what
                // this message allows.
                if (value.MinimumEntries != dests.MinimumEntries || value.MaximumEntries != dests.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                dests = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dests"));
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16)MessageType.Message_DeleteDestinations; }
        }

        //
        // try to send the current message request to the OLT
        //
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationsResponse()));
        }

        //
        // send the current message request to the OLT or throw an exception when fails
        //
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        //
        // try to send the current message request to the OLT given the 
        //  timeout. Note: the actual timeout may vary because of the OLT
        //  communication module implementation
        //
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationsResponse(), timeout));
        }

        //
        // send the current message request to the OLT given the 
        //  timeout or throw an exception when fails
        //
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        //
        // try to send the current message request to the OLT given the timeout in milliseconds
        //
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationsResponse(), timeoutMs));
        }

        //
        // send the current message request to the OLT given the timeout or throw an exception when fails
        //
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        //
        // test to see if the given object is equal to the current object
        //
        public bool Equals(DeleteDestinationsRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return Dests.EntriesEqual(other.Dests);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Entries go out back to back as 2-byte values with no count prefix; the receiver
            // learns the count from the message length.
            for (int i = 0; i < Dests.Count; i++) writer.Write(Dests[i]);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {

                // Cleared first so unpacking into a used object does not append to old entries.
                Dests.Clear();
                // With no count on the wire, every remaining byte is read as destinations, so the
                // stream must hold only this message. An odd trailing byte makes ReadUInt16 fail
                // and surfaces as MessageUnpackException.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var collection_item_temp = reader.ReadUInt16();
                    Dests.Add(collection_item_temp);
                }


            }
            catch (Exception)
            {
                throw new MessageUnpackException("Dests");
            }

        }

        public virtual int GetByteLength()
        {
            var length = 0;

            // Two bytes per ID, e.g. 3 destinations give 6 bytes; an empty list gives 0.
            length += 2 * Dests.Count;

            return length;
        }

        public DeleteDestinationsRequest Clone()
        {
            var newObj = new DeleteDestinationsRequest();

            newObj.Dests = this.Dests.Clone();


            return newObj;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// No ID check here, since the response has no fields to compare.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new DeleteDestinationsRequest Request
            {
                get
                {
                    return (DeleteDestinationsRequest)base.Request;
                }
            }

            public new DeleteDestinationsResponse Response
            {
                get
                {
                    return (DeleteDestinationsResponse)base.Response;
                }
            }
        }
    }

    public class DeleteDestinationsResponse :
        PackableNotifyBase,
        IMessageResponse,
        IEquatable<DeleteDestinationsResponse>
    {
        /// <summary>
        /// Empty reply: nothing to pack or unpack, and any two instances are equal.
        /// </summary>
        public DeleteDestinationsResponse()
        {
        }

        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16)MessageType.Message_DeleteDestinations; }
        }

        //
        // test to see if the given object is equal to the current object
        //
        public bool Equals(DeleteDestinationsResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            var length = 0;

            return length;
        }

        public DeleteDestinationsResponse Clone()
        {
            var newObj = new DeleteDestinationsResponse();

            return newObj;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
