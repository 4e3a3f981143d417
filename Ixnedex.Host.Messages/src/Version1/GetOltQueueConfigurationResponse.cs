namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;




    /// <summary>
    ///This message allows an ONU to read the OLT Queue Configuration. The OLT Queue Configuration can done by ONU or OLT software.
    /// </summary>
    public class GetOltQueueConfigurationResponse : GetOltQueueConfigurationResponseBase,IMessageResponse, ICloneable, IEquatable<GetOltQueueConfigurationResponse>
    {
        // message transmission types

        ushort IMessagePart.MessageID
        {
            get
            {
                // Same ID as the request, 258, so the pair is matched as one get exchange.
                return 258;
            }
        }

        #region IEquatable<GetOltQueueConfigurationResponse> Members

        /// <summary>
        /// Determines if the contents of this object and the contents of another object of the 
        /// <see cref="GetOltQueueConfigurationResponse"/> type are the same.
        /// 
        /// This equality includes all elements but does not include any individual statistics in the messages
        /// as those are not serialized in the message anyways.
        /// </summary>
        /// <param name="other">The other <see cref="GetOltQueueConfigurationResponse"/> object to compare to.</param>
        /// <returns>True if the objects are identical, false otherwise.</returns>
        public bool Equals(GetOltQueueConfigurationResponse other)
        {
            // test for null, test the runtime type equals this object.
            if (other == null)
            {
                return false;
            }
            
            // Equality is left to the base, which holds the three queue configurations.
            return 

                base.Equals(other);
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// Packer/bulk copy version of a byte serializer for <see cref="GetOltQueueConfigurationResponse"/>
        /// </summary>
        /// <param name="writer">The existing <see cref="System.IO.BinaryWriter"/></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            
            // Serialization is left entirely to the base.
            base.Pack(writer);

        }

        /// <summary>
        /// Packer/bulk copy version of a byte deserializer for <see cref="GetOltQueueConfigurationResponse"/>
        /// </summary>
        /// <param name="reader">The existing <see cref="System.IO.BinaryReader"/></param>
        public override void Unpack(BinaryReader reader)
        {
            
            // Deserialization is left entirely to the base, which keeps the byte order matching
            // Pack.
            base.Unpack(reader);

        }



        /// <summary>
        /// Get the serialized byte length for this GetOltQueueConfigurationResponse
        /// </summary>
        public override int GetByteLength()
        {
            // get the base length since we include it.
            int result = base.GetByteLength();
            // Same as the base length, since this type adds no fields.
            return result;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Create an exact replica of this type.
        /// This replica IS a deep copy of all the components of this type.
        /// 
        /// Note that this relies on the tree after up to using a copy constructor.
        /// </summary>
        /// <returns>The newly created replica.</returns>
        public new GetOltQueueConfigurationResponse Clone()
        {
            GetOltQueueConfigurationResponse other = new GetOltQueueConfigurationResponse();
            
            // Each configuration is cloned, so the copy does not share objects with this response.
            other.UpUni = this.UpUni.Clone();
            other.DnUni = this.DnUni.Clone();
            other.DnMulti = this.DnMulti.Clone();

            return other;
        }

        /// <summary>
        /// Create an exact replica of this type.
        /// This replica IS a deep copy of all the components of this type.
        /// 
        /// Note that this relies on the tree after up to using a copy constructor.
        /// </summary>
        /// <returns>The newly created replica.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Create a matching request as a base to start work from.
        /// </summary>
        /// <returns>The new request, set according to just this response.</returns>
        public SetOltQueueConfigurationRequest ToSetRequest()
        {
            SetOltQueueConfigurationRequest otherMessage = new SetOltQueueConfigurationRequest();
            // The configurations are cloned, so editing the new set request leaves this response
            // unchanged.
            otherMessage.UpUni = this.UpUni.Clone();
            otherMessage.DnUni = this.DnUni.Clone();
            otherMessage.DnMulti = this.DnMulti.Clone();
            return otherMessage;
        }
    }
}
