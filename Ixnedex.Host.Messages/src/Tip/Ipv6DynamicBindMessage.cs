/*
 * Wraps one AutoIPv6BindParams structure as message 0x801c and hands packing, unpacking, equality
 * and cloning to that structure. The constructor creates the structure and the Param setter
 * rejects null. As a result, Pack, Unpack, Equals and Clone call into Param without checking it
 * for null.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class Ipv6DynamicBindMessage : PackableNotifyBase, IMessageResponse, IEquatable<Ipv6DynamicBindMessage>
    {
        private Ixnedex.Host.Messages.Tip.Structures.AutoIPv6BindParams param;

        public Ipv6DynamicBindMessage()
        {
            // Non-nullable members getting default values
            param = new Ixnedex.Host.Messages.Tip.Structures.AutoIPv6BindParams();
        }

        public Ixnedex.Host.Messages.Tip.Structures.AutoIPv6BindParams Param
        {
            get { return param; }
            set
            {
                // The early return stops an unchanged assignment from raising PropertyChanged. It
                // runs before the null check, which then throws ArgumentNullException.
                if (value == Param) return;
                if (value == null)
                    throw new ArgumentNullException();
                param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }
        #region IMessagePart 成员

        UInt16 IMessagePart.MessageID
        {
            get { return 0x801c; }
        }
        #endregion


        public bool Equals(Ipv6DynamicBindMessage other)
        {
            if (other == null) return false;
            return this.Param.Equals(other.Param);
        }

        public override void Pack(BinaryWriter writer)
        {
            ((PackableBase)Param).Pack(writer);
        }

        /// <summary>
        /// Param is filled in place rather than through its setter, so this object raises no
        /// PropertyChanged here. A MessageUnpackException from inside is rethrown with "Param" and
        /// the inner FailurePath. Other exception types pass through unchanged.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                ((PackableBase)Param).Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Param", e.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int sum;
            sum = 0;
            // This is a fixed count of 41 rather than a length asked of Param. It has to be kept
            // equal to what Param.Pack writes.
            sum = sum + 41; // Param
            return sum;
        }

        #region ICloneable Members

        public Ipv6DynamicBindMessage Clone()
        {
            Ipv6DynamicBindMessage clone = new Ipv6DynamicBindMessage();
            // The clone is given the result of Param.Clone() rather than this message's Param
            // reference.
            clone.Param = (Ixnedex.Host.Messages.Tip.Structures.AutoIPv6BindParams)this.Param.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

     }
}
