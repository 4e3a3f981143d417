/*
 * Holds the body of the set request for message 301, a single AfterNextBoot flag, and is the base
 * for GetOltNvsEnabledResponse. Pack writes the flag as one byte, Unpack reads it back, and
 * GetByteLength reports 1.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// WARNING: THIS IS AUTO-GENERATED CODE.

namespace Ixnedex.Host.Messages.Tip
{
    public class SetOltNvsEnabledRequestBase : PackableNotifyBase,
        IEquatable<SetOltNvsEnabledRequestBase>
    {
        #region Private Fields

        private bool afterNextBoot;

        #endregion

        #region Constructors

        public SetOltNvsEnabledRequestBase()
        {
            afterNextBoot = false;
        }

        /// <summary>
        /// Goes through this() and then the property, so PropertyChanged is raised only when
        /// afterNextBoot is true.
        /// </summary>
        public SetOltNvsEnabledRequestBase(bool afterNextBoot) : this()
        {
            AfterNextBoot = afterNextBoot;
        }

        #endregion

        #region Public Properties

        public bool AfterNextBoot
        {
            get { return afterNextBoot; }
            set {
                if (value == AfterNextBoot)
                    return;
                afterNextBoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AfterNextBoot"));}
        }

        #endregion

        #region Public Methods

        public bool Equals(SetOltNvsEnabledRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // The flag is the only field, so it alone decides equality.
            return AfterNextBoot.Equals(other.AfterNextBoot);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(AfterNextBoot);
        }

        /// <summary>
        /// Any exception from ReadBoolean, such as on an empty stream, is turned into a
        /// MessageUnpackException naming AfterNextBoot.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                AfterNextBoot = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AfterNextBoot");
            }
        }

        /// <summary>
        /// Virtual so derived messages can add their own field sizes to the 1.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            byteLength += 1; // Boolean

            return byteLength;
        }

        #endregion
    }
}
