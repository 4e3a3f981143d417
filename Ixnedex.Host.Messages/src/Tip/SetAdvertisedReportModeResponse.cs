#region Using Statements
using System;
using System.IO;
using Reflection = System.Reflection;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
#endregion

namespace Ixnedex.Host.Messages.Tip
{
    #region SetAdvertisedReportModeResponse 
    /// <summary>
    /// Response piece for Set Advertised Report Mode
    /// </summary>
    public partial class SetAdvertisedReportModeResponse : 
    GetAdvertisedReportModeRequestBase,
    IMessageResponse,
    IEquatable<SetAdvertisedReportModeResponse>
    {
        #region Contructors
            #region partial void CustomInit();
            /// <summary>
            /// Partial hook for optional setup.
            /// </summary>
            partial void CustomInit();

            /// <summary>
            /// Parameterless constructor
            /// </summary>
            public SetAdvertisedReportModeResponse()
            {
                // The response has no payload, only its ID.
                CustomInit();
            }

            #endregion
        #endregion

        #region ID related methods and terms
            #region IMessagePart Members
                /// <summary>
                /// Represents the unique identifier for this message
                /// </summary>
                UInt16 IMessagePart.MessageID
                {
                    // Matches request ID 416 so the reply pairs with
                    // SetAdvertisedReportModeRequest.
                    get { return 416; }
                }
            #endregion

        #endregion


        #region IEquatable<SetAdvertisedReportModeResponse> Members
            /// <summary>
            /// Determines if a SetAdvertisedReportModeResponse message is equal to this one
            /// </summary>
            /// <param name="other">The message to which to compare.</param>
            /// <returns>True if all parameters are equal, false otherwise.</returns>
            public Boolean Equals(SetAdvertisedReportModeResponse other)
            {
                if (other == null)
                {
                    return false;
                }


                // With no fields, every non-null response is equal to another.
                return base.Equals(other);
            }
        #endregion

        #region IPackable Members
        /// <summary>
        /// Packs a SetAdvertisedReportModeResponse message into a BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter to write data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes nothing, since the base payload is empty.
            base.Pack(writer);
        }

        
        /// <summary>
        /// Unpacks a SetAdvertisedReportModeResponse message from a BinaryReader
        /// If subfields fail to unpack, this method will throw a MessageUnpackException
        /// with the failing subfield encapsulated within it.
        /// </summary>
        /// <param name="reader">The BinaryReader to read data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Returns the byte length of a packed SetAdvertisedReportModeResponse message
        /// </summary>
        /// <returns>The Byte of a packed SetAdvertisedReportModeResponse message</returns>
        public override Int32 GetByteLength()
        {
            // Always 0 bytes.
            Int32 length = 0;
            length += base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable Members
            /// <summary>
            /// Returns a clone of a SetAdvertisedReportModeResponse message
            /// </summary>
            /// <returns>Returns an exact duplicate of the message.</returns>
            public SetAdvertisedReportModeResponse Clone()
            {
                SetAdvertisedReportModeResponse messagePart;
                // A new empty instance is a complete copy, because the response has no state.
                messagePart = new SetAdvertisedReportModeResponse ();
                
                return messagePart;
            }
            #region ICloneable Members
            Object ICloneable.Clone()
            {
                return this.Clone(); 
            }
            #endregion
        #endregion
        #region ToXRequest Methods
            /// <summary>
            /// Creates a new GetAdvertisedReportModeRequest object with this conversion.
            /// </summary>
            /// <returns></returns>
            public GetAdvertisedReportModeRequest ToGetRequest()
            {
                // The get request needs no arguments, so nothing is carried over from the
                // response.
                GetAdvertisedReportModeRequest request = new GetAdvertisedReportModeRequest
                (
                );
                return request;
            }
        #endregion
    }
    #endregion
}
