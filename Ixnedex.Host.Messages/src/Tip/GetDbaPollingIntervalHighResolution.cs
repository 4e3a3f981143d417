/*
 * Defines the 0x162 request and response pair exchanged with an OLT. The request carries a port
 * label. The response carries that port label plus eight 16-bit rates. Each Send or TrySend
 * overload hands the connection the request and a fresh empty response to fill. It then wraps the
 * outcome in a SendResult, which rejects a successful reply whose port differs from the request's.
 * Base classes hold the fields, raise PropertyChanged on change, and pack to a fixed-length
 * layout. Derived classes add the message ID, cloning, and conversion to the matching set
 * messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Fields shared by the polling interval request; a port label is its only field.
    /// </summary>
    public class GetDbaPollingIntervalHighResolutionRequestBase : PackableNotifyBase, IEquatable<GetDbaPollingIntervalHighResolutionRequestBase>
    {
        /// <summary>
        /// Never null: the constructor creates a default label and the setter rejects null, so Pack
        /// and Unpack can call into it without checks.
        /// </summary>
        PortLabel port;

        public GetDbaPollingIntervalHighResolutionRequestBase()
            : base()
        {
            // A default label is created so that Unpack can fill this instance in place, rather
            // than building a new one.
            this.port = new PortLabel();
        }

        public GetDbaPollingIntervalHighResolutionRequestBase(PortLabel port)
            : this()
        {
            // Goes through the setter, so a null port throws here rather than being stored.
            this.Port = port;
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                // Tested before the null check, so assigning the label already held returns
                // quietly without raising PropertyChanged.
                if (value == this.Port) return;
                if (value == null) throw new ArgumentNullException();
                port = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }


        /// <summary>
        /// Equality rests only on Port, the sole field; a null argument gives false rather than
        /// throwing.
        /// </summary>
        public bool Equals(GetDbaPollingIntervalHighResolutionRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                return Port.Equals(other.Port);
            }
        }

        /// <summary>
        /// The write order must stay the same as the read order in Unpack, or a round trip misreads
        /// the bytes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Port.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Any failure inside the label's own Unpack is replaced by a MessageUnpackException
            // naming Port, and the original exception is not kept.
            try { Port.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Port"); }
        }

        /// <summary>
        /// Virtual so a derived message can add the length of its own fields; the request below
        /// adds nothing.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            // 8 bytes, the packed size of the port label.
            result += 8;
            return result;
        }
    }


    /// <summary>
    /// The message actually sent to the OLT; it adds no fields of its own, only the message ID,
    /// sending, cloning and conversion.
    /// </summary>
    public class GetDbaPollingIntervalHighResolutionRequest : GetDbaPollingIntervalHighResolutionRequestBase, IMessageRequest, IEquatable<GetDbaPollingIntervalHighResolutionRequest>
    {
        public GetDbaPollingIntervalHighResolutionRequest()
            : base()
        {

        }

        /// <summary>
        /// Creates a new instance of the GetDbaPollingIntervalHighResolutionRequest Message class.
        /// </summary>
        public GetDbaPollingIntervalHighResolutionRequest(PortLabel port)
            : this()
        {
            Port = port;

        }

        #region IMessagePart Members

        /// <summary>
        /// Implemented explicitly, so the ID is reached only through IMessagePart; the response
        /// class reports the same 0x162.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x162; }
        }


        #endregion

        /// <summary>
        /// Errors from the exchange come back inside the result rather than being thrown, except a
        /// port mismatch, which the SendResult constructor throws even here.
        /// </summary>
        public GetDbaPollingIntervalHighResolutionRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            var result = olt.Send(this, new GetDbaPollingIntervalHighResolutionResponse());
            return new GetDbaPollingIntervalHighResolutionRequest.SendResult(result);
        }

        /// <summary>
        /// Same exchange as TrySend, but ThrowErrorExceptions turns a failed result into an
        /// exception before returning.
        /// </summary>
        public GetDbaPollingIntervalHighResolutionRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Same as the plain TrySend, but passes the timeout through to the connection's Send.
        /// </summary>
        public GetDbaPollingIntervalHighResolutionRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = olt.Send(this, new GetDbaPollingIntervalHighResolutionResponse(), timeout);
            return new GetDbaPollingIntervalHighResolutionRequest.SendResult(result);
        }

        public GetDbaPollingIntervalHighResolutionRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Millisecond form of the timeout overload; it behaves like the TimeSpan version
        /// otherwise.
        /// </summary>
        public GetDbaPollingIntervalHighResolutionRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = olt.Send(this, new GetDbaPollingIntervalHighResolutionResponse(), timeoutMs);
            return new GetDbaPollingIntervalHighResolutionRequest.SendResult(result);
        }

        public GetDbaPollingIntervalHighResolutionRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Delegates to the base comparison, so two requests are equal exactly when their ports are
        /// equal.
        /// </summary>
        public bool Equals(GetDbaPollingIntervalHighResolutionRequest other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                return base.Equals(other);
            }
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// The port is cloned so the copy and this request do not share one label object.
        /// </summary>
        public GetDbaPollingIntervalHighResolutionRequest Clone()
        {
            var result = new GetDbaPollingIntervalHighResolutionRequest();
            result.Port = (PortLabel)this.Port.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this Message into a SetResponse Message of matching ID.
        /// </summary>
        /// <returns>A SetResponse Message with a matching ID</returns>
        public SetDbaPollingIntervalHighResolutionResponse ToSetResponse()
        {
            // The port is cloned, so later edits to the set response do not change this request.
            return new SetDbaPollingIntervalHighResolutionResponse()
            {
                Port = (PortLabel)this.Port.Clone()
            };
        }


        /// <summary>
        /// Stores the send result parameters for a GetDbaPollingIntervalHighResolutionRequest
        /// message.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The check reads Response only when IsSuccess is true, so a failed exchange is
            /// returned without comparing ports.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) 
            {
                // The port plays the part of the Id, so a reply for another port fails the send
                // even when the OLT reports success.
                if (this.IsSuccess &&
                    !this.Request.Port.Equals(this.Response.Port))
                {
                    // Thrown from the constructor, so TrySend also throws on a mismatch and never
                    // returns the mismatched result.
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! Port value was {0}, is now {1}",
                        this.Request.Port,
                        this.Response.Port));
                }
            }

            public GetDbaPollingIntervalHighResolutionRequest Request
            {
                // Casts the base Request back to this message type for typed access by callers.
                get { return (GetDbaPollingIntervalHighResolutionRequest)base.Request; }
            }

            public GetDbaPollingIntervalHighResolutionResponse Response
            {
                get { return (GetDbaPollingIntervalHighResolutionResponse)base.Response; }
            }

        }
                      
    }


    /// <summary>
    /// Rates is fixed at exactly 8 entries, so Pack and Unpack need no count on the wire.
    /// </summary>
    public class GetDbaPollingIntervalHighResolutionResponseBase : PackableNotifyBase, IEquatable<GetDbaPollingIntervalHighResolutionResponseBase>
    {
        PortLabel port;
        /// <summary>
        /// Fixed-size list of eight 16-bit rates; its bounds are set once in the constructor and
        /// guarded by the setter.
        /// </summary>
        BoundedList<UInt16> rates;


        public GetDbaPollingIntervalHighResolutionResponseBase()
            : base()
        {
            this.port = new PortLabel();
            // Minimum and maximum are both 8, and the Rates setter, Pack and GetByteLength all
            // depend on that.
            this.rates = new BoundedList<UInt16>(8,8);
        }

        public GetDbaPollingIntervalHighResolutionResponseBase(PortLabel port
            ,IList<UInt16> rates
            )
            : this()
        {
            // The port is set first through its setter, so a null port throws before any rates are
            // copied.
            this.Port = port;
            // SetEntries fills the existing 8-entry list, so the list given must meet its bounds.
            this.Rates.SetEntries(rates);
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == this.Port) return;
                if (value == null) throw new ArgumentNullException();
                port = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public BoundedList<UInt16> Rates
        {
            get { return rates; }
            set
            {
                // Assigning the list already held returns early without checking bounds or raising
                // an event.
                if (value == this.Rates) return;
                if (value == null) throw new ArgumentNullException();
                // Any replacement list must also be bounded to exactly 8 entries, so the fixed
                // wire layout still holds.
                if (value.MinimumEntries != rates.MinimumEntries ||
                    value.MaximumEntries != rates.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                rates = value;
                
                this.OnPropertyChanged(new PropertyChangedEventArgs("Rates"));
            }
        }


        public bool Equals(GetDbaPollingIntervalHighResolutionResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                // Rates are compared with EntriesEqual rather than by list reference, so two
                // separate lists holding the same eight values count as equal.
                return
                    Port.Equals(other.Port) &&
 (Rates.EntriesEqual(other.Rates))
;
            }
        }

        /// <summary>
        /// Layout is the packed port label, then each rate in list order. With eight rates this
        /// gives 8 + 8 × 2 = 24 bytes, matching GetByteLength.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Port.Pack(writer);
            // No count is written; the reader assumes eight 16-bit values.
            for(int i=0; i<Rates.Count; i++)
            {
                // BinaryWriter writes each UInt16 as 2 bytes, least significant first.
                writer.Write(Rates[i]);
            }
        }

        /// <summary>
        /// Reads in the same order Pack writes: port first, then the rates.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                // The original exception is dropped; only the field name Port reaches the caller.
                throw new MessageUnpackException("Port");
            }
            
            try
            {
                // Loops over the current Count, which the bounds keep at 8, overwriting entries in
                // place.
                for (int i = 0; i < Rates.Count; i++)
                {
                    // A stream that ends early makes ReadUInt16 throw; the entries overwritten
                    // before that point keep their new values, and the error names Rates.
                    Rates[i] = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Rates");
            }
            
        }

        /// <summary>
        /// Virtual so the derived response could add fields; it currently adds none, so the total
        /// stays at 24.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            // 8 bytes for the port label plus 16 for the rates, 8 entries of 2 bytes each, giving
            // 24.
            result += 8;
            result += 16;
            return result;
        }
    }


    /// <summary>
    /// The reply the connection fills for a 0x162 request; TrySend creates an empty one for each
    /// exchange.
    /// </summary>
    public class GetDbaPollingIntervalHighResolutionResponse : GetDbaPollingIntervalHighResolutionResponseBase, IMessageResponse, IEquatable<GetDbaPollingIntervalHighResolutionResponse>
    {
        public GetDbaPollingIntervalHighResolutionResponse()
            : base()
        {

        }

        #region IMessagePart Members

        /// <summary>
        /// Same ID as the request, which pairs the reply with its request.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x162; }
        }


        #endregion

        /// <summary>
        /// Defers to the base, so equal port and equal rate entries make two responses equal.
        /// </summary>
        public bool Equals(GetDbaPollingIntervalHighResolutionResponse other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                return base.Equals(other);
            }
        }

        /// <summary>
        /// Packing, unpacking and length simply defer to the base, because this class adds no wire
        /// fields.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }


        /// <summary>
        /// Builds a new response with default fields, then replaces them with cloned copies through
        /// the setters.
        /// </summary>
        public GetDbaPollingIntervalHighResolutionResponse Clone()
        {
            var result = new GetDbaPollingIntervalHighResolutionResponse();
            // Going through the setter means a null port would throw here; the port is never null,
            // so the clone always succeeds.
            result.Port = (PortLabel)this.Port.Clone();
            // Rates is cloned, so the copy's list is independent of this one.
            result.Rates = (BoundedList<UInt16>)this.Rates.Clone();
            
            // The returned copy shares no port or rate list objects with this response.
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this Message into a SetRequest Message of matching ID.
        /// </summary>
        /// <returns>A SetRequest Message with a matching ID</returns>
        public SetDbaPollingIntervalHighResolutionRequest ToSetRequest()
        {
            // Port and Rates are cloned, so editing the set request leaves this reply unchanged.
            return new SetDbaPollingIntervalHighResolutionRequest()
            {
                Port = (PortLabel)this.Port.Clone(),
                Rates = (BoundedList<UInt16>)this.Rates.Clone()
            };
        }


    }
}
