using Ixnedex.Host.MessageFramework;
using Utilities;
using System;
using System.IO;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// src message object. This is the raw message structure.
    /// </summary>
    public class GetOltEponStrobesParametersRequestBase : PackableNotifyBase, IEquatable<GetOltEponStrobesParametersRequestBase>
    {  
        ///<summary>
        /// Port
        ///</summary>
        private PortLabel port;

        /// <summary>
        /// Constructor
        /// </summary>
        public GetOltEponStrobesParametersRequestBase()
        {
            // Port starts non-null so Pack, Equals and Unpack can use it unchecked.
            this.port = new PortLabel();
        }

        /// <summary>
        /// Construction Constructor
        /// </summary>
        public GetOltEponStrobesParametersRequestBase (PortLabel port) : 
                this()
        {
            this.Port = port;
        }

        /// <summary>
        /// GetOltEponStrobesParameters Request Port
        /// <para>Port of the OLT.</para>
        /// <para>Length: 64</para>
        /// </summary>        
        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                // The equality check comes before the null check, so a null value is only rejected
                // when it differs from the current Port.
                if ( value == this.Port )
                {
                    return;
                }
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        #region IEquatable<GetOltEponStrobesParametersRequestBase> Members

        /// <summary>
        /// Determines whether the specified <see cref="GetOltEponStrobesParametersRequestBase"/> is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="other">The <see cref="GetOltEponStrobesParametersRequestBase"/> to compare with the current <see cref="object"/>.</param>
        /// <returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
        public bool Equals(GetOltEponStrobesParametersRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            if ( !this.Port.Equals(other.Port) )
            {
                return false;
            }

            return true;
        }

        #endregion
        /// <summary>
        /// Pack the object to a byte array.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }

        /// <summary>
        /// Unpack the object from a byte array.
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="MessageUnpackException">If there is a problem decoding the data</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Port is unpacked into the existing instance; any failure becomes a
                // MessageUnpackException naming "Port".
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
        }
        /// <summary>
        /// Returns the byte length of the object once packed.
        /// </summary>
        /// <returns>The length in bytes.</returns>
        public virtual int GetByteLength()
        {
            int returnValue = 0; 

            // Must match Pack: the packed body is only the 8-byte PortLabel.
            returnValue += 8; //PortLabel
            return returnValue;
        }
    }
}
