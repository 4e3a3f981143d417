using System;
using System.IO;
using System.Linq;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Returns the shaper weights for the specified direction
    /// </summary>
    public class GetShaperDropDownWeightsRequestBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, IEquatable<GetShaperDropDownWeightsRequestBase> 
    {
        #region field definitions
        /// <summary>
        /// Direction is the only field, which makes this layout a one-byte message.
        /// </summary>
        private Structures.Direction dir;
        #endregion field definitions


        #region constructors
        /// <summary>
        /// Create a new instance of GetShaperDropDownWeightsRequestBase with default values for all fields
        /// </summary>
        public GetShaperDropDownWeightsRequestBase()
            :base()
        {
            dir = Structures.Direction.Upstream;
        }

        /// <summary>
        /// Create a new instance of GetShaperDropDownWeightsRequestBase from a known set of values
        /// </summary>
        public  GetShaperDropDownWeightsRequestBase(Structures.Direction dir)
            :this()
        {
            // This goes through the property, so PropertyChanged is raised only when dir differs
            // from the Upstream default.
            Dir = dir;
        }
        #endregion constructors


        #region properties
        /// <summary>
        /// Value "dir" of the message.
        /// Gets or sets the value dir, which is Direction.
        /// </summary>
        public Structures.Direction Dir 
        {
            get 
            { 
                return dir;
            }
            set 
            { 
                if (object.Equals(value, this.Dir))
                    return; 
                
                dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir")); 
            }                          
        }
        #endregion properties


        #region equality testing

        /// <summary>
        /// Determines if this object equals another object.  The test returns false if other is null, or
        /// if other cannot be cast to type GetShaperDropDownWeightsRequestBase
        /// Otherwise tests all fields except constants.
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True if other has the same field values</returns>
        public bool Equals(GetShaperDropDownWeightsRequestBase other)
        {
            if (other == null)
                return false;

            // Direction is the only field compared.
            return   object.Equals(Dir, other.Dir) 
                  ;
        }


        #endregion equality testing

        #region packing and unpacking
        /// <summary>
        /// A Message Framework helper function to convert message fields to wire format
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function is created by the Message Framework.  It is called by the MessageFramework in order to produce
        /// a binary version of this field, or message, that can be used to communicate with the ONU.
        /// </para>
        /// </remarks>
        public override void Pack(BinaryWriter writer)
        {
            // Dir is a value of type Ixnedex.Host.Messages.Version1.Structures.Direction
            writer.Write((byte)Dir);
        }

        /// <summary>
        /// A Message Framework helper function to convert message fields from wire format to a message
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function is created by the Message Framework.  It is called by the MessageFramework in order to produce
        /// a binary version of this field, or message, that can be used to communicate with the ONU.
        /// </para>
        /// </remarks>
        public override void Unpack(BinaryReader reader)
        {
            // Dir and is a value of type Ixnedex.Host.Messages.Version1.Structures.Direction
            try
            {
                // An out-of-range byte still becomes a Direction value, because the cast performs
                // no validation.
                Dir = (Structures.Direction)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Dir");
            }
        }

        /// <summary>
        /// Return the number of bytes used when this message is packed
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method returns the length that the message is when packed for transmission.
        /// This length doesn't include any of the overhead necessary for transmission
        /// </para>
        /// </remarks>
        /// <returns>The number of bytes that the message is when packed for transmission</returns>
        public virtual int GetByteLength() 
        {
            int retVal = 0;

            // Dir is a value of type Ixnedex.Host.Messages.Version1.Structures.Direction
            retVal += 1;

            // The result is always 1 byte, the Dir value.
            return retVal;
        }
        #endregion packing and unpacking

    }
}
