/*
 * Holds the payload of a flow-control parameters request, which has no fields: Pack and Unpack
 * touch no bytes, GetByteLength is zero, and any two non-null instances are equal.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetFlowControlParametersRequestBase : PackableNotifyBase, IEquatable<GetFlowControlParametersRequestBase> {
        public GetFlowControlParametersRequestBase() {
        }

        public bool Equals(GetFlowControlParametersRequestBase other) {
            if(object.ReferenceEquals(other, null)) return false;
            return true;
        }

        public override void Pack(BinaryWriter writer) {
        }

        public override void Unpack(BinaryReader reader) {
        }

        public virtual int GetByteLength() {
            int result = 0;
            return result;
        }
    }
}
