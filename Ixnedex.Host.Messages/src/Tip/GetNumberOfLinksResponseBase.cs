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
    public class GetNumberOfLinksResponseBase : PackableNotifyBase, IEquatable<GetNumberOfLinksResponseBase>
    {  
        ///<summary>
        /// Port
        ///</summary>
        private PortLabel port;
        ///<summary>
        /// Maximum Number of Links
        ///</summary>
        private ushort maxLinks; 

        /// <summary>
        /// Constructor
        /// </summary>
        public GetNumberOfLinksResponseBase()
        {
            // Port starts non-null; MaxLinks starts at zero until set or unpacked.
            this.port = new PortLabel();
            this.maxLinks = 0; 
        }

        /// <summary>
        /// Construction Constructor
        /// </summary>
        public GetNumberOfLinksResponseBase (PortLabel port, ushort maxLinks) : 
                this()
        {
            this.Port = port;
            this.MaxLinks = maxLinks;
        }

        /// <summary>
        /// GetNumberOfLinks Response Port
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
                // The equality check comes before the null check, so null is only rejected when it
                // differs from the current Port.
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
        /// <summary>
        /// GetNumberOfLinks Response Maximum Number of Links
        /// <para>Maximum number of links supported by the OLT.</para>
        /// </summary>        
        public ushort MaxLinks
        {
            get
            {
                return maxLinks;
            }
            set
            {
                if ( value == this.MaxLinks )
                {
                    return;
                }
                maxLinks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLinks"));
            }
        }

        #region IEquatable<GetNumberOfLinksResponseBase> Members

        /// <summary>
        /// Determines whether the specified <see cref="GetNumberOfLinksResponseBase"/> is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="other">The <see cref="GetNumberOfLinksResponseBase"/> to compare with the current <see cref="object"/>.</param>
        /// <returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
        public bool Equals(GetNumberOfLinksResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            if ( !this.Port.Equals(other.Port) )
            {
                return false;
            }
            if ( !this.MaxLinks.Equals(other.MaxLinks) )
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
            // MaxLinks is written as two bytes in BinaryWriter's little-endian order; Unpack must
            // read it the same way.
            writer.Write((UInt16)(MaxLinks));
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
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                // Assigned through the setter, so PropertyChanged fires only when the unpacked
                // value differs.
                MaxLinks = (UInt16)(reader.ReadUInt16());
            }
            catch (Exception)
            {
                // Any read failure, such as a stream ending before two bytes, is reported as a
                // failure on "MaxLinks".
                throw new MessageUnpackException("MaxLinks");
            }
        }
        /// <summary>
        /// Returns the byte length of the object once packed.
        /// </summary>
        /// <returns>The length in bytes.</returns>
        public virtual int GetByteLength()
        {
            int returnValue = 0; 

            // Must match Pack: 8 bytes of PortLabel plus 2 for MaxLinks gives 10.
            returnValue += 8; //PortLabel
            returnValue += 2; //UInt16: MaxLinks
            return returnValue;
        }
    }
}
