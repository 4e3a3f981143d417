using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Base class for the GetSlaPriorityBlockSizeResponse message. Provides data fields and packing/unpacking functionality
    /// </summary>
    public class GetSlaPriorityBlockSizeResponseBase : PackableNotifyBase, IEquatable<GetSlaPriorityBlockSizeResponseBase>
    {
        /// <summary>
        /// The value of the GetSlaPriorityBlockSizeResponse.Bundle.NumPriLinks property
        /// </summary>
        private BoundedList<Byte> numPriLinks;

        /// <summary>
        /// The value of the GetSlaPriorityBlockSizeResponse.Bundle.NumNonDbaLinks property
        /// </summary>
        private Byte numNonDbaLinks;

        /// <summary>
        /// Constructor for GetSlaPriorityBlockSizeResponseBase.
        /// </summary>
        public GetSlaPriorityBlockSizeResponseBase()
        {
            // The list is fixed at exactly 8 entries, minimum and maximum both 8, which is why
            // Pack and Unpack loop over Count with no length prefix.
            this.numPriLinks = new BoundedList<System.Byte>(8, 8);
            this.numNonDbaLinks = (Byte)0U;
        }
            
        /// <summary>
        /// Constructor for GetSlaPriorityBlockSizeResponseBase with field initialization
        /// </summary>
        /// <param name="numPriLinks">initial value of the NumPriLinks property. </param>
        /// <param name="numNonDbaLinks">initial value of the NumNonDbaLinks property. </param>
        public GetSlaPriorityBlockSizeResponseBase(IList<Byte> numPriLinks, Byte numNonDbaLinks)
            : this()
        {
            // SetEntries fills the existing bounded list, so the 8-entry bounds still apply to the
            // values passed in.
            this.NumPriLinks.SetEntries(numPriLinks);
            this.NumNonDbaLinks = numNonDbaLinks;
        }

        /// <summary>
        /// The value of the NumPriLinks property of GetSlaPriorityBlockSizeResponse.Bundle.NumPriLinks
		/// </summary>
        public BoundedList<Byte> NumPriLinks
        {
            get
            {
                return this.numPriLinks;
            }
            set
            {
                if ((object)value != (object)this.NumPriLinks)
                {
                    if((object)value == null) { throw new ArgumentNullException();}
                    // A replacement list must keep the bounds of 8 and 8, so the packed size stays
                    // fixed at 9 bytes.
                    if(value.MinimumEntries != numPriLinks.MinimumEntries || value.MaximumEntries != numPriLinks.MaximumEntries)
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }
                    this.numPriLinks = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("NumPriLinks"));
                }
            }
        }

        /// <summary>
        /// The value of the NumNonDbaLinks property of GetSlaPriorityBlockSizeResponse.Bundle.NumNonDbaLinks
		/// </summary>
        public Byte NumNonDbaLinks
        {
            get
            {
                return this.numNonDbaLinks;
            }
            set
            {
                if (value != this.NumNonDbaLinks)
                {
                    this.numNonDbaLinks = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("NumNonDbaLinks"));
                }
            }
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current GetSlaPriorityBlockSizeResponseBase.
        /// </summary>
        /// <param name="other">The other object to compare with</param>
        /// <returns></returns>
        public bool Equals(GetSlaPriorityBlockSizeResponseBase other)
        {
            if((object)other == null) { return false; }
            
            // The lists are compared by their entries rather than by reference.
            return 
                NumPriLinks.EntriesEqual(other.NumPriLinks) &&
                NumNonDbaLinks.Equals(other.NumNonDbaLinks);
        }

        /// <summary>
        /// Packs the message into the specified binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Each of the 8 entries is written as one byte with no count in front, followed by
            // NumNonDbaLinks, giving 9 bytes in all.
            for (int i = 0; i < NumPriLinks.Count; i++)
                        writer.Write((Byte)NumPriLinks[i]);
            writer.Write(NumNonDbaLinks);
        }

        /// <summary>
        /// Unpacks the message from the specified binary stream. This method overwrites all data in this message part with the data from the stream.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try 
            {
                 // Entries are overwritten in place, relying on the list always holding 8 items; a
                 // stream shorter than 8 bytes fails as "NumPriLinks".
                 for (int i = 0; i < NumPriLinks.Count; i++)
                    NumPriLinks[i] = reader.ReadByte();
            }
            catch(Exception) { throw new MessageUnpackException("NumPriLinks"); }
            try { NumNonDbaLinks = reader.ReadByte(); }
            catch(Exception) { throw new MessageUnpackException("NumNonDbaLinks"); }
        }

        /// <summary>
        /// Returns 8 bytes for the list plus 1 for NumNonDbaLinks, 9 in all, which must match Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            //Length of NumPriLinks
            length += 8;

            //Length of NumNonDbaLinks
            length += 1;

            return length;
        }
    }
}
