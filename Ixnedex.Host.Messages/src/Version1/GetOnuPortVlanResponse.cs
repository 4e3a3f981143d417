using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// The concrete reply to message 205; its packing and length are those of the base class
	/// unchanged.
	/// </summary>
	public class GetOnuPortVlanResponse : GetOnuPortVlanResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuPortVlanResponse>
	{
		public GetOnuPortVlanResponse() : base()
		{ }

        #region " IMessagePart "
        /// <summary>
        /// Must agree with the ID given in GetOnuPortVlanDescriptor, which registers this reply
        /// under 205.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 205; } }
        #endregion
        #region " IEquatable "
        /// <summary>
        /// Delegates to the base comparison, so equality depends only on the fields, not on the
        /// concrete type.
        /// </summary>
        public bool Equals(GetOnuPortVlanResponse other)
        {
            //Different object types cannot be equal
            if ((Object)other == null)
                return false;
            //Use the default compare code
            return base.Equals(other);
        }
        #endregion

        #region " IBytePackable & Base IPackable "
        /// <summary>
        /// Writes this object to the passed binary buffer.
        /// </summary>
        /// <param name="writer">binary buffer to write this object to</param>
        public override void Pack(BinaryWriter writer)
        {
            //Call parent method
            base.Pack(writer);
        }

        /// <summary>
        /// Fills this object with data from the passed binary buffer
        /// </summary>
        /// <param name="reader">binary buffer to read data from</param>
        public override void Unpack(BinaryReader reader)
        {
            //Call parent method
            base.Unpack(reader);
        }

        /// <summary>
        /// Get's the size of this object if it was packed
        /// </summary>
        /// <returns>size of this object in bytes if packed</returns>
        public override int GetByteLength()
        {
            //Start out empty
            int len = base.GetByteLength();
            //Done
            return len;
        }
        #endregion

        #region " ICloneable "
        /// <summary>
        /// Port, default tag and table are cloned so changing the copy never changes this reply.
        /// </summary>
        public GetOnuPortVlanResponse Clone()
        {
            return new GetOnuPortVlanResponse()
            {
                OnuPort = this.OnuPort.Clone(),
                Opts = this.Opts,
                IngressPolicy = this.IngressPolicy,
                EgressPolicy = this.EgressPolicy,
                PortDefaultVlan = this.PortDefaultVlan.Clone(),
                Vlans = this.Vlans.Clone(),
            };
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region " Convert "
        /// <summary>
        /// Builds a set request with the same values so a read configuration can be written back;
        /// the parts are cloned so the two messages share no objects.
        /// </summary>
        public SetOnuPortVlanRequest ToSetRequest()
        {
            return new SetOnuPortVlanRequest()
            {
                OnuPort = this.OnuPort.Clone(),
                Opts = this.Opts,
                IngressPolicy = this.IngressPolicy,
                EgressPolicy = this.EgressPolicy,
                PortDefaultVlan = this.PortDefaultVlan.Clone(),
                Vlans = this.Vlans.Clone(),
            };
        }
        #endregion
    }
}
