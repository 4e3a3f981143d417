/*
 * Holds the Set Path response body, a single ushort Id, and is the base for GetPathRequest. Pack
 * writes the Id as two bytes, Unpack reads two bytes back, and GetByteLength returns 2.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// WARNING: THIS IS AUTO-GENERATED CODE.

namespace Ixnedex.Host.Messages.Tip
{
    public class SetPathResponseBase : PackableNotifyBase,
        IEquatable<SetPathResponseBase>
    {
        #region Private Fields

        private ushort id;

        #endregion

        #region Constructors

        public SetPathResponseBase()
        {
            id = 0;
        }

        /// <summary>
        /// Chains to this() so the field starts at 0; PropertyChanged then fires only for a nonzero
        /// id.
        /// </summary>
        public SetPathResponseBase(ushort id) : this()
        {
            Id = id;
        }

        #endregion

        #region Public Properties

        public ushort Id
        {
            get { return id; }
            set {
                if (value == Id)
                    return;
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Id"));}
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only Id takes part in equality.
        /// </summary>
        public bool Equals(SetPathResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            return Id.Equals(other.Id);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Id);
        }

        /// <summary>
        /// Any exception while reading becomes MessageUnpackException("Id"), for example when fewer
        /// than two bytes are left in the stream.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Id = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Id");
            }
        }

        public virtual int GetByteLength()
        {
            int byteLength = 0;

            byteLength += 2;

            return byteLength;
        }

        #endregion
    }
}
