using System;
using System.ComponentModel; //INotifyPropertyChanged
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Encapsulates a GetListOfAllKnownLogicalLinksResponse message.
    /// </summary>
    public class GetListOfAllKnownLogicalLinksResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetListOfAllKnownLogicalLinksResponse>
    {
        private BoundedList<MacAddress> linkMacs;

        #region Construction and Initilaization        
        /// <summary>
        /// Creates a new GetListOfAllKnownLogicalLinksResponse object with all fields initialized to default values
        /// </summary>
        public GetListOfAllKnownLogicalLinksResponse()
        {
            // The list is built with its default bounds, and the LinkMacs setter later requires
            // any replacement to match them.
            this.linkMacs = new BoundedList<MacAddress>();
        }
        #endregion
        #region Public Properties        
        /// <summary>
        /// Gets or sets LinkMacs
        /// </summary>
        public BoundedList<MacAddress> LinkMacs
        {
            get { return linkMacs; }
            set
            {
                if (value == LinkMacs) { return; }//return success on unchanged value
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must have the same minimum and maximum as the current one;
                // otherwise the setter throws.
                if (value.MinimumEntries != linkMacs.MinimumEntries || value.MaximumEntries != linkMacs.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                linkMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));//Notify any listeners
            }
        }
        #endregion
        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get { return 0x0076; }
        }
        #endregion
        #region IEquatable<Message> Members
        /// <summary>
        /// Determines if an object is equal to this message.
        /// </summary>
        /// <param name="other">Object to compare to this message</param>
        /// <returns>True if input is a Message equal to this message; False otherwise.</returns>
        /// <overloads>This method provides compile-time type safety over the other Equals method</overloads>
        public bool Equals(GetListOfAllKnownLogicalLinksResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return LinkMacs.EntriesEqual(other.LinkMacs) ; 
        }
        #endregion
        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            // There is no count prefix; the receiver finds out how many entries there are only
            // from the payload length.
            for (int i = 0; i < LinkMacs.Count; i++) 
            { 
                LinkMacs[i].Pack(writer); 
            } 
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                LinkMacs.Clear();
                // The entries are read until the stream ends, so this relies on the stream holding
                // only this message's payload; a trailing partial address makes the read fail.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    MacAddress tmp = new MacAddress();
                    tmp.Unpack(reader);
                    LinkMacs.Add(tmp);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMacs");
            }
        }
        #endregion
        #region IHasByteLength Members
        public virtual int GetByteLength()
        {
            int totalLength = 0;
            // Each entry takes 6 bytes and there is no header, so 3 links give 18 bytes.
            totalLength += 6 * LinkMacs.Count;
            return totalLength;
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Performs a complete deep copy of this GetListOfAllKnownLogicalLinksResponse.
        /// </summary>
        /// <returns>A copy of this GetListOfAllKnownLogicalLinksResponse.</returns>
        public GetListOfAllKnownLogicalLinksResponse Clone()
        {
            GetListOfAllKnownLogicalLinksResponse clone = new GetListOfAllKnownLogicalLinksResponse();
            // The list is cloned before it is assigned, so the copy does not share entries with
            // the original.
            clone.LinkMacs = this.LinkMacs.Clone();
            return clone;
        }
        /// <summary>
        /// Implements ICloneable non-generic interface. Calls typesafe method.
        /// </summary>
        /// <returns>A copy of this message.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
