/*
 * Holds the single TargetOnu MAC address of a multicast-mode get request, raising PropertyChanged
 * when it changes. It serialises as the 6 address bytes and nothing else, and two instances are
 * equal exactly when their addresses are equal.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoMulticastModeRequestBase : PackableNotifyBase, IEquatable<GetTelbezoMulticastModeRequestBase>
    {
        /// <summary>
        /// Replaced by an empty MacAddress in the constructor and guarded against null by the
        /// setter, so it stays non-null afterwards.
        /// </summary>
        private MacAddress targetOnu = null;

        public GetTelbezoMulticastModeRequestBase()
        {

            targetOnu = new MacAddress();
        }

        public GetTelbezoMulticastModeRequestBase(MacAddress targetOnu)
            : this()
        {
            TargetOnu = targetOnu;
        }

        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // An unchanged value returns early without notification; only then is null
                // rejected.
                if (value == TargetOnu) return;
                if (value == null)
                    throw new ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }



        public bool Equals(GetTelbezoMulticastModeRequestBase other)
        {
            if (other == null)

                return false;

            // TargetOnu is never null here, so it can be compared without a null check.
            return TargetOnu.Equals(other.TargetOnu);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        /// <summary>
        /// Any failure while reading becomes a MessageUnpackException naming the field.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            { TargetOnu.Unpack(reader); }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
        }

        /// <summary>
        /// 6 bytes for the MAC address; must stay in step with what Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            byteLength += 6;

            return byteLength;
        }
    }
}
