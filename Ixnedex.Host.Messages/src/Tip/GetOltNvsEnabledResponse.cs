/*
 * Carries the reply to message 301: the AfterNextBoot flag inherited from
 * SetOltNvsEnabledRequestBase, followed by a Current flag. Pack and Unpack handle the base first
 * and then Current, so the body is two one-byte booleans in that order and GetByteLength reports
 * 2. ToSetRequest turns a received reply into a set request that repeats only AfterNextBoot.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// WARNING: THIS IS AUTO-GENERATED CODE.

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltNvsEnabledResponse : SetOltNvsEnabledRequestBase,
        IMessageResponse,
        ICloneable,
        IEquatable<GetOltNvsEnabledResponse>
    {
        #region Private Fields

        private bool current;

        #endregion

        #region Constructors

        public GetOltNvsEnabledResponse()
            : base()
        {
            current = false;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes; assigning the same value
        /// does nothing.
        /// </summary>
        public bool Current
        {
            get { return current; }
            set {
                if (value == Current)
                    return;
                current = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Current"));}
        }

        #endregion

        ushort IMessagePart.MessageID
        {
            get { return 301; }
        }

        #region Public Methods
        #region Type and converter methods

        public bool Equals(GetOltNvsEnabledResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // Both flags must match: the base compares AfterNextBoot and this line adds Current.
            return base.Equals(other) && Current.Equals(other.Current);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(Current);
        }

        /// <summary>
        /// Any exception while reading Current is replaced by a MessageUnpackException naming
        /// Current, for example when the stream ends after the first byte.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);

            try
            {
                Current = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Current");
            }
        }

        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();

            // This byte for Current is added to the base's one byte for AfterNextBoot, giving 2.
            byteLength += 1; // Boolean

            return byteLength;
        }

        public GetOltNvsEnabledResponse Clone()
        {
            var copy = new GetOltNvsEnabledResponse();
            copy.AfterNextBoot = AfterNextBoot;
            copy.Current = Current;
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Current is dropped because the set request has only AfterNextBoot.
        /// </summary>
        public SetOltNvsEnabledRequest ToSetRequest()
        {
            var copy = new SetOltNvsEnabledRequest();
            copy.AfterNextBoot = AfterNextBoot;
            return copy;
        }

        #endregion
    }
}
