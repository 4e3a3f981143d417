using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// OLT pulls attributes from the ONU.
    /// </summary>
    public sealed partial class GetOnuInformationResponse : PackableBase, IMessageResponse, IEquatable<GetOnuInformationResponse>
    {
        private MacAddress linkMac;
        /// <summary>
        /// Like linkMac, this field is never null: it is set in the constructor and the setter
        /// rejects null.
        /// </summary>
        private LinkInformationBase info;

        /// <summary>
        /// Creates a new, empty instance of a GetOnuInformationResponse.
        /// </summary>
        public GetOnuInformationResponse()
        {
            linkMac = new MacAddress();
            info = new LinkInformationBase();
        }


        /// <summary>
        /// The ONU LinkID to handle this request.
        /// </summary>
        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                linkMac = value;
            }
        }

        public LinkInformationBase Info
        {
            get { return info; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                info = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            // 363 is 0x16B, the same message ID as the request.
            get { return 363; }
        }

        /// <summary>
        /// Returns true if the provided object is semantically the same as this instance.
        /// </summary>
        /// <param name="other">The object to compare to this class for equality.</param>
        /// <returns>True if the provided object is semantically the same as this instance. False if the provided object is semantically different as this instance, or if it is not the same type.</returns>
        public bool Equals(GetOnuInformationResponse other)
        {
            if (((object)other) == null)
                return false;
            // Two responses are equal only when both the MAC and the information match.
            return (LinkMac.Equals(other.LinkMac) && Info.Equals(other.Info));
        }


        /// <summary>
        /// Writes this packable class to a given binary writer.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is the 6-byte MAC followed by the information. Unpack reads the
            // fields in this same order, so the two methods must change together.
            LinkMac.Pack(writer);
            Info.Pack(writer);
        }


        /// <summary>
        /// Reads a new instance of this packable class from the given binary reader.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.IO.EndOfStreamException"></exception>
        /// <exception cref="System.IO.IOException"></exception>        
        public override void Unpack(BinaryReader reader)
        {
            LinkMac.Unpack(reader);
            // Reads into the existing Info object, so what is decoded depends on the type already
            // held in the field.
            Info.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes required to hold this object, in its current state.
        /// </summary>
        /// <returns>The total number of bytes required to store this object.</returns>
        public int GetByteLength()
        {
            Int32 returnValue = 0;
            // The fixed 6 bytes of the MAC, plus the current size of the information. For example,
            // if Info reports 10 bytes, the total is 16.
            returnValue += 6;
            returnValue += Info.GetByteLength();
            return returnValue;
        }


        /// <summary>
        /// Returns a deep copy of the GetOnuInformationResponse.
        /// </summary>
        /// <returns>A deep copy of the GetOnuInformationResponse.</returns>
        public GetOnuInformationResponse Clone()
        {
            GetOnuInformationResponse rtv = new GetOnuInformationResponse();
            rtv.LinkMac = LinkMac.Clone();
            // Both members are cloned, so the copy shares no objects with the original.
            rtv.Info = Info.Clone();
            return rtv;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
