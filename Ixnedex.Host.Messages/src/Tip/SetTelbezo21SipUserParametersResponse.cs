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
    #region SetTelbezo21SipUserParametersResponse 
    /// <summary>
    /// Response piece for Set TELBEZO 2.1 SIP User Parameters Request
    /// </summary>
    public partial class SetTelbezo21SipUserParametersResponse : 
    GetTelbezo21SipUserParametersRequestBase,
    IMessageResponse,
    IEquatable<SetTelbezo21SipUserParametersResponse>
    {
        #region Contructors
            #region partial void CustomInit();
            /// <summary>
            /// Partial hook for optional per-message setup.
            /// </summary>
            partial void CustomInit();

            /// <summary>
            /// Parameterless constructor
            /// </summary>
            public SetTelbezo21SipUserParametersResponse()
            {
                // The base constructor has already set a default TELBEZO 2.1 port label.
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
                    // Matches the request ID 619 so the response is paired with
                    // SetTelbezo21SipUserParametersRequest.
                    get { return 619; }
                }
            #endregion

        #endregion


        #region IEquatable<SetTelbezo21SipUserParametersResponse> Members
            /// <summary>
            /// Determines if a SetTelbezo21SipUserParametersResponse message is equal to this one
            /// </summary>
            /// <param name="other">The message to which to compare.</param>
            /// <returns>True if all parameters are equal, false otherwise.</returns>
            public Boolean Equals(SetTelbezo21SipUserParametersResponse other)
            {
                if (other == null)
                {
                    return false;
                }


                // The response carries only the port, so equality is the port comparison alone.
                return base.Equals(other);
            }
        #endregion

        #region IPackable Members
        /// <summary>
        /// Packs a SetTelbezo21SipUserParametersResponse message into a BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter to write data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The reply's wire form is just the port label echoed back.
            base.Pack(writer);
        }

        
        /// <summary>
        /// Unpacks a SetTelbezo21SipUserParametersResponse message from a BinaryReader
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
        /// Returns the byte length of a packed SetTelbezo21SipUserParametersResponse message
        /// </summary>
        /// <returns>The Byte of a packed SetTelbezo21SipUserParametersResponse message</returns>
        public override Int32 GetByteLength()
        {
            Int32 length = 0;
            length += base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable Members
            /// <summary>
            /// Returns a clone of a SetTelbezo21SipUserParametersResponse message
            /// </summary>
            /// <returns>Returns an exact duplicate of the message.</returns>
            public SetTelbezo21SipUserParametersResponse Clone()
            {
                SetTelbezo21SipUserParametersResponse messagePart;
                messagePart = new SetTelbezo21SipUserParametersResponse ();
                
                
                // The port is cloned so the copy does not share a label with this response.
                messagePart.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();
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
            /// Creates a new GetTelbezo21SipUserParametersRequest object with this conversion.
            /// </summary>
            /// <returns></returns>
            public GetTelbezo21SipUserParametersRequest ToGetRequest()
            {
                GetTelbezo21SipUserParametersRequest request = new GetTelbezo21SipUserParametersRequest();
                // The set response becomes a get request for the same port, ID 618 in the
                // descriptor.
                request.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();
                return request;
            }
        #endregion
    }
    #endregion
}
