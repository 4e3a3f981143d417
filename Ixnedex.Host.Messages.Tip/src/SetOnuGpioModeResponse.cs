/*
 * Models the reply to message 92, which holds only the ONU address and so packs into 6 bytes.
 * Equals, Clone and ToGetRequest all work on that one address, and ToGetRequest turns the reply
 * into a message 91 query for the same ONU.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;

    public sealed class SetOnuGpioModeResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<SetOnuGpioModeResponse>
    {
        private MacAddress onu;

        /// <summary>
        /// Starts with an empty address so an instance is valid before any field is set, as when
        /// Send creates one to pass to the OLT call.
        /// </summary>
        public SetOnuGpioModeResponse()
        {
            this.onu = new MacAddress();
        }

        /// <summary>
        /// Gets or sets the ONU.
        /// </summary>
        /// <value>
        /// The ONU.
        /// </value>
        public MacAddress Onu
        {
            get
            {
                return this.onu;
            }
            set
            {
                // Keeps Onu non-null for Pack, Unpack, Equals, Clone and ToGetRequest.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onu = value;
            }
        }


        UInt16 IMessagePart.MessageID { get { return 92; } }

        public Boolean Equals(SetOnuGpioModeResponse other)
        {
            if ((Object)other == null)
            {
                return false;
            }

            return this.Onu.Equals(other.Onu);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Fills the held address in place; no other field follows it in the body.
            this.Onu.Unpack(reader);
        }

        public Int32 GetByteLength()
        {
            // Onu (6)
            return 6;
        }

        public SetOnuGpioModeResponse Clone()
        {
            return new SetOnuGpioModeResponse { Onu = this.Onu.Clone() };
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        public GetOnuGpioModeRequest ToGetRequest()
        {
            // Clones the address into a new GetOnuGpioModeRequest; SetOnuGpioModeDescriptor uses
            // this as its response converter.
            return new GetOnuGpioModeRequest { Onu = this.Onu.Clone() };
        }
    }
}
