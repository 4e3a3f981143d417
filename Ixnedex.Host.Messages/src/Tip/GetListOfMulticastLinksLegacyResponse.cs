using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// List of multicast links (legacy)
    /// 
    /// A multicast link is a port that sends replicated multicast and or broadcast traffic. Optionally, is can
    /// also send unicast traffic. The OLT will thus send a single copy of every frame to the multicast links,
    /// which can then split the traffic to multiple ports. The OLT will stop this thus splitting of multicast
    /// traffic, if a multicast link no longer has multicast listeners, in order to avoid overloading of
    /// downstream links.
    /// 
    /// On Telnet, this is a typical command, with the exact same output. On Windows Host, data will need to be
    /// coalesced onto a collection of individual mac addresses.
    /// </summary>
    public class GetListOfMulticastLinksLegacyResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetListOfMulticastLinksLegacyResponse>, ICloneable
    {
        private BoundedList<MacAddress> links;

        #region Constructors (1) 

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetListOfMulticastLinksLegacyResponse()
            : base() 
        { 
            this.links = new BoundedList<MacAddress>();
        }
        #endregion Constructors 

        #region Links
        public BoundedList<MacAddress> Links
        {
            get
            {
                return this.links;
            }

            set
            {
                if (value == this.Links)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The replacement list must keep the same entry bounds, so the limits chosen in
                // the constructor stay in force.
                if (value.MinimumEntries != this.links.MinimumEntries || value.MaximumEntries != this.links.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.links = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Links"));
            }
        }
        #endregion

        #region MessageID

        /// <summary>
        /// Message ID of this message part.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 263;
            }
        }
        #endregion

        #region Methods (4) 

        #region Equals (1) 

        /// <summary>
        /// Typesafe Equals function.
        /// </summary>
        /// <param name="other">Other GetListOfMulticastLinksLegacyResponse.</param>
        /// <returns>True if all fields are equal, false otherwise.</returns>
        public bool Equals(GetListOfMulticastLinksLegacyResponse other)
        {
            if (other == null)
            {
                return false;
            }
            
            // Compares the list entries, not the list references.
            return this.Links.EntriesEqual(other.Links);
        }
        #endregion 

        #region Pack (1) 

        /// <summary>
        /// Writes the byte serialization of this object using a given BinaryWriter.
        /// </summary>
        /// <param name="writer">BinaryWriter to write bytes to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Entries are written one after another with no count prefix; Unpack finds the end
            // from the stream length.
            for (Int32 i = 0; i < this.Links.Count; i++)
            {
                this.Links[i].Pack(writer);
            }
        }
        #endregion 

        #region Unpack (1) 

        /// <summary>
        /// Reads the byte serialization of this object using a given BinaryReader.
        /// </summary>
        /// <param name="reader">BinaryReader to read bytes from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Thrown if message could not be unpacked.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Clearing first makes unpacking replace the list instead of appending to it.
                this.Links.Clear();
                // Reads MAC addresses until the stream ends, so the body must be the last thing in
                // the stream. A trailing partial entry throws, and a BoundedList that rejects an
                // entry past its maximum throws too.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    MacAddress tempVal = new MacAddress();
                    tempVal.Unpack(reader);
                    this.Links.Add(tempVal);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Links");
            }
        }
        #endregion 

        #region GetByteLength (1) 

        /// <summary>
        /// Retrieves the size in bytes of this object's packed byte array.
        /// </summary>
        /// <returns>The size of this object's packed byte array.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            // Each MacAddress packs to 6 bytes; for example, 3 links give 18 bytes.
            length += 6 * this.Links.Count;

            return length;
        }
        #endregion 

        #region Clone, Copyable

        /// <summary>
        /// Creates a copy of the GetListOfMulticastLinksLegacyResponse.
        /// </summary>
        /// <returns>A new GetListOfMulticastLinksLegacyResponse.</returns>
        public GetListOfMulticastLinksLegacyResponse Clone()
        {
            GetListOfMulticastLinksLegacyResponse ret = new GetListOfMulticastLinksLegacyResponse();
            // The list clone keeps the same bounds, which the Links setter requires.
            ret.Links = this.Links.Clone();
            return ret;
        }

        /// <summary>
        /// Creates a copy of the GetListOfMulticastLinksLegacyResponse.
        /// </summary>
        /// <returns>A new GetListOfMulticastLinksLegacyResponse.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #endregion Methods 
    }
}
