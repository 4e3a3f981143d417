using System;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The TELBEZO 21 H248 stack paramters Response.
    /// Contains the TELBEZO 2.1 H248 paramters for the ONU you asked for.
    /// </summary>
    public class GetTelbezo21H248ParametersResponse : GetTelbezo21H248ParametersResponseBase, IMessageResponse, IEquatable<GetTelbezo21H248ParametersResponse>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the GetTelbezo21H248ParametersResponse class.
        /// </summary>
        public GetTelbezo21H248ParametersResponse() { }
        #endregion

        #region Unimplemented Abstract Members From Base Class
        #region MessageID
        ushort IMessagePart.MessageID { get { return 610; } }
        #endregion
        #endregion

        #region IEquatable<GetTelbezo21H248ParametersResponse> Members
        public bool Equals(GetTelbezo21H248ParametersResponse other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Packs the response into a BinaryWriter.
        /// </summary>
        /// <param name="writer">BinaryWriter to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the response from a BinaryReader.
        /// </summary>
        /// <param name="reader">BinaryReader to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the byte length of the response when serialized.
        /// </summary>
        /// <returns>The byte length of the response when serialized.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copies every response field; address-like fields are cloned and value types copied, so
        /// the copy shares no mutable state with the original.
        /// </summary>
        public new GetTelbezo21H248ParametersResponse Clone()
        {
            GetTelbezo21H248ParametersResponse clone = new GetTelbezo21H248ParametersResponse();
            clone.TargetOnu = TargetOnu.Clone();
            clone.MGPortNumber = MGPortNumber;
            clone.MgcIP = MgcIP.Clone();
            clone.MgcComPort = MgcComPort;
            clone.BackupMgcIP = BackupMgcIP.Clone();
            clone.BackupMgcComPort = BackupMgcComPort;
            clone.UseActiveMgc = UseActiveMgc;
            clone.RegMode = RegMode;
            clone.Mid = Mid.Clone();
            clone.HeartbeatMode = HeartbeatMode;
            clone.HeartbeatCycle = HeartbeatCycle;
            clone.HeartbeatCount = HeartbeatCount;

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Builds a set request from a read response with the same field list, so settings read
        /// from one terminal can be written back or to another. A field added to the response must
        /// also be added here and in Clone.
        /// </summary>
        public SetTelbezo21H248ParametersRequest ToSetRequest()
        {
            SetTelbezo21H248ParametersRequest converted = new SetTelbezo21H248ParametersRequest();
            converted.TargetOnu = TargetOnu.Clone();
            converted.MGPortNumber = MGPortNumber;
            converted.MgcIP = MgcIP.Clone();
            converted.MgcComPort = MgcComPort;
            converted.BackupMgcIP = BackupMgcIP.Clone();
            converted.BackupMgcComPort = BackupMgcComPort;
            converted.UseActiveMgc = UseActiveMgc;
            converted.RegMode = RegMode;
            converted.Mid = Mid.Clone();
            converted.HeartbeatMode = HeartbeatMode;
            converted.HeartbeatCycle = HeartbeatCycle;
            converted.HeartbeatCount = HeartbeatCount;

            return converted;
        }
    }
}
