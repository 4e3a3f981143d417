using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Shared fields of the Host Cli get response and set request.
    /// </summary>
    public class GetHostCliResponseBase : PackableNotifyBase, IEquatable<GetHostCliResponseBase>
    {
        /// <summary>
        /// The one wire field: a single boolean.
        /// </summary>
        private Boolean enable;

        /// <summary>
        /// Initializes an empty <see cref="GetHostCliResponseBase" />.
        /// </summary>
        public GetHostCliResponseBase()
        {
            // Starts disabled, so an empty message packs as false.
            enable = false;
        }

        /// <summary>
        /// Initializes the <see cref="GetHostCliResponseBase" /> with a <see cref="Enable" />.
        /// </summary>
        /// <param name="enable">The contents of <see cref="Enable" />.</param>
        public GetHostCliResponseBase(Boolean enable) : this()
        {
            Enable = enable;
        }

        /// <summary>
        /// Gets or sets whether the host CLI is enabled.
        /// </summary>
        public Boolean Enable
        {
            get { return enable; }
            set
            {
                // Setting the value it already holds raises no change event.
                if (value == Enable)
                {
                    return;
                }
                enable = value;
                // Raised only after the field is stored, so handlers read the new value.
                OnPropertyChanged(new PropertyChangedEventArgs("Enable"));
            }
        }

        #region Equals

        /// <summary>
        /// Determines whether the specified <see cref="GetHostCliResponseBase" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="GetHostCliResponseBase" /> to compare to this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="GetHostCliResponseBase" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(GetHostCliResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality rests on this single flag.
            return Enable.Equals(other.Enable);
        }
        #endregion

        #region Pack

        /// <summary>
        /// Packs the message into raw binary.
        /// </summary>
        /// <param name="writer">The binary stream to pack the message into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes a bool as one byte, 1 or 0.
            writer.Write(Enable);
        }

        /// <summary>
        /// Unpacks the message from raw binary.
        /// </summary>
        /// <param name="reader">The binary stream to unpack the message from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // BinaryReader reads one byte and treats any nonzero value as true.
                Enable = reader.ReadBoolean();
            }
            catch (Exception)
            {
                // Any read failure, such as a short stream, is reported naming the field that
                // failed.
                throw new MessageUnpackException("Enable");
            }
        }
        #endregion

        public virtual int GetByteLength ()
        {
            int byteLength = 0;
            // One byte for Enable, matching Pack; 1 in total.
            byteLength++;
            return byteLength;
        }
    }
}
