/*
 * Implements the reply to the set OAM extension set precedence request. It carries only the target
 * label inherited from GetOamExtensionSetPrecedenceRequestBase, with that base's null-rejecting
 * setter and label-only packing. The request's SendResult compares this target with the one sent.
 */
#region Using Directives

using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using SendResult = OltCommunicationLib.SendMessageResponse;

#endregion // Using Directives


namespace Ixnedex.Host.Messages.Tip
{
    public class SetOamExtensionSetPrecedenceResponse : GetOamExtensionSetPrecedenceRequestBase, IMessageResponse, IEquatable<SetOamExtensionSetPrecedenceResponse>
    {
        /// <summary>
        /// The request reports ID 539 as well.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 539; } }
        public SetOamExtensionSetPrecedenceResponse() { }
        #region IEquatable

        public bool Equals(SetOamExtensionSetPrecedenceResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion

        #region Position Helpers

        #endregion // Position Helpers


        #region IBytePackable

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
            var length = base.GetByteLength();
            return length;
        }
        #endregion  // IBytePackable

        #region Cloneable

        /// <summary>
        /// Only the target needs copying; cloning it keeps the copy from sharing the label object
        /// with this instance.
        /// </summary>
        public new SetOamExtensionSetPrecedenceResponse Clone()
        {
            var copy = new SetOamExtensionSetPrecedenceResponse();
            copy.Target = (TaggedLabelBase)Target.Clone();
            return copy;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Backs the descriptor's response conversion, turning the reply into a get request for the
        /// same target, cloned.
        /// </summary>
        public GetOamExtensionSetPrecedenceRequest ToGetRequest()
        {
            var converted = new GetOamExtensionSetPrecedenceRequest();
            converted.Target = (TaggedLabelBase)Target.Clone();
            return converted;
        }

        #endregion  // Cloneable
    }
}
