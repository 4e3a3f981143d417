using System;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GetOnuQueueConfiguration Response
    /// GetOnuQueueConfiguration Fields:
    /// OnuMac
    /// UpLinksCount
    /// UpLinks
    /// DnPortsCount
    /// DnPorts
    /// FloodingQueueSizesCount
    /// FloodingQueueSizes
    /// </summary>
    public class GetOnuQueueConfigurationResponse : GetOnuQueueConfigurationResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuQueueConfigurationResponse>
    {
        /// <summary>
        /// Message ID as given in the message table.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // This ID must equal the request's for the framework to pair them.
            get { return 0x0057; }
        }


        /// <summary>
        /// Tests if two GetOnuQueueConfigurationResponses are of equal value.
        /// </summary>
        /// <param name="other">The other GetOnuQueueConfigurationResponse to test for equality.</param>
        /// <returns>True if the two objects are of equal value.</returns>
        public bool Equals(GetOnuQueueConfigurationResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // Null is filtered here. All field comparison is done by the base class.
            return base.Equals(other);
        }



        #region IBytePackable Members


        /// <summary>
        /// Serializes this GetOnuQueueConfigurationResponse binary data and writes it to a BinaryWriter.
        /// </summary>
        /// <param name="writer">BinaryWriter object to serialize this message to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The response adds nothing beyond the base fields, so packing, unpacking and length
            // are delegated unchanged.
            base.Pack(writer);


        }

        /// <summary>
        /// Deserializes a GetOnuQueueConfigurationResponse from binary data read from the specified BinaryReader.
        /// </summary>
        /// <param name="reader">BinaryReader to read message binary data from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);



        }

        #endregion


        #region IOledPackable Members


        /// <summary>
        /// Gets the length in bytes of this GetOnuQueueConfigurationResponse in its serialized form.
        /// </summary>
        /// <returns>Length in bytes of this GetOnuQueueConfigurationResponse in its serialized form.</returns>
        public override int GetByteLength()
        {
            int len = base.GetByteLength();

            return len;
        }
        #endregion







        /// <summary>
        /// Gets a new GetOnuQueueConfigurationResponse object that holds a deep copy of the state of this object.
        /// </summary>
        /// <returns>A GetOnuQueueConfigurationResponse object that holds a deep copy of the state of this object.</returns>
        public new GetOnuQueueConfigurationResponse Clone()
        {
            var ret = new GetOnuQueueConfigurationResponse();
            // The count fields are not copied, since they come from the lists. Each list is cloned
            // so the copy owns its own entries.
            ret.OnuMac = this.OnuMac.Clone();
            ret.UpLinks = this.UpLinks.Clone();
            ret.DnPorts = this.DnPorts.Clone();
            ret.FloodingQueueSizes = this.FloodingQueueSizes.Clone();



            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }




        /// <summary>
        /// Gets a new SetOnuQueueConfigurationRequest object with the same ID and data fields as this GetOnuQueueConfigurationResponse, which may be passed as the request 
        /// to this message to identify the request type to the messaging framework.
        /// </summary>
        /// <returns>A request object with the same ID and data fields as this GetOnuQueueConfigurationResponse.</returns>
        public SetOnuQueueConfigurationRequest ToSetRequest()
        {
            var ret = new SetOnuQueueConfigurationRequest();
            ret.OnuMac = this.OnuMac.Clone();
            // The lists are cloned rather than shared, so editing the Set request leaves this
            // response untouched.
            ret.UpLinks = this.UpLinks.Clone();
            ret.DnPorts = this.DnPorts.Clone();
            ret.FloodingQueueSizes = this.FloodingQueueSizes.Clone();
            return ret;
        }

    }
}
