/*
 * Request message 0x1B, which carries a target link MAC address and raw EAP frame bytes. Each Send
 * or TrySend overload pairs this request with a new TransmitEapFrameResponse, passes both to
 * olt.Send and wraps the outcome in SendResult. SendResult throws when a successful response's
 * Link differs from the request's Link. The TrySend overloads return the result as it is; the Send
 * overloads first raise any error through ThrowErrorExceptions. On the wire, the link is followed
 * by the frame bytes with no length prefix, so the frame runs to the end of the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class TransmitEapFrameRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<TransmitEapFrameRequest>
    {
        // Fields
        private MacAddress link;
        /// <summary>
        /// Created with default bounds; the ToSend setter only accepts a replacement list with the
        /// same bounds.
        /// </summary>
        private BoundedList<byte> toSend;
        
        // Constructors
        public TransmitEapFrameRequest()
        {
            this.link = new MacAddress();
            
            this.toSend = new BoundedList<byte>();
        }
        
        /// <summary>
        /// The Link setter throws on a null link; the bytes are appended to the empty list that
        /// this() creates.
        /// </summary>
        public TransmitEapFrameRequest(MacAddress link, IEnumerable<byte> toSend) : this()
        {
            this.Link = link;
            this.ToSend.AddRange(toSend);
        }
        
        public TransmitEapFrameRequest(MacAddress link, params byte[] toSend) : this()
        {
            this.Link = link;
            this.ToSend.AddRange(toSend);
        }
        
        // Field Properties
        public MacAddress Link
        {
            get { return this.link; }
            set
            {
                // Assigning the current value returns before the null check and raises no
                // PropertyChanged event.
                if (value == this.Link)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                this.link = value;
                
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        
        public BoundedList<byte> ToSend
        {
            get { return this.toSend; }
            set
            {
                if (value == this.ToSend)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != this.toSend.MinimumEntries ||
                        value.MaximumEntries != this.toSend.MaximumEntries)
                {
                    // Keeping both bounds equal means the entry limits of the original list also
                    // apply to any replacement.
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                
                this.toSend = value;
                
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ToSend"));
            }
        }
        
        
        // MessageID
        ushort IMessagePart.MessageID { get { return 0x1B; } }
        
        // Methods
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new empty response is supplied on every call, so olt.Send has a response object to
            // fill.
            return new SendResult(olt.Send(this, new TransmitEapFrameResponse()));
        }
        
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            // Same as TrySend, except that an error result is thrown instead of returned.
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // Same as the plain overload, with the timeout passed through to olt.Send.
            return new SendResult(olt.Send(this, new TransmitEapFrameResponse(), timeout));
        }
        
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TransmitEapFrameResponse(), timeoutMs));
        }
        
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public bool Equals(TransmitEapFrameRequest other)
        {
            if (other == null)
            {
                return false;
            }
            
            // The frame is compared by its entries; Link uses MacAddress.Equals.
            return this.Link.Equals(other.Link) &&
                    this.ToSend.EntriesEqual(other.ToSend);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
            // Bytes are written one by one with no count, so the reader relies on the stream
            // ending.
            for (int packable2Index = 0; packable2Index < this.ToSend.Count; packable2Index++)
            {
                writer.Write((byte)this.ToSend[packable2Index]);
            }
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
            
            try
            {
                this.ToSend.Clear();
                // GetByteLength counts 6 bytes for Link, so a 10-byte body leaves 4 frame bytes
                // for this loop.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte tempByte; tempByte = reader.ReadByte();
                    this.ToSend.Add(tempByte);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ToSend");
            }
        }
        
        /// <summary>
        /// 6 link bytes plus one per frame byte; a 4-byte frame gives 10.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            
            // Link Length
            byteLength += 6;
            
            // ToSend Length
            byteLength += this.ToSend.Count;
            
            return byteLength;
        }
        
        public TransmitEapFrameRequest Clone()
        {
            var clone = new TransmitEapFrameRequest();
            
            // Both fields are cloned, so changes to the clone's Link or list do not reach this
            // request.
            clone.Link = this.Link.Clone();
            clone.ToSend = this.ToSend.Clone();
            
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        
        // Nested Types
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The check only runs for successful sends, because the response Link is compared
                // only then.
                if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                }
                
            }
            
            public new TransmitEapFrameRequest Request
            {
                // The cast relies on TrySend always passing this request type to olt.Send.
                get { return (TransmitEapFrameRequest)base.Request; }
            }

            public new TransmitEapFrameResponse Response
            {
                get { return (TransmitEapFrameResponse)base.Response; }
            }
        }
    }
}
