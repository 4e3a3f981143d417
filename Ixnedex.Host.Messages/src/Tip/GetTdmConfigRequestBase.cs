using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class has all the properties which are passed to the PON in all possible 
    /// requests related to GetTdmConfig.
    /// </summary>
    public class GetTdmConfigRequestBase : PackableNotifyBase, IEquatable<GetTdmConfigRequestBase>
    {
        /// <summary>
        /// Holds the port identifying field, which is the only field of this message type.
        /// </summary>
        private PortLabel port;

        /// <summary>
        /// Create an instance of this class using the default values.
        /// The argument-free constructor for this class instantiates all its fields using the default values (generally 0, "", false)
        /// or, in the case of message structure or buffer fields, invokes the argument-free constructors for those types.
        /// </summary>
        public GetTdmConfigRequestBase()
        {
            port = new PortLabel();
        }


        /// <summary>
        /// Create an instance of this class using the local fields.  This constructor invokes the default
        /// constructor and then sets its properties to the values provided in its arguments.
        /// </summary>
        /// <param name="port">This parameter is used to set the corresponding property. \sa Port.Port</param>
        public GetTdmConfigRequestBase(PortLabel port)
            : this()
        {
            Port = port;
        }



        /// <summary>
        /// Port
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                // The equality test runs before the null test, so assigning null while the port is
                // null returns silently.
                if (value == Port)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                port = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Compare this instance of this class to another; return true if those items are the same.
        /// </summary>
        /// <param name="other">The other item.</param>
        public bool Equals(GetTdmConfigRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            return Port.Equals(other.Port);
        }

        /// <summary>
        /// Packs the object into a BinaryWriter.
        /// </summary>
        /// <param name="writer">The byte writer to use to output the packed class.</param>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }


        /// <summary>
        /// Unpacks object from a BinaryReader.
        /// </summary>
        /// <param name="reader">The reader that contains the packed class.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                 // Fills the existing PortLabel in place, so Port listeners get no change event.
                 Port.Unpack(reader);
            }
            catch (Exception)
            {    
                 throw new MessageUnpackException("Port");               
            }

        }
        /// <summary>
        /// Returns the size of this object's serialized representation.
        /// </summary>
        public virtual int GetByteLength()
        {
            int retVal = 0;

            // The PortLabel takes eight bytes on the wire, the same size counted by
            // GetTdmConfigResponseBase.
            retVal += 8;

            return retVal;
        }
    }
}
