using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///  Note: Requires FW version 1.8.0.1 or newer  *  Configures FEC (forward error correction) on the PON            <p>         See Op200: IEEE Forward Error             Correction for more information and use cases.</p>
    /// </summary>
    public class SetFecConfigurationResponse : GetFecConfigurationRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetFecConfigurationResponse>
    {
        /// <summary>
        /// The reply to a set carries only the echoed port, which SendResult compares to the
        /// request's port.
        /// </summary>
        public SetFecConfigurationResponse() : base()
        {
            // Default property values set in the base class constructor
            return;
        }

        /// <summary>
        /// Returns the ushort MessageID value for this Message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This must match SetFecConfigurationRequest's ID of 579.
                return 579;
            }
        }

        public bool Equals(SetFecConfigurationResponse other)
        {
            // Make sure other isn't null
            if (other == null)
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
            int length = base.GetByteLength();
            return length;
        }

        // TAG: Request
        public GetFecConfigurationRequest ToGetRequest()
        {
            GetFecConfigurationRequest other = new GetFecConfigurationRequest();
            // A Get request needs only the port, so this reply can be reused to query the
            // configuration that was just set.
            other.EponPort = this.EponPort.Clone();
            return other;
        }

        public SetFecConfigurationResponse Clone()
        {
            SetFecConfigurationResponse other = new SetFecConfigurationResponse();
            // The port is cloned to avoid sharing a mutable PortLabel.
            other.EponPort = this.EponPort.Clone();
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }


    }
}
