using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Gathers information about an OLT
    /// </summary>
    public sealed class GetOltInformationResponse : PackableBase, IMessageResponse, IEquatable<GetOltInformationResponse>
    {
        /// <summary>
        /// Never null. The constructor creates it and the setter rejects null, so Pack, Unpack,
        /// Equals and Clone can use it directly.
        /// </summary>
        private Ixnedex.Host.Messages.Tip.Structures.OltInfo info;

        /// <summary>
        /// OLT information structure
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.OltInfo Info
        {
            get { return info; }
            set
            {
                // Rejecting null here keeps that rule in place. Without it, a later Pack or Unpack
                // would throw on a null reference.
                if(value == null) { throw new ArgumentNullException(); }
                info = value; 
            }
        }


        /// <summary>
        /// Create a new instance of GetOltInformationResponse
        /// </summary>
        public GetOltInformationResponse()
        {
            // Created up front so that Unpack can fill it in place.
            info = new Ixnedex.Host.Messages.Tip.Structures.OltInfo();
        }
        

        ushort IMessagePart.MessageID
        {
            // This must equal GetOltInformationDescriptor.MessageID, which is 7.
            get { return 0x0007; }
        }

        /// <summary>
        /// Check for equality with another instance of GetOltInformationResponse
        /// </summary>
        /// <param name="other">instance to compare to this for equality</param>
        /// <returns>true if they are equal. false otherwise</returns>
        public bool Equals(GetOltInformationResponse other)
        {
            // A null argument is never equal. Otherwise equality is delegated to OltInfo.
            if (other == null) return false;
			return this.Info.Equals(other.Info);

        }

        /// <summary>
        /// Pack this GetOltInformationResponse to a stream
        /// </summary>
        /// <param name="writer">binary writer to write the binary stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // The payload is the packed OltInfo alone, with nothing before or after it.
            this.Info.Pack(writer);
        }

        /// <summary>
        /// Unpack data from a stream to create a GetOltInformationResponse
        /// </summary>
        /// <param name="reader">binary reader that has access to the packed data</param>
        public override void Unpack(BinaryReader reader)
        {
            // Fills the existing Info object instead of replacing it. Any reference to Info held
            // elsewhere sees the new values.
            this.Info.Unpack(reader);
        }

        /// <summary>
        /// Get the unpacked size of this message. This value can be cached as messages are immutable.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            int length = 0;
            // The size comes entirely from OltInfo, so it changes whenever that structure's layout
            // changes.
            length += this.Info.GetByteLength();

            return length;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        public GetOltInformationResponse Clone()
        {
            GetOltInformationResponse copy = new GetOltInformationResponse();
			// Uses OltInfo.Clone so that the copy does not share the structure with this instance.
			// Assigning it through the setter also checks for null.
			copy.Info = this.Info.Clone();

            return copy;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
