/*
 * Reply to the set-broadcast-rate-filtering request, message 574, holding only the UNI port label
 * the rate was applied to. Its wire form, byte length and equality all rest on that one field.
 * ToGetRequest builds a get request for the same port so the applied rate can be read back.
 */
#region Using Directives

using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOnuPortBroadcastRateFilteringResponse : PackableBase, IMessageResponse, ICloneable,
        IEquatable<SetOnuPortBroadcastRateFilteringResponse>
    {
        #region Fields

        private PortLabel uniPort;
        #endregion

        #region Constructors

        /// <summary>
        /// Starts with a new PortLabel so UniPort is not null before Unpack reads into it.
        /// </summary>
        public SetOnuPortBroadcastRateFilteringResponse()
        {
            uniPort = new PortLabel();
        }

        #endregion

        #region Public Properties

        public PortLabel UniPort
        {
            get
            {
                return uniPort;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                uniPort = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 574;
            }

        }
        #endregion

        #region Public Methods

        public bool Equals(SetOnuPortBroadcastRateFilteringResponse other)
        {
            if (other == null)
                return false;
            return UniPort.Equals(other.UniPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            UniPort.Pack(writer);
        }

        /// <summary>
        /// Reads into the existing PortLabel object rather than replacing it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            UniPort.Unpack(reader);
        }

        public Int32 GetByteLength()
        {
            var byteCount = 0;
            byteCount += UniPort.GetByteLength();
            return byteCount;
        }

        public SetOnuPortBroadcastRateFilteringResponse Clone()
        {
            var setRes = new SetOnuPortBroadcastRateFilteringResponse();
            setRes.UniPort = UniPort.Clone();
            return setRes;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Called by the set descriptor's response converter; puts a clone of the port label into a
        /// new get request.
        /// </summary>
        public GetOnuPortBroadcastRateFilteringRequest ToGetRequest()
        {
            var getReq = new GetOnuPortBroadcastRateFilteringRequest();
            getReq.UniPort = UniPort.Clone();
            return getReq;
        }

        #endregion
    }
}
