/*
 * Reply to message 433 that carries only the ONU MAC address, packed as a 6-byte body. The Set
 * request's SendResult compares this Onu against the request's Onu and throws if they differ.
 * ToGetRequest turns the reply into a Get request for the same ONU. Pack, Unpack and GetByteLength
 * must stay in step if a field is ever added.
 */
using System;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class SetOnuIPMulticastControlGlobalSnoopingParametersResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<SetOnuIPMulticastControlGlobalSnoopingParametersResponse> {
        private MacAddress onu;

        public SetOnuIPMulticastControlGlobalSnoopingParametersResponse() {
            this.onu = new MacAddress();
        }

        public MacAddress Onu {
            get { return this.onu; }
            set {
                // Null is refused so that Pack, Equals, Clone and the Set request's ID check can
                // use Onu without checks.
                if(((object)value) == null) {
                    throw new ArgumentNullException();
                }
                this.onu = value;
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID {
            get { return 433; }
        }


        #endregion
        #region IEquatable<SetOnuIPMulticastControlGlobalSnoopingParametersResponse> Members

        public bool Equals(SetOnuIPMulticastControlGlobalSnoopingParametersResponse other) {
            if(((object)other) == null){
                return false;
            }
            if(!this.Onu.Equals(other.Onu)) {
                return false;
            }
            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// The body is the Onu alone. Unpack reads the same bytes back, and GetByteLength counts
        /// them as 6.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) {
            this.Onu.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader) {
            this.Onu.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members

        public int GetByteLength() {
            int length = 0;
            length += 6;       // Onu
            return length;
        }

        #endregion

        #region ICloneable Members

        public SetOnuIPMulticastControlGlobalSnoopingParametersResponse Clone() {
            SetOnuIPMulticastControlGlobalSnoopingParametersResponse clone = new SetOnuIPMulticastControlGlobalSnoopingParametersResponse();
            clone.Onu = this.Onu.Clone();
            return clone;
        }
        object System.ICloneable.Clone() { return this.Clone(); }

        #endregion

        /// <summary>
        /// Clones the Onu into a new Get request. The Onu is the one request field the Get
        /// descriptor lists, so nothing else needs to be copied.
        /// </summary>
        public GetOnuIPMulticastControlGlobalSnoopingParametersRequest ToGetRequest() {
            GetOnuIPMulticastControlGlobalSnoopingParametersRequest requestPart = new GetOnuIPMulticastControlGlobalSnoopingParametersRequest();
            requestPart.Onu = this.Onu.Clone();
            return requestPart;
        }
    }
}
