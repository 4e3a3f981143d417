/*
 * The reply to message 208, carrying only the ONU MAC returned by the OLT. SendResult compares it
 * with the request's MAC, and the utility's TrySet copies it back after a successful send. Its
 * 6-byte body is packed, unpacked and counted the same way as the request's MAC field.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetOnuClockTransportConfigurationResponse
        : PackableNotifyBase,
        IMessageResponse,
        IMessagePart,
        IBytePackable,
        IPackable,
        IHasByteLength,
        ICloneable,
        IEquatable<SetOnuClockTransportConfigurationResponse>
    {
        #region Member Variables
        MacAddress onuMac;
        #endregion


        #region Constructors
        public SetOnuClockTransportConfigurationResponse()
        {
            onuMac = new MacAddress();
        }
        #endregion

        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                // Uses the same guard as the request: an unchanged value returns early, and null
                // is rejected so Pack, Equals and Clone can call into the MAC directly.
                if (value == OnuMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        #region IMessgePart method
        ushort IMessagePart.MessageID { get { return 208; } }
        #endregion

        #region Equality Functions
        public bool Equals(SetOnuClockTransportConfigurationResponse other)
        {
            if(other == null)
                return false;
            if (OnuMac.Equals(other.OnuMac))
                return true;
            return false;
        }
        #endregion

        #region IBytePackable methods
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The MAC is filled in place, so no PropertyChanged fires, and a read failure becomes
            // a MessageUnpackException naming OnuMac.
            try { OnuMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OnuMac"); }
        }
        #endregion

        #region IHasByteLength methods
        /// <summary>
        /// Always 6, the MAC alone, matching what Pack writes.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 bytes = 0;
            bytes += 6; //OnuMac
            return bytes;
        }
        #endregion

        #region ICloneable methods

        public SetOnuClockTransportConfigurationResponse Clone()
        {
            SetOnuClockTransportConfigurationResponse clone = new SetOnuClockTransportConfigurationResponse();
            clone.OnuMac = OnuMac.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
