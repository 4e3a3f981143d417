using System;
using System.IO;
using MessageFramework = Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response message GetAggregateBandwidth(370)
    /// </summary>
    /// <remarks>
    /// Manage egress aggregate bandwidth limit on an OLT port.
    /// </remarks>
    public class GetAggregateBandwidthResponse :
        GetAggregateBandwidthResponseBase, 
        MessageFramework.IMessageResponse, 
        MessageFramework.IMessagePart,
        MessageFramework.IBytePackable,
        Utilities.IPackable,
        Utilities.IHasByteLength,
        ICloneable,
        IEquatable<GetAggregateBandwidthResponse>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public
        GetAggregateBandwidthResponse()
        {
        }
                #region IMessagePart Members

        /// <summary>
        /// The command opcode for the GetAggregateBandwidth(370) response message.
        /// </summary>
        /// <value>
        /// The command opcode for the GetAggregateBandwidth(370) response message.
        /// </value>
        ushort MessageFramework.IMessagePart.MessageID
        {
            // Shares opcode 370 with the request; the direction of the message tells them apart.
            get { return 370; }
        }
        #endregion
        #region IEquatable<GetAggregateBandwidthResponse> Members
        /// <summary>
        /// Determines if &lt;paramref name=&quot;o&quot;/&gt; is equal to this instance. Returns
        /// true if the ID field values are equal.
        /// </summary>
        /// <param name="other">Message to compare to this message.</param>
        public bool Equals(GetAggregateBandwidthResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // Only base-class fields are compared; this class adds none.
            return // base class compare
                base.Equals(other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs all fields in the object to the provided BinaryWriter.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(
            BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks all fields in the required fields in the object to the provided BinaryWriter.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(
            BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of this object in bytes.
        /// </summary>
        /// <returns>Length of this object.</returns>
        public override int GetByteLength()
        {
            int global__result = 0;
            global__result += base.GetByteLength();
            return global__result;
        }

        #endregion

        #region ICloneable<GetAggregateBandwidthResponse> Members

        /// <summary>
        /// Returns a new instance with identical field values.
        /// </summary>
        /// <returns>New identical instance.</returns>
        public GetAggregateBandwidthResponse Clone()
        {
            var result = new GetAggregateBandwidthResponse();
                        // Both port and parameters are cloned so the copy owns its own values.
                        result.Port = this.Port.Clone();
            result.Param = this.Param.Clone(); 
            
            return result;
        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #region Converter operators
        /// <summary>
        /// Converts from response message to request message.
        /// </summary>
        /// <returns>Resulting message.</returns>
        public SetAggregateBandwidthRequest ToSetRequest()
        {
            // Lets a value read from the device be written back unchanged with the set message,
            // opcode 371.
            var retval = new SetAggregateBandwidthRequest();

            retval.Port = this.Port.Clone();
            retval.Param = this.Param.Clone();
            
            return retval;
        }
        #endregion
    }
}
