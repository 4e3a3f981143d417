using Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;



namespace Ixnedex.Host.Messages.Tip
{
    public class OltMultiPartAutonomousTestRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltMultiPartAutonomousTestRequest>
    {
        /// <summary>
        /// Each entry is a ushort, giving 2 bytes on the wire.
        /// </summary>
        private BoundedList<UInt16> responseLengths;

        /// <remarks>
        /// This constructor initializes the object to its default state (indicating the object
        /// has no values specified rather than any particular default for these fields).
        /// </remarks>
        public OltMultiPartAutonomousTestRequest()
        {



            responseLengths = new BoundedList<UInt16>();
        }
        /// <summary>
        /// Constructor which initializes all properties.
        /// </summary>
        /// <param name="responseLengths">
        /// List of response lengths for each part.
        /// </param>
        public OltMultiPartAutonomousTestRequest(IEnumerable<UInt16> responseLengths)
            : this()
        {
            // Adds to the empty list the default constructor made, so the list's bounds apply to
            // the entries.
            this.ResponseLengths.AddRange(responseLengths);
        }

        /// <remarks>
        /// This constructor takes parameters initializing all public members
        /// </remarks>
        public OltMultiPartAutonomousTestRequest(params UInt16[] responseLengths) : this()
        {
            this.ResponseLengths.AddRange(responseLengths);
        }
        /// <summary>
        /// List of response lengths for each part.
        /// </summary>
        public BoundedList<UInt16> ResponseLengths
        {
            get { return this.responseLengths; }
            // A replacement list must have the same minimum and maximum entries as the current
            // one, so the entry limits never change through this setter.
            set
            {
                if ((object)value == (object)this.ResponseLengths)
                    return;

                if ((object)value == null)
                    throw new System.ArgumentNullException();

                if (value.MinimumEntries != responseLengths.MinimumEntries ||
                    value.MaximumEntries != responseLengths.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.responseLengths = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResponseLengths"));
            }
        }

        /// <summary>
        /// Fixed message ID 327 used to identify this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 327; } }

        /// <summary>
        /// Sends the request to a specific OLT, blocking until response is
        /// available.
        /// </summary>
        /// <param name="olt">
        /// <see cref="OltCommunication"/> object for the OLT receiving the
        /// request.
        /// </param>
        /// <returns>
        /// Object describing the response.  Returns a null response if the
        /// operation timed out.
        /// </returns>
        /// <remarks>
        /// This method can throw a <see cref="SendMessageException"/> exception
        /// if an error occurred.
        /// </remarks>
        public SendResult TrySend(OltCommunication olt)
        {
            // Hands the framework an empty response object of the expected type to fill in.
            return new SendResult(
                    olt.Send(this, new OltMultiPartAutonomousTestResponse()));
        }

        /// <summary>
        /// Sends the request to a specific OLT, blocking until response is
        /// available.
        /// </summary>
        /// <param name="olt">
        /// <see cref="OltCommunication"/> object for the OLT receiving the
        /// request.
        /// </param>
        /// <returns>
        /// Object describing the response.  
        /// </returns>
        /// <remarks>
        /// This method can throw a <see cref="SendMessageException"/> exception
        /// if an error occurred, or timed out.
        /// </remarks>
        public SendResult Send(OltCommunication olt)
        {
            // Same as TrySend, except error results, including a timeout, are turned into
            // exceptions.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends the request to a specific OLT, blocking until response is
        /// available.
        /// </summary>
        /// <param name="olt">
        /// <see cref="OltCommunication"/> object for the OLT receiving the
        /// request.
        /// </param>
        /// <param name="timeout">
        /// The maximum amount of time to wait for a response to be received.
        /// </param>
        /// <returns>
        /// Object describing the response.  Returns a null response if the
        /// operation timed out.
        /// </returns>
        /// <remarks>
        /// This method can throw a <see cref="SendMessageException"/> exception
        /// if an error occurred.
        /// </remarks>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                    olt.Send(this, new OltMultiPartAutonomousTestResponse(), timeout));
        }

        /// <summary>
        /// Sends the request to a specific OLT, blocking until response is
        /// available.
        /// </summary>
        /// <param name="olt">
        /// <see cref="OltCommunication"/> object for the OLT receiving the
        /// request.
        /// </param>
        /// <param name="timeout">
        /// The maximum amount of time to wait for a response to be received.
        /// </param>
        /// <returns>
        /// Object describing the response.  
        /// </returns>
        /// <remarks>
        /// This method can throw a <see cref="SendMessageException"/> exception
        /// if an error occurred, or timed out.
        /// </remarks>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request to a specific OLT, blocking until response is
        /// available.
        /// </summary>
        /// <param name="olt">
        /// <see cref="OltCommunication"/> object for the OLT receiving the
        /// request.
        /// </param>
        /// <param name="timeoutMs">
        /// The maximum number of milliseconds to wait for a response to be
        /// received.
        /// </param>
        /// <returns>
        /// Object describing the response.  Returns a null response if the
        /// operation timed out.
        /// </returns>
        /// <remarks>
        /// This method can throw a <see cref="SendMessageException"/> exception
        /// if an error occurred.
        /// </remarks>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                    olt.Send(this, new OltMultiPartAutonomousTestResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request to a specific OLT, blocking until response is
        /// available.
        /// </summary>
        /// <param name="olt">
        /// <see cref="OltCommunication"/> object for the OLT receiving the
        /// request.
        /// </param>
        /// <param name="timeoutMs">
        /// The maximum number of milliseconds to wait for a response to be
        /// received.
        /// </param>
        /// <returns>
        /// Object describing the response.  
        /// </returns>
        /// <remarks>
        /// This method can throw a <see cref="SendMessageException"/> exception
        /// if an error occurred, or timed out.
        /// </remarks>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Compares only the entries of the lists, not the objects themselves.
        /// </summary>
        public bool Equals(OltMultiPartAutonomousTestRequest other)
        {
            if (other == null)
                return false;

            return this.ResponseLengths.EntriesEqual(other.ResponseLengths);
        }
        /// <summary>
        /// Writes the entries back to back with no count in front, so the receiver works out the
        /// count from the message length.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            for (int i = 0; i < this.ResponseLengths.Count; i++)
            {
                writer.Write((UInt16)this.ResponseLengths[i]);
            }
        }

