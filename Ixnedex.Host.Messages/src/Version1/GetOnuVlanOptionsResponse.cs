using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region MessageDefinition
    /// <summary>
    /// Response half of message 163, carrying the ONU together with its alternate VLAN options.
    /// </summary>
    public class GetOnuVlanOptionsResponse : GetOnuVlanOptionsResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuVlanOptionsResponse>
    {
        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetOnuVlanOptionsResponse()
        {
        }
        #endregion

        #region IMessagePart Members

            ushort IMessagePart.MessageID
        {
            get
            {
                // Shares ID 163 with the request.
                return 163;
            }
        }

        #endregion

        #region IEquatable<GetOnuVlanOptionsResponse> Members

        /// <summary>
        /// Indicates whether the current object's value is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object value is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetOnuVlanOptionsResponse other)
        {
            // ReSharper disable ConditionIsAlwaysTrueOrFalse
            if (ReferenceEquals(other, null))
                // ReSharper restore ConditionIsAlwaysTrueOrFalse
                return false;

            return base.Equals(other);
        }

        #endregion

        #region PackableBase<GetOnuVlanOptionsResponse> Members

        /// <summary>
        /// Packs the current object into the provided stream using the provided writer.
        /// </summary>
        /// <param name="writer">The writer to use to write values to the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the stream to fill the current object using the provided reader.
        /// </summary>
        /// <param name="reader">The reader to use to read values from the stream.</param>
        /// <exception cref="MessageUnpackException">An error occurred while unpacking data.</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length in bytes.
        /// </summary>
        /// <returns>The length of the current object in bytes.</returns>
        public override int GetByteLength()
        {
            int result = 0;

            result += base.GetByteLength();

            return result;
        }

        #endregion

        #region Cloning
        /// <summary>
        /// Clones this instance.
        /// </summary>
        public GetOnuVlanOptionsResponse Clone()
        {
            // Copies every field so the clone can be changed without affecting this instance.
            var retv = new GetOnuVlanOptionsResponse();
            retv.Onu = Onu.Clone();
            retv.AltEthType = AltEthType;
            retv.UseUp = UseUp;
            retv.UseDown = UseDown;
            return retv;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Conversions
        
        /// <summary>
        /// Converts this message to its associated request message.
        /// </summary>
        /// <returns>An appropriate request message containing the ID fields from this response.</returns>
        public SetOnuVlanOptionsRequest ToSetRequest()
        {
            // Copies all current option values, so sending the result writes back what was just
            // read.
            var request = new SetOnuVlanOptionsRequest();
            request.Onu = Onu.Clone();
            request.AltEthType = AltEthType;
            request.UseUp = UseUp;
            request.UseDown = UseDown;
            return request;
        }
        #endregion

        #endregion
    }
}
