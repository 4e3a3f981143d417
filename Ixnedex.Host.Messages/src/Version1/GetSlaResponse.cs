#region Using Directives

using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;
using System.ComponentModel;

#endregion

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// 0x0071: GetSla response<BR>Current SLA setting</BR>
    /// </summary>
    public class GetSlaResponse : SetSlaRequestBase, IMessageResponse, ICloneable, IEquatable<GetSlaResponse>
    {
        private bool enabled;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public GetSlaResponse()
            : base()
        {
            // Enabled starts false, which per its description signifies discovery.
            enabled = false;
        }

        /// <summary>
        /// False signifies discovery, other queues are disabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                if (value == Enabled)
                {
                    return;
                }

                enabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }


        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x0071;
            }
        }

        #endregion


        #region IEquatable<GetSlaResponse> Members

        /// <summary>
        /// Compare this message to any other GetSlaResponse for equality
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if all properties are the same, otherwise false</returns>
        public bool Equals(GetSlaResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // Enabled is compared as well as every base field, including Reserved.
            return base.Equals(other) && Enabled.Equals(other.Enabled);
        }

        #endregion


        #region IPackable Members

        /// <summary>
        /// Serializes this messages into a BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this message into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Enabled is written after all base fields as one trailing byte.
            writer.Write((bool)Enabled);
        }

        /// <summary>
        /// Populates this messages from the BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader containing this message as bytes.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Base fields must be read first so that Enabled lines up with the trailing byte
            // written by Pack.
            base.Unpack(reader);

            try {
                Enabled = reader.ReadBoolean();
            } catch(Exception) {
                throw new MessageUnpackException("Enabled");
            }
        }

        #endregion

        #region IByteLengthable Members

        /// <summary>
        /// Gets the number of bytes that this message will serialize into.
        /// </summary>
        /// <returns>The number of bytes this message will serialize into</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            // Adds the Enabled byte to the 33-byte base, giving 34.
            length += 1;

            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this message
        /// </summary>
        /// <returns>A deep copy of this GetSlaResponse</returns>
        public GetSlaResponse Clone()
        {
            GetSlaResponse clone = new GetSlaResponse();

            // Target is cloned, not shared; the other fields are value types and copy by
            // assignment.
            clone.Target = Target.Clone();
            clone.Dir = Dir;
            clone.MinBw = MinBw;
            clone.MaxBw = MaxBw;
            clone.Delay = Delay;
            clone.MaxBurst = MaxBurst;
            clone.TdmRate = TdmRate;
            clone.TdmGrantLen = TdmGrantLen;
            clone.Reserved = Reserved;
            clone.Enabled = Enabled;

            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Creates a SetSlaRequest with this message's properties as arguments
        /// </summary>
        /// <returns>A SetSlaRequest with this message's properties as arguments</returns>
        public SetSlaRequest ToSetRequest()
        {
            SetSlaRequest request = new SetSlaRequest();

            // Enabled is left out because SetSlaRequest has no such field; Reserved is copied as
            // received.
            request.Target = Target.Clone();
            request.Dir = Dir;
            request.MinBw = MinBw;
            request.MaxBw = MaxBw;
            request.Delay = Delay;
            request.MaxBurst = MaxBurst;
            request.TdmRate = TdmRate;
            request.TdmGrantLen = TdmGrantLen;
            request.Reserved = Reserved;

            return request;
        }
    }
}
