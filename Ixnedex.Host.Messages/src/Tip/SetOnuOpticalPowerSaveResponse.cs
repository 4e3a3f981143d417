/*
 * Models the OLT's reply to Set ONU Optical Power Save, message ID 635. Its body comes from
 * GetOnuOpticalPowerSaveRequestBase, so it echoes the ONU address rather than the power-save
 * settings. The request's SendResult compares that Onu with the one sent and throws
 * IDFieldMismatchException when they differ. Packing, unpacking, length and equality all defer to
 * the base.
 */
using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;



namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set Onu Optical Power Save 
    /// </summary>    
    public class SetOnuOpticalPowerSaveResponse : GetOnuOpticalPowerSaveRequestBase, IMessageResponse, IEquatable<SetOnuOpticalPowerSaveResponse>
    {
        /// <summary>
        /// Constructor - initializes all fields to default values
        /// </summary>
        public SetOnuOpticalPowerSaveResponse()
            : base()
        {
        }
        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Same ID as SetOnuOpticalPowerSaveRequest and its descriptor.
            get { return 635; }
        }

        #endregion

        #region IEquatable<SetOnuOpticalPowerSaveResponse> Members

        public bool Equals(SetOnuOpticalPowerSaveResponse other)
        {
            if (other == null) return false;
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
        
        public override int GetByteLength()
        {
            int ret = 0;
            // No extra bytes beyond what the base reports.
            ret += base.GetByteLength();
            return ret;
        }

        #endregion
        /// <summary>
        /// Deep clone all fields of this object
        /// </summary>
        /// <returns></returns>
        public SetOnuOpticalPowerSaveResponse Clone()
        {
            // Onu is cloned so that the copy and the original don't share one MacAddress object.
            return new SetOnuOpticalPowerSaveResponse()
            {
                Onu = this.Onu.Clone(),
            };
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #region Conversion from Response
        /// <summary>
        /// Builds a Get request aimed at the ONU this reply names, again with a cloned address.
        /// </summary>
        public GetOnuOpticalPowerSaveRequest ToGetRequest()
        {
            return new GetOnuOpticalPowerSaveRequest()
            {
                Onu = this.Onu.Clone(),
            };
        }
        #endregion
    }
}
