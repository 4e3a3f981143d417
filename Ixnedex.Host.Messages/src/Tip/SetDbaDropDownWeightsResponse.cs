/*
 * The reply to message 353, carrying only the port it inherits from the Get request base and
 * reusing that base's Pack, Unpack and GetByteLength unchanged. Clone and ToGetRequest each copy
 * just that port; ToGetRequest puts it into a Get request for the descriptor's response converter.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetDbaDropDownWeightsResponse : GetDbaDropDownWeightsRequestBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<SetDbaDropDownWeightsResponse>
    {
        public SetDbaDropDownWeightsResponse()
            : base()
        {
        }

        /// <summary>
        /// Must match the request's id and the id registered by the descriptor, 353.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 353;
            }
        }

        /// <summary>
        /// Returns false for null; otherwise the base comparison of the port decides equality.
        /// </summary>
        public bool Equals(SetDbaDropDownWeightsResponse other)
        {
            if (((object)other) == null)
                return false;
            return base.Equals(other);
        }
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
            int size = base.GetByteLength();
            return size;
        }

        public SetDbaDropDownWeightsResponse Clone()
        {
            var x = new SetDbaDropDownWeightsResponse();
            x.Port = Port.Clone();
            return x;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #region Converters
        public GetDbaDropDownWeightsRequest ToGetRequest()
        {
            var request = new GetDbaDropDownWeightsRequest();

            request.Port = Port.Clone();
            return request;
        }
        #endregion //Converters

    }
}
