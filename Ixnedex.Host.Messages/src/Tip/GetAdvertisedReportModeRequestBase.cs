#region Using Statements
using System;
using System.IO;
using Reflection = System.Reflection;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
#endregion
namespace Ixnedex.Host.Messages.Tip
{
    #region GetAdvertisedReportModeRequestBase + GetAdvertisedReportModeRequestBaseBase
    #region GetAdvertisedReportModeRequestBase
    /// <summary>
    /// A base class of general fields for GetAdvertisedReportModeRequestBase messages.
    /// </summary>
    public partial class GetAdvertisedReportModeRequestBase : PackableNotifyBase, IEquatable<GetAdvertisedReportModeRequestBase>
    {

        #region Constructors

            #region partial void CustomInit();
            /// <summary>
            /// Partial hook; this base has no fields to set up.
            /// </summary>
            partial void CustomInit();

            /// <summary>
            /// Parameterless constructor
            /// </summary>
            public GetAdvertisedReportModeRequestBase()
            {
                CustomInit();
            }


            #endregion

        #endregion

        #region IEquatable<GetAdvertisedReportModeRequestBase> Members

        /// <summary>
        /// Determines if a GetAdvertisedReportModeRequestBase message is equal to this one
        /// </summary>
        /// <param name="other">The message to which to compare.</param>
        /// <returns>True if all parameters are equal, false otherwise.</returns>
        public Boolean Equals(GetAdvertisedReportModeRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // With no fields, any two non-null instances are equal.
            return
                true;
        }
        #endregion


        #region IBytePackable Members
            #region IPackable Members
            /// <summary>
            /// Packs a GetAdvertisedReportModeRequestBase message into a BinaryWriter
            /// </summary>
            /// <param name="writer">The BinaryWriter to write data to.</param>
            public override void Pack(BinaryWriter writer)
            {
            }


            /// <summary>
            /// Unpacks a GetAdvertisedReportModeRequestBase message from a BinaryReader
            /// If subfields fail to unpack, this method will throw a MessageUnpackException
            /// with the failing subfield encapsulated within it.
            /// </summary>
            /// <param name="reader">The BinaryReader to read data from.</param>
            public override void Unpack(BinaryReader reader)
            {
            }
            #endregion
            #region IHasByteLength Members
            /// <summary>
            /// Returns the byte length of a packed GetAdvertisedReportModeRequestBase message
            /// </summary>
            /// <returns>The Byte of a packed GetAdvertisedReportModeRequestBase message</returns>
            public virtual Int32 GetByteLength()
            {
                // An empty payload: the message is the ID alone.
                Int32 length = 0;

                return length;
            }
            #endregion
        #endregion

    }
    #endregion
    #endregion
}
