/*
 * Defines the response for message 535, which carries only the port label of the OLT EPON port. It
 * packs and unpacks that label, and compares and clones it.
 * StartUnicastDiscoveryRequest.SendResult compares this label with the request's label after a
 * successful send.
 */
using System;

using Ixnedex.Host.MessageFramework;
using Tip = Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sealed response type for message 535; the only state it holds is the echoed port label.
    /// </summary>
    public sealed class StartUnicastDiscoveryResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<StartUnicastDiscoveryResponse>
    {
        #region Private data members
        private Tip.Structures.PortLabel oltEponPort;
        #endregion
        #region Constructor
        /// <summary>
        /// A fresh label is created so that Unpack can fill it in place and the label is never
        /// null.
        /// </summary>
        public StartUnicastDiscoveryResponse()
        {
            this.oltEponPort = new Tip.Structures.PortLabel();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Uses the same non-null rule as the request, so a null label can never be assigned.
        /// </summary>
        public Tip.Structures.PortLabel OltEponPort
        {
            get
            {
                return this.oltEponPort;
            }
            set
            {
                if(value == null)
                    throw new ArgumentNullException();
                this.oltEponPort = value;
            }
        }
        #endregion
        #region IMessagePart Members

        /// <summary>
        /// Returns 535, the same ID as the request, and only through an IMessagePart reference.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 535; }
        }

        #endregion

        #region IEquatable<StartUnicastDiscoveryResponse> Members

        /// <summary>
        /// Null gives false; otherwise the result is decided by the port label's own Equals.
        /// </summary>
        public Boolean Equals(StartUnicastDiscoveryResponse other)
        {
            if (other == null)
                return false;
            else if(!this.OltEponPort.Equals(other.OltEponPort))
                return false;
            else
                return true;

        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// The packed form is just the port label, so its length equals the label's byte length.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.OltEponPort.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.OltEponPort.Unpack(reader);
        }


        public int GetByteLength()
        {
            int size = 0;
            size += this.OltEponPort.GetByteLength();
            return size;
        }

        #endregion
    
        #region ICloneable Members

        /// <summary>
        /// Returns a new response whose label comes from the label's Clone rather than the same
        /// reference.
        /// </summary>
        public StartUnicastDiscoveryResponse Clone()
        {
            StartUnicastDiscoveryResponse temp = new StartUnicastDiscoveryResponse();
            temp.OltEponPort = this.OltEponPort.Clone();
            return temp;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }       

        #endregion
    }
}
