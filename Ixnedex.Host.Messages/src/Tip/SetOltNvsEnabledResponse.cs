/*
 * Models the reply to the set-OLT-NVS-enabled request, answering to message ID 302. It adds no
 * fields of its own and passes equality, packing, unpacking and length to
 * SetOltNvsEnabledResponseBase. The request's Send methods create an empty one of these for the
 * OLT link to fill, and ToGetRequest turns it into a GetOltNvsEnabledRequest.
 */
using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set OLT NVS Enabled 
    /// </summary>    
    public class SetOltNvsEnabledResponse : SetOltNvsEnabledResponseBase, IMessageResponse, IEquatable<SetOltNvsEnabledResponse>
    {
        /// <summary>
        /// Constructor - initializes all fields to default values
        /// </summary>
        public SetOltNvsEnabledResponse()
            : base()
        {
        }
        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Same ID 302 that SetOltNvsEnabledRequest returns.
            get { return 302; }
        }

        #endregion

        #region IEquatable<SetOltNvsEnabledResponse> Members

        public bool Equals(SetOltNvsEnabledResponse other)
        {
            if (other == null) return false;
            // Null is screened here first, and the base comparison then decides on the base
            // fields.
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        /// <summary>
        /// Adds nothing to the base length, so the size is exactly what the base reports.
        /// </summary>
        public override int GetByteLength()
        {
            int ret = 0;
            ret += base.GetByteLength();
            return ret;
        }

        #endregion
        /// <summary>
        /// Deep clone all fields of this object
        /// </summary>
        /// <returns></returns>
        public SetOltNvsEnabledResponse Clone()
        {
            return new SetOltNvsEnabledResponse()
            {
            };
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #region Conversion from Response
        public GetOltNvsEnabledRequest ToGetRequest()
        {
            // No values are carried over, so the new Get request holds only its constructor
            // defaults.
            return new GetOltNvsEnabledRequest()
            {
            };
        }
        #endregion
    }
}
