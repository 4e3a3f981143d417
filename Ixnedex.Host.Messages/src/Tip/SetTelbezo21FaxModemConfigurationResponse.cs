using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set TELBEZO 2.1 Fax/Modem Configuration Response
    /// </summary>
    public class SetTelbezo21FaxModemConfigurationResponse : GetTelbezo21FaxModemConfigurationRequestBase, IMessageResponse, IEquatable<SetTelbezo21FaxModemConfigurationResponse>, ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the SetTelbezo21FaxModemConfigurationResponse class.
        /// </summary>
        public SetTelbezo21FaxModemConfigurationResponse()
            : base()
        {
        }

        /// <summary>
        /// Message ID 621 is shared with the Set request through the descriptor, and must match it
        /// for responses to be paired.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 621; }
        }

        /// <summary>
        /// Check to see if this object is equal to some other.
        /// </summary>
        /// <param name="other"> 
        /// The object to compare against.
        /// </param>
        /// <returns>
        /// True if the objects are equal
        /// </returns>
        public bool Equals(SetTelbezo21FaxModemConfigurationResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // The response adds no fields of its own, so equality is just the ONU address from the
            // base class.
            return base.Equals(other);
        }

        /// <summary>
        /// Writes the object to a BinaryWriter using the standard EPON serialization.
        /// </summary>
        /// <param name="writer">
        /// The BinaryWriter to write the serialization to.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            
        }

        /// <summary>
        /// Reads the object from a BinaryReader using the standard EPON serialization.
        /// </summary>
        /// <param name="reader">
        /// The BinaryReader to read the serialization from.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
            
        }

        /// <summary>
        /// Gets the length of the object in bytes when serialized.
        /// </summary>
        /// <returns>
        /// The length of the object in bytes when serialized.
        /// </returns>
        public override int GetByteLength()
        {
            // With nothing added to the base, the packed length stays at the six bytes of the ONU
            // address.
            int ret = base.GetByteLength();
            
            return ret;
        }

        /// <summary>
        /// Creates a deep copy of the object.
        /// </summary>
        /// <returns>
        /// A copy of the object.
        /// </returns>
        public SetTelbezo21FaxModemConfigurationResponse Clone()
        {
            SetTelbezo21FaxModemConfigurationResponse result = new SetTelbezo21FaxModemConfigurationResponse();
            // The address is cloned so the copy and the original do not share one mutable
            // MacAddress.
            result.TargetOnu = TargetOnu.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Converts this response to a Get request for the same ONU.
        /// </summary>
        /// <returns>
        /// The Get request for the same ONU.
        /// </returns>
        public GetTelbezo21FaxModemConfigurationRequest ToGetRequest()
        {
            // The Get request is built from a cloned address so later edits to this response do
            // not reach it.
            GetTelbezo21FaxModemConfigurationRequest result = new GetTelbezo21FaxModemConfigurationRequest();
            result.TargetOnu = TargetOnu.Clone();
            return result;
        }
    }
}
