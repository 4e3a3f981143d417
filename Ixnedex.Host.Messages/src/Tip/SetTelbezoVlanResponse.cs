using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Used to configure the VLAN settings on an ONU ethernet port
    /// </summary>
    public class SetTelbezoVlanResponse: GetTelbezoVlanRequestBase, IMessageResponse
    {
        /// <summary>
        /// Creates a new <see cref="SetTelbezoVlanResponse"/> instance.
        /// </summary>
        public SetTelbezoVlanResponse()
            : base()
        {
        }

        #region IMessagePart Members

        /// <summary>
        /// Gets the Ixnedex message ID of the <see cref="SetTelbezoVlanResponse"/>.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 273; } }

        #endregion

        #region IPackable<SetTelbezoVlanResponse> Members

        /// <summary>
        /// Determines if the given object is equal to the current object.
        /// </summary>
        public bool Equals(SetTelbezoVlanResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals( other );
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Packs the structure into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the structure into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Parses a structure out of the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to unpack the structure from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the structure once packed into a byte array.
        /// </summary>
        /// <returns>The length of the structure, in bytes, once packed into a byte array.</returns>
        public override int GetByteLength()
        {
			int _length = base.GetByteLength();
			return _length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of the structure.
        /// </summary>
        /// <returns>A copy of the structure.</returns>
        public SetTelbezoVlanResponse Clone()
        {
            // Only the target port is copied, because the response carries just the port label and
            // no VLAN config; the copy's other fields keep whatever the parameterless constructor
            // sets.
            SetTelbezoVlanResponse _copy = new SetTelbezoVlanResponse();
            // The port label is cloned rather than shared, so changing the copy's port never
            // alters this response.
            _copy.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();
            return _copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        /// <summary>
        /// Builds the Get request that reads back the port this Set response names, so the applied
        /// VLAN config can be checked after a set.
        /// </summary>
        public GetTelbezoVlanRequest ToGetRequest()
        {
            Messages.Tip.GetTelbezoVlanRequest ret = new Messages.Tip.GetTelbezoVlanRequest();
            // Cloned so the new Get request owns its own port label and later edits to either
            // message stay apart.
            ret.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();
            return ret;
        }
        
    }
}
