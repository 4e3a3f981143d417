using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Returns the shaper weights for the specified direction
    /// </summary>
    public class GetShaperDropDownWeightsResponseBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, IEquatable<GetShaperDropDownWeightsResponseBase> 
    {
        #region field definitions
        /// <summary>
        /// The Dir property and this field are the ID field that the paired request and response
        /// must agree on when a send result is checked.
        /// </summary>
        private Structures.Direction dir;
        /// <summary>
        /// Seven weights, both minimum and maximum, so the list length is fixed and no count is
        /// written on the wire.
        /// </summary>
        private MessageFramework.BoundedList<ushort> weights;
        #endregion field definitions


        #region constructors
        /// <summary>
        /// Create a new instance of GetShaperDropDownWeightsResponseBase with default values for all fields
        /// </summary>
        public GetShaperDropDownWeightsResponseBase()
            :base()
        {
            dir = Structures.Direction.Upstream;
            // The bounds (7, 7) set here are the ones the Weights setter later demands of any
            // replacement list.
            weights = new MessageFramework.BoundedList<ushort>(7, 7);
        }

        /// <summary>
        /// Create a new instance of GetShaperDropDownWeightsResponseBase from a known set of values
        /// </summary>
        public  GetShaperDropDownWeightsResponseBase(Structures.Direction dir, IList<ushort> weights)
            :this()
        {
            Dir = dir;
            // Entries are copied into the list created by this(), which keeps the seven-entry
            // bounds in place.
            Weights.SetEntries(weights);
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
                // Setting the same direction again raises no PropertyChanged event.
                if (object.Equals(value, this.Dir))
                    return; 
                
                dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir")); 
            }                          
        }

        /// <summary>
        /// Value "weights" of the message.
        /// Gets or sets the value weights, which is UInt16[7].
        /// </summary>
        public MessageFramework.BoundedList<ushort> Weights 
        {
            get 
            { 
                return weights;
            }
            set 
            { 
                // Assigning the same list instance again is a no-op and raises no event.
                if (object.ReferenceEquals(value, this.Weights))
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must have the same seven-entry bounds, so the packed length
                // stays as GetByteLength reports.
                if (value.MinimumEntries != this.weights.MinimumEntries || value.MaximumEntries != this.weights.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                weights = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Weights")); 
            }                          
        }
        #endregion properties


        #region equality testing

        /// <summary>
        /// Determines if this object equals another object.  The test returns false if other is null, or
        /// if other cannot be cast to type GetShaperDropDownWeightsResponseBase
        /// Otherwise tests all fields except constants.
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True if other has the same field values</returns>
        public bool Equals(GetShaperDropDownWeightsResponseBase other)
        {
            if (other == null)
                return false;

            // Weights are compared entry by entry, not by list reference, so a cloned list still
            // counts as equal.
            return   object.Equals(Dir, other.Dir) 
                  && this.Weights.EntriesEqual(other.Weights) 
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

            // Weights is a fixed sized list of ushort
            for (int weightsIdx = 0; weightsIdx < this.Weights.Count; weightsIdx++)
            {
                // Each weight is written as two bytes in the BinaryWriter's little-endian order.
                writer.Write(this.Weights[weightsIdx]);
            }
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
                // The byte is cast straight to Direction without a range check, so an undefined
                // value still unpacks.
                Dir = (Structures.Direction)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Dir");
            }

            // Weights is a fixed sized list of ushort
            try
            {
                // The loop reads as many entries as the list holds, seven, reusing the existing
                // list rather than replacing it.
                for (int weightsIdx = 0; weightsIdx < this.Weights.Count; weightsIdx++)
                {
                    this.Weights[weightsIdx] = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                // A short stream fails partway through, so earlier weights may already have been
                // overwritten when this is thrown.
                throw new MessageFramework.MessageUnpackException("Weights");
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

            // Weights is a fixed length list of ushort
            retVal += 7 * 2;

            // 1 byte for Dir plus 7 × 2 bytes for the weights gives 15.
            return retVal;
        }
        #endregion packing and unpacking

    }
}