        /// <summary>
        /// Reads ushorts until the stream ends. An odd trailing byte makes ReadUInt16 fail, which
        /// becomes MessageUnpackException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            

            try
            {
                this.ResponseLengths.Clear();
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    UInt16 value = reader.ReadUInt16();
                    this.ResponseLengths.Add(value);
                }
                
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ResponseLengths");
            }
        
        }
        /// <summary>
        /// Two bytes for each entry; three entries give 6 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += 2 * this.ResponseLengths.Count;
            return result;
        }
        
        public OltMultiPartAutonomousTestRequest Clone()
        {
            OltMultiPartAutonomousTestRequest clone = new OltMultiPartAutonomousTestRequest();

            // The cloned list keeps the same bounds, so the setter's bounds check passes.
            clone.ResponseLengths = this.ResponseLengths.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Result class for send operation to access request and response
        /// typed correctly.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the general result so Request and Response can be returned as this message's
            /// own types.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) { }

            /// <summary>
            /// Request that was just sent.
            /// </summary>
            public new OltMultiPartAutonomousTestRequest Request
            {
                get { return (OltMultiPartAutonomousTestRequest)base.Request; }
            }

            /// <summary>
            /// Received response.
            /// </summary>
            public new OltMultiPartAutonomousTestResponse Response
            {
                get { return (OltMultiPartAutonomousTestResponse)base.Response; }
            }
        }
    }
}
