using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to the add request; it carries only the echoed port.
    /// </summary>
    public sealed class AddTelbezoMulticastGroupsResponse
        : PackableBase, IMessageResponse, IEquatable<AddTelbezoMulticastGroupsResponse>
    {
        #region Members

        private TelbezoOnuPortLabel targetPort;

        #endregion // Members
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// - Initializes TargetPort to a default value
        /// </remarks>
        public AddTelbezoMulticastGroupsResponse()
        {
            // Always non-null, so Equals and Pack can use the port directly.
            targetPort = new TelbezoOnuPortLabel();
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {

                return targetPort;
            }
            set
            {
                // Null is rejected to keep the rule that the port is always set.
                if (value == null)
                    throw new ArgumentNullException();

                targetPort = value;
            }
        }

        #endregion Properties
        #region IMessagePart Implementation

        /// <summary>
        /// Get the Message ID for this message part
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)TipMessageType.AddTelbezoMulticastGroupsResponse;
            }
        }

        #endregion

        #region IEquatable Implementation

        /// <summary>Test for equality with another instance</summary>
        /// <param name="other">Instance to test for equality with this instance</param>
        /// <returns>True if all parameters are the same</returns>
        public bool Equals(AddTelbezoMulticastGroupsResponse other)
        {
            if (other == null)
                return false;

            return
                this.TargetPort.Equals(other.TargetPort);
        }

        #endregion IEquatable Implementation
        #region Pack/Unpack Methods

        /// <summary>
        /// Serialize the contents of this message part using a binary writer
        /// </summary>
        /// <param name="writer">BinaryWriter to serialize data</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is only the port, so GetByteLength counts only the port.
            this.TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpack the contents of this message part using a binary reader
        /// </summary>
        /// <param name="reader">BinaryReader to supply serialized data</param>
        public override void Unpack(BinaryReader reader)
        {
            this.TargetPort.Unpack(reader);
        }

        #endregion Pack/Unpack Methods
        #region IHasByteLength Implementation

        /// <summary>
        /// The number of bytes when this object is serialized.
        /// </summary>
        public int GetByteLength()
        {
            int bytes = 0;

            bytes += this.TargetPort.GetByteLength();

            return bytes;
        }

        #endregion // IHasByteLength Implementation
        #region Clone

        /// <summary>Create a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public AddTelbezoMulticastGroupsResponse Clone()
        {
            var outObj = new AddTelbezoMulticastGroupsResponse();

            outObj.TargetPort = this.TargetPort.Clone();

            return outObj;
        }

        /// <summary>Create a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion Clone
        #region Conversion Methods

        /// <summary>
        /// Convert the contents of this message part to a new object
        /// </summary>
        public DeleteTelbezoMulticastGroupsResponse ToDeleteResponse()
        {
            var outObj = new DeleteTelbezoMulticastGroupsResponse();

            outObj.TargetPort = this.TargetPort.Clone();

            return outObj;
        }

        #endregion Conversion Methods
    }
}
