using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class defines the response to a SetTdmConfigRequest. This request is used to set all the TDM configuration
    /// on the PON.
    /// </summary>
    public class SetTdmConfigResponse : GetTdmConfigRequestBase, IMessageResponse, IEquatable<SetTdmConfigResponse>
    {


        /// <summary>
        /// Create an instance of this class using the default values.
        /// The argument-free constructor for this class instantiates all its fields using the default values (generally 0, "", false)
        /// or, in the case of message structure or buffer fields, invokes the argument-free constructors for those types.
        /// </summary>
        public SetTdmConfigResponse()
        {}





        /// <summary>
        /// Message id required as part of the IMessagePart interface
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Must equal the request's ID 631 so that the reply is matched to its request.
            get { return 631; }
        }

        /// <summary>
        /// Compare this instance of this class to another; return true if those items are the same.
        /// </summary>
        /// <param name="other">The other item.</param>
        public bool Equals(SetTdmConfigResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // Only the port is compared, because the response carries only the port.
            return base.Equals(other) && true;
        }

        /// <summary>
        /// Packs the object into a BinaryWriter.
        /// </summary>
        /// <param name="writer">The byte writer to use to output the packed class.</param>
        ///
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }


        /// <summary>
        /// Unpacks object from a BinaryReader.
        /// </summary>
        /// <param name="reader">The reader that contains the packed class.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the size of the byte representation of this class.
        /// </summary>
        public override int GetByteLength()
        {

            // Only the 8-byte port is carried, so the length is 8.
            int retVal = base.GetByteLength();

            return retVal;
        }



        /// <summary>
        /// Returns a deep copy of this instance of this message class
        /// </summary>
        public new SetTdmConfigResponse Clone()
        {
            SetTdmConfigResponse retVal = new SetTdmConfigResponse();


            // Only Port exists on this type, so cloning it copies the whole message.
            retVal.Port = this.Port.Clone();


            return retVal;
        }


        object ICloneable.Clone()
        {
            return Clone();
        }



        /// <summary>
        /// Creates an instance of the request message class for this response and sets its fields according to this
        /// object's fields.
        /// </summary>
        public GetTdmConfigRequest ToGetRequest()
        {
            GetTdmConfigRequest retVal = new GetTdmConfigRequest();

            // The port is cloned so the new request owns its own PortLabel.
            retVal.Port = this.Port.Clone();

            return retVal;
        }
    }
}
