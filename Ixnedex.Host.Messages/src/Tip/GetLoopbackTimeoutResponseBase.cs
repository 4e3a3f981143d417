/*
 * Carries one 16-bit timeout and serializes it as exactly two bytes. The Timeout setter raises a
 * change notification only when the value really changes. Unpack assigns through that setter, so
 * decoding a new value also notifies listeners.
 */
using System;


using Ixnedex.Host.Messages.Tip.Structures;

using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetLoopbackTimeoutResponseBase
        : PackableNotifyBase
        , IEquatable<GetLoopbackTimeoutResponseBase>
    {
        /// <summary>
        ///   Timeout Value in Seconds
        /// </summary>
        private ushort timeout;

        public GetLoopbackTimeoutResponseBase()
        {
            timeout = 0;
        }

        public GetLoopbackTimeoutResponseBase(
            ushort timeout)
            : this()
        {
            Timeout = timeout;
        }

        /// <summary>
        ///   Timeout Value in Seconds
        /// </summary>
        public ushort Timeout
        {
            get { return timeout; }
            set
            {
                // Skipping equal values keeps PropertyChanged from firing on no-op writes, such as
                // Unpack reading back the value already held.
                if (value == Timeout)
                    return;
                timeout = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Timeout"));
            }
        } 


        public bool Equals(GetLoopbackTimeoutResponseBase other)
        {
            if (other == null)
                return false;
            return (Timeout.Equals(other.Timeout));
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write((ushort)Timeout);
        }
        public override void Unpack(BinaryReader reader)
        {
            // If fewer than two bytes remain, ReadUInt16 throws; that failure is rethrown as
            // MessageUnpackException naming the Timeout field.
            try { Timeout = (ushort)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Timeout"); }
        }

        /// <summary>
        /// Two bytes for the ushort written by Pack; for example, a timeout of 30 packs as 0x1E
        /// 0x00 in BinaryWriter's little-endian order.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 2;
            return length;
        }
    }

}
