using System;
using System.IO;

using OltCommunicationLib;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to GetMpcpDeregistrationTimeout, carrying the port and its current deregistration wait
    /// time.
    /// </summary>
    public sealed class GetMpcpDeregistrationTimeoutResponse : PackableBase, IMessageResponse, IEquatable<GetMpcpDeregistrationTimeoutResponse>
    {
        #region Fields

        private PortLabel port;
        private UInt32 waitTime;

        #endregion

        #region Constructors

        /// <summary>
        /// Initalizes a new instance of the Ixnedex.Host.Messages.Tip.GetMpcpDeregistrationTimeoutResponse class.
        /// </summary>
        public GetMpcpDeregistrationTimeoutResponse()
        {
            this.port = new PortLabel();
            // WaitTime defaults to zero, which the property documentation defines as deregistering
            // immediately.
            this.waitTime = 0;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the olt ePON port.
        /// </summary>
        public PortLabel Port
        {
            get
            {
                return this.port;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else
                {
                    this.port = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the timeout in miliseconds that the OLT waits after losing communications to deregister an ONU that is still up. Zero means deregister immediately.
        /// </summary>
        public UInt32 WaitTime
        {
            get
            {
                return this.waitTime;
            }
            set
            {
                this.waitTime = value;
            }
        }

        #endregion

        #region IEquatable<GetMpcpDeregistrationTimeoutResponse> Members

        /// <summary>
        /// Determines wither the specified GetMpcpDeregistrationTimeout instance equals the current instance.
        /// </summary>
        /// <param name="other">The GetMpcpDeregistrationTimeoutResponse object to compare to the current instance</param>
        /// <returns>true if the specified GetMpcpDeregistrationTimeoutResponse instance equals the current instance; otherwise false.</returns>
        public bool Equals(GetMpcpDeregistrationTimeoutResponse other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                // Two responses are equal only when both the port and the wait time match.
                return this.Port.Equals(other.Port)
                && this.WaitTime.Equals(other.WaitTime);
            }
        }

        #endregion

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get { return (ushort)MessageID.GetMpcpDeregistrationTimeout; }
        }

        #endregion

        #region PackableBase Overrides

        /// <summary>
        /// Packs the GetMpcpDeregistrationTimeoutResponse instance into the byte stream.
        /// </summary>
        /// <param name="writer">Byte stream to write into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order of Pack and Unpack must match: the port label first, then WaitTime as a
            // four-byte value written in little-endian order by BinaryWriter.
            this.Port.Pack(writer);
            writer.Write(this.WaitTime);
        }

        /// <summary>
        /// Unpacks the GetMpcpDeregistrationTimeoutResponse byte stream and populates the GetMpcpDeregistrationTimeoutResponse instance.
        /// </summary>
        /// <param name="reader">Byte stream to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Port.Unpack(reader);
            this.WaitTime = reader.ReadUInt32();
        }

        /// <summary>
        /// Returns packed size of a GetMpcpDeregistrationTimeoutResponse instance.
        /// </summary>
        /// <returns>Byte length of GetMpcpDeregistrationTimeoutResponse</returns>
        public int GetByteLength()
        {
            int size = 0;
            size += this.Port.GetByteLength();
            // This 4 is the size of the UInt32 WaitTime. For example, a 2-byte port label gives a
            // total of 6 bytes.
            size += 4;
            return size;
        }

        /// <summary>
        /// Returns a copy of GetMpcpDeregistrationTimeoutResponse instance.
        /// </summary>
        /// <returns>Copy of GetMpcpDeregistrationTimeoutResponse</returns>

        public new GetMpcpDeregistrationTimeoutResponse Clone()
        {
            GetMpcpDeregistrationTimeoutResponse clone = new GetMpcpDeregistrationTimeoutResponse();
            clone.Port = this.Port.Clone();
            clone.WaitTime = this.WaitTime;
            return clone;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Converts a Response class parameter into a Request class parameter
        /// </summary>
        /// <returns> A Request class with the same parameters as the Response class </returns>
        public SetMpcpDeregistrationTimeoutRequest ToSetRequest()
        {
            // Builds a set request holding the values read back, which lets a read setting be
            // re-applied or edited.
            SetMpcpDeregistrationTimeoutRequest request = new SetMpcpDeregistrationTimeoutRequest();

            request.Port = this.Port.Clone();
            request.WaitTime = this.WaitTime;
            return request;
        }
    }
}
