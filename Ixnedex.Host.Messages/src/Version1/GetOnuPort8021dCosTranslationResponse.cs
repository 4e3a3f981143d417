/*
 * Holds the reply to message 199: the ONU port, a reserved byte and the list of CoS translation
 * tables. OltCommunication fills it while a GetOnuPort8021dCosTranslationRequest is being sent.
 * Serialization and equality come from the base class. Clone and ToSetRequest copy OnuPort,
 * Reserved and Tables, so the tables that were read can be sent back unchanged in a Set request.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuPort8021dCosTranslationResponse : GetOnuPort8021dCosTranslationResponseBase, IMessageResponse, IEquatable<GetOnuPort8021dCosTranslationResponse>
    {
        public GetOnuPort8021dCosTranslationResponse()
        {
        }

        #region IMessagePart Members

        /// <summary>
        /// This ID must equal the request's 199 so that the two are paired.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 199; } }

        #endregion // IMessagePart Members

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion // IPackable Members

        #region Misc

        public override int GetByteLength()
        {
            int byteLength = 0;
            byteLength += base.GetByteLength();
            return byteLength;
        }

        public GetOnuPort8021dCosTranslationResponse Clone()
        {
            GetOnuPort8021dCosTranslationResponse clone = new GetOnuPort8021dCosTranslationResponse();
            clone.OnuPort = OnuPort.Clone();
            // Reserved is a byte, so plain assignment copies it. The other two fields need Clone
            // so that no objects are shared.
            clone.Reserved = Reserved;
            clone.Tables = Tables.Clone();
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion // Misc

        /// <summary>
        /// Builds a Set request from the values read. OnuPort and Tables are cloned, so later edits
        /// to either message do not affect the other.
        /// </summary>
        public SetOnuPort8021dCosTranslationRequest ToSetRequest()
        {
            SetOnuPort8021dCosTranslationRequest template = new SetOnuPort8021dCosTranslationRequest();
            template.OnuPort = OnuPort.Clone();
            template.Reserved = Reserved;
            template.Tables = Tables.Clone();
            return template;
        }

        #region IEquatable<GetOnuPort8021dCosTranslationResponse> Members

        public bool Equals(GetOnuPort8021dCosTranslationResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        #endregion // IEquatable<GetOnuPort8021dCosTranslationResponse> Members
    }
}
