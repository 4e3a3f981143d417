///////////////////////////////////////////////////////////
//                                                       //
//   WARNING: This is a generated file.                  //
//   Any changes made to this file will be lost when     //
//   this file is regenerated!                           //
//                                                       //
///////////////////////////////////////////////////////////

using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply carrying the port and its weights. It uses message ID 350, the same as the request.
    /// </summary>
    public class GetShaperDropDownWeightsResponse : GetShaperDropDownWeightsResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetShaperDropDownWeightsResponse>
    {
        ushort IMessagePart.MessageID { get { return 350; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetShaperDropDownWeightsResponse"/> class.
        /// </summary>
        public GetShaperDropDownWeightsResponse()
        {
        }

        #region Equality

        /// <summary>
        /// Checks if this instance is considered to be the same value
        /// as another object.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>A boolean value indicating whether this instance is
        /// considered to be the same value as <c>other</c>.</returns>
        public bool Equals(GetShaperDropDownWeightsResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return true
                && base.Equals(other);
        }

        #endregion

        #region Packing

        /// <summary>
        /// Packs the value of this instance into an array of bytes.
        /// </summary>
        /// <param name="writer">An open <see cref="BinaryWriter"/>.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the field values from an array of bytes.
        /// </summary>
        /// <param name="reader">An open <see cref="BinaryReader"/></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region Miscellaneous
        /// <summary>
        /// Gets the length of the object in bytes when it is packed.
        /// </summary>
        /// <returns>A non-negative value representing the length of the packed
        /// structure in bytes.</returns>
        /// <exception cref="ArgumentException">Thrown when the value of a component
        /// size determining field is not within the specifications of a length
        /// determining field. Typically this exception is a result of setting a
        /// variable length array that is too long.</exception>
        public override int GetByteLength()
        {
            int len = base.GetByteLength();
            return len;
        }

        /// <summary>
        /// Creates a fully independant copy of this instance.
        /// </summary>
        /// <returns>A <see cref="GetShaperDropDownWeightsResponse"/> that is exactly the same as this instance, but in a different memory location.</returns>
        public GetShaperDropDownWeightsResponse Clone()
        {
            var clone = new GetShaperDropDownWeightsResponse();
            clone.Port = Port.Clone();
            clone.Weights = Weights.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        /// <summary>
        /// Generates a <see cref="SetShaperDropDownWeightsRequest"/> that is a clone of this instance.
        /// </summary>
        /// <returns>SetShaperDropDownWeightsRequest.</returns>
        public SetShaperDropDownWeightsRequest ToSetRequest()
        {
            var clone = new SetShaperDropDownWeightsRequest();

            clone.Port = Port.Clone();
            clone.Weights = Weights.Clone();

            return clone;
        }
    }
}
