/*
 * Defines the request for message 535. It holds a port label and four numeric parameters, packs
 * and unpacks them in a fixed binary order, compares and clones field by field, and sends itself
 * over an OltCommunication. Each Send overload pairs the request with a fresh
 * StartUnicastDiscoveryResponse for the reply to fill. The result is wrapped in SendResult, which
 * checks that the reply echoed the same port label.
 */
using System;

using Ixnedex.Host.MessageFramework;
using Tip = Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class StartUnicastDiscoveryRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<StartUnicastDiscoveryRequest>
    {
        #region Private data members
        /// <summary>
        /// Never null after construction, because the constructor creates one and the property
        /// setter rejects null.
        /// </summary>
        private Tip.Structures.PortLabel oltEponPort;
        private Byte iterationCount;
        private UInt16 iterationDelay;
        private UInt32 discoveryWindowSize;
        private UInt16 initialDelay;
        #endregion
        #region Constructor
        /// <summary>
        /// Starts with a new port label and all numeric parameters at zero.
        /// </summary>
        public StartUnicastDiscoveryRequest()
        {
            this.oltEponPort = new Tip.Structures.PortLabel();
            this.iterationCount = 0x00;
            this.iterationDelay = 0x00;
            this.discoveryWindowSize = 0x00U;
            this.initialDelay = 0x00;
        }
        #endregion
        #region Properties
        public Tip.Structures.PortLabel OltEponPort
        {
            get
            {
                return this.oltEponPort;
            }
            set
            {
                // Null is refused so that Pack, Equals, Clone and GetByteLength can call members
                // on the label without checking it first.
                if(value == null)
                    throw new ArgumentNullException();
                this.oltEponPort = value;
            }
        }
        public Byte IterationCount
        {
            get
            {
                return this.iterationCount;
            }
            set
            {
                this.iterationCount = value;
            }
        }
        public UInt16 IterationDelay
        {
            get
            {
                return this.iterationDelay;
            }
            set
            {
                this.iterationDelay = value;
            }
        }
        public UInt32 DiscoveryWindowSize
        {
            get
            {
                return this.discoveryWindowSize;
            }
            set
            {
                this.discoveryWindowSize = value;
            }
        }
        public UInt16 InitialDelay
        {
            get
            {
                return this.initialDelay;
            }
            set
            {
                this.initialDelay = value;
            }
        }
        #endregion
        #region Send method definition
        /// <summary>
        /// Sends with the connection's default timeout; the new response object is the one the
        /// reply is read into.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new StartUnicastDiscoveryResponse()));
        }
        
        /// <summary>
        /// Same as the plain overload, but passes a TimeSpan timeout through to the connection.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new StartUnicastDiscoveryResponse(), timeout));
        }
        
        /// <summary>
        /// Same again, with the timeout given as a number of milliseconds.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new StartUnicastDiscoveryResponse(), timeoutMs));
        }

        /// <summary>
        /// Wraps a send result with typed Request and Response views and validates the echoed ID
        /// field on construction.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base (result)
            {
                // Only on success is the port label compared. A mismatch throws
                // IDFieldMismatchException out of the Send call itself, with both values in the
                // message. A failed send is returned without this check.
                if (this.IsSuccess && !this.Request.OltEponPort.Equals(this.Response.OltEponPort)) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}", this.Request.OltEponPort, this.Response.OltEponPort));
                }
            }

            /// <summary>
            /// Hides the base property with a typed cast; the cast throws InvalidCastException if
            /// the base holds some other request type.
            /// </summary>
            public new StartUnicastDiscoveryRequest Request 
            {
                get
                {
                    return (StartUnicastDiscoveryRequest)base.Request;
                }
            }

            /// <summary>
            /// Typed cast of the base response, with the same InvalidCastException risk as Request.
            /// </summary>
            public new StartUnicastDiscoveryResponse Response 
            {
                get
                {
                    return (StartUnicastDiscoveryResponse)base.Response;
                }
            }
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Explicit interface member, so the ID 535 is visible only through an IMessagePart
        /// reference.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 535; }
        }

        #endregion

        #region IEquatable<StartUnicastDiscoveryRequest> Members

        /// <summary>
        /// Returns false for null and at the first field that differs. Otherwise all five fields
        /// are equal and it returns true.
        /// </summary>
        public Boolean Equals(StartUnicastDiscoveryRequest other)
        {
            if (other == null)
                return false;
            else if(!this.OltEponPort.Equals(other.OltEponPort))
                return false;
            else if(!this.IterationCount.Equals(other.IterationCount))
                return false;
            else if(!this.IterationDelay.Equals(other.IterationDelay))
                return false;
            else if(!this.DiscoveryWindowSize.Equals(other.DiscoveryWindowSize))
                return false;
            else if(!this.InitialDelay.Equals(other.InitialDelay))
                return false;
            else
                return true;

        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Wire order is port label, then 1, 2, 4 and 2 bytes. BinaryWriter writes the multi-byte
        /// values little-endian, so for example an IterationDelay of 300 goes out as 0x2C 0x01.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.OltEponPort.Pack(writer);
            writer.Write(this.IterationCount);
            writer.Write(this.IterationDelay);
            writer.Write(this.DiscoveryWindowSize);
            writer.Write(this.InitialDelay);
        }

        /// <summary>
        /// Must read in exactly the order Pack writes; the label is filled in place rather than
        /// replaced.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.OltEponPort.Unpack(reader);
            this.IterationCount = reader.ReadByte();
            this.IterationDelay = reader.ReadUInt16();
            this.DiscoveryWindowSize = reader.ReadUInt32();
            this.InitialDelay = reader.ReadUInt16();
        }


        /// <summary>
        /// Port label length plus 1 + 2 + 4 + 2, which is 9 bytes for the byte, two UInt16 and one
        /// UInt32 fields that Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int size = 0;
            size += this.OltEponPort.GetByteLength();
            size += 1;
            size += 2;
            size += 4;
            size += 2;
            return size;
        }

        #endregion
    
        #region ICloneable Members

        /// <summary>
        /// Builds a new request and copies each value across; the label goes through its own Clone
        /// instead of sharing the same reference.
        /// </summary>
        public StartUnicastDiscoveryRequest Clone()
        {
            StartUnicastDiscoveryRequest temp = new StartUnicastDiscoveryRequest();
            temp.OltEponPort = this.OltEponPort.Clone();
            temp.IterationCount = this.IterationCount;
            temp.IterationDelay = this.IterationDelay;
            temp.DiscoveryWindowSize = this.DiscoveryWindowSize;
            temp.InitialDelay = this.InitialDelay;
            return temp;
        }

        /// <summary>
        /// Explicit ICloneable form that returns the typed clone as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }       

        #endregion
    }
}
