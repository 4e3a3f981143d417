using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set/get ONU IGMP in snooping parameters.
    /// Includes Snooping qualifiers and forwarding mode.
    /// </summary>
    public sealed class SetOnuIgmpSnoopingParametersResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetOnuIgmpSnoopingParametersResponse>
    {
        #region IMessagePart Members

        /// <summary>
        /// Must stay equal to the request's ID 138 so the reply is matched to the set request.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return (ushort)138; }
        }

        #endregion

        /// <summary>
        /// The reply carries only the ONU; the send result compares it with the request's ONU to
        /// confirm which unit answered.
        /// </summary>
        private MacAddress onu;
        /// <summary>
        /// Target ONU
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }



        #region IEquatable<SetOnuIgmpSnoopingParametersResponse> Members

        /// <summary>
        /// Determines equality between two SetOnuIgmpSnoopingParametersResponse objects.
        /// </summary>
        /// <param name="other">The object to compare against.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public bool Equals(SetOnuIgmpSnoopingParametersResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return (Onu.Equals(other.Onu));
        }

        #endregion

        #region BasePackable overrides

        /// <summary>
        /// Packs the object to a C-Style byte array.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write the C-Style byte array to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is just the 6-byte MAC, which matches GetByteLength.
            Onu.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from a C-Style byte array.
        /// </summary>
        /// <param name="reader">The BinaryReader to read the C-Style byte array from.</param>
        public override void Unpack(BinaryReader reader)
        {
            Onu.Unpack(reader);
        }

        /// <summary>
        /// Get length as packed C-Style byte array.
        /// </summary>
        /// <returns>The length of the packed C-Style byte array.</returns>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            return length;
        }

        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetOnuIgmpSnoopingParametersResponse()
            :
            base()
        {
            onu = new MacAddress();
        }

        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>A new instance cloned from this instance.</returns>
        public SetOnuIgmpSnoopingParametersResponse Clone()
        {
            // The ONU is cloned, so the copy and the original never share a MacAddress.
            SetOnuIgmpSnoopingParametersResponse clone = new SetOnuIgmpSnoopingParametersResponse();
            clone.Onu = Onu.Clone();
            return clone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Request Conversion

        /// <summary>
        /// Convert this Response to a corresponding Request.
        /// </summary>
        /// <returns>The Request.</returns>
        public GetOnuIgmpSnoopingParametersRequest ToGetRequest()
        {
            // Only the ONU is needed to build the matching get request, which reads back the
            // settings this command wrote.
            GetOnuIgmpSnoopingParametersRequest converted = new GetOnuIgmpSnoopingParametersRequest();
            converted.Onu = Onu.Clone();
            return converted;
        }

        #endregion
    }
}
