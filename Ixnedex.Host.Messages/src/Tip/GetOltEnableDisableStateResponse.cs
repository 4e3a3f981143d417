/*
 * Holds the reply to message 275, a single Enabled flag, and reads and writes it as one byte. The
 * setter raises PropertyChanged only when the value actually changes. Unpack goes through that
 * setter, so decoding a reply notifies listeners only if the flag differs from its current value.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltEnableDisableStateResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltEnableDisableStateResponse>
    {
        private bool enabled;

        public GetOltEnableDisableStateResponse()
        {
            enabled = false;
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                if (value == Enabled)
                    return;

                enabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 275; }
        }

        #endregion IMessagePart Members

        public bool Equals(GetOltEnableDisableStateResponse other)
        {
            if (other == null)
                return false;

            if (!Enabled.Equals(other.Enabled))
                return false;

            return true;
        }

        /// <summary>
        /// BinaryWriter writes a bool as one byte, which is why GetByteLength counts 1.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Enabled);
        }

        /// <summary>
        /// Any read error, such as the stream ending before the byte, is turned into a
        /// MessageUnpackException naming the Enabled field.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Enabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Enabled");
            }
        }

        virtual public int GetByteLength()
        {
            int ret = 0;
 
            ret += 1; // Enabled

            return ret;
        }

        public GetOltEnableDisableStateResponse Clone()
        {
            GetOltEnableDisableStateResponse ret = new GetOltEnableDisableStateResponse();


            ret.Enabled = Enabled;

            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
