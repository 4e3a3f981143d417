using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Represents the <see cref="CliStringMessage"/> message.
    /// </summary>
    public class CliStringMessage
        : PackableNotifyBase
        , IMessageResponse
        , IEquatable<CliStringMessage>
    {
        /// <summary>
        /// Holds the raw debug text as bytes, with no length prefix; its bounds are fixed at
        /// construction and the setter keeps them.
        /// </summary>
        private BoundedList<byte> debugString;

        public CliStringMessage()
        {
            // The bounds of this list become the rule for every later assignment, since the setter
            // rejects a list whose bounds differ.
            this.debugString = new BoundedList<byte>();
        }
        public BoundedList<byte> DebugString
        {
            get
            {
                return this.debugString;
            }

            set
            {
                // Assigning the same list again returns here, so no change event is raised.
                if (ReferenceEquals(value, DebugString))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Only a list with the same minimum and maximum entry counts is accepted, so a
                // replacement cannot loosen the limits the packer relies on.
                if (value.MinimumEntries != this.debugString.MinimumEntries || value.MaximumEntries != this.debugString.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.debugString = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DebugString"));
            }
        }

        #region IMessagePart Members

        /// <summary>
        /// Shares the same identifier as the descriptor registered for this message; the two must
        /// stay equal.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 32809;
            }
        }

        #endregion

        #region IEquatable<CliStringMessage> Members

        /// <summary>
        /// Determines if the value of the specified instance of <see cref="CliStringMessage"/> is equal to this instance.
        /// </summary>
        /// <param name="other"><see cref="CliStringMessage"/> to compare with this instance.</param>
        /// <returns>true if the specified instance is equal to this instance; otherwise, false.</returns>
        public bool Equals(CliStringMessage other)
        {
            if (other == null) return false;

            // Equality compares the bytes entry by entry, not list identity, so two messages with
            // the same text are equal.
            return (this.DebugString.EntriesEqual(other.DebugString));
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this instance into a <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">
        /// <see cref="BinaryWriter"/> that is used to write message to.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Value of 0x{DebugString:X2} is invalid for DebugString.
        /// DebugString must not contain more than MaximumEntries (256) values.;DebugString
        /// or
        /// Value of 0x{DebugString:X2} is invalid for DebugString.
        /// DebugString must not contain less than MinimumEntries (0) values.;DebugString
        /// </exception>
        public override void Pack(BinaryWriter writer)
        {
            // Writes every byte with no count or terminator; the receiver learns the length only
            // from where the message ends.
            for (int i0 = 0; i0 < DebugString.Count; i0 += 1)
            {
                writer.Write(DebugString[i0]);
            }

        }

        /// <summary>
        /// Unpack <see cref="IPackable"/> instance from a <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">Source of packed bytes.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Clearing first lets an instance be unpacked again without keeping bytes from an
                // earlier message.
                this.DebugString.Clear();
                // Reads to the end of the stream, so the reader must hold exactly this message's
                // body; any trailing bytes become part of the text.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var s0 = reader.ReadByte();
                    this.DebugString.Add(s0);
                }

            }
            catch (Exception e)
            {
                // Any failure, including adding beyond the list's maximum, is reported as an
                // unpack error naming the field.
                throw new MessageUnpackException("DebugString");
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <returns>
        /// Byte length.
        /// </returns>
        public virtual int GetByteLength()
        {
            var length = 0;
            // One byte per entry, so a 12-character string packs to 12 bytes.
            length += this.DebugString.Count;
            return length;
        }

        #endregion

        /// <summary>
        /// Creates a new <see cref="CliStringMessage"/> that is a copy of the current instance.
        /// </summary>
        /// <returns><see cref="CliStringMessage"/> copy of this instance.</returns>
        public CliStringMessage Clone()
        {
            var result = new CliStringMessage();
            // The cloned list keeps the same bounds, so it passes the setter's bounds check.
            result.DebugString = DebugString.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }






    /// <summary>
    /// Has no request type, so this message is only ever a response from the terminal controller.
    /// </summary>
    internal class CliStringDescriptor
        : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CliStringDescriptor"/> class.
        /// </summary>
        public CliStringDescriptor()
            : base(null, typeof(CliStringMessage),
            32809, "CliString", "Cli String", "", Categories.Developer)
        { }


        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new CliString_Response_DebugStringFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new CliString_Response_DebugStringFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets a value indicating message-level options for this message.
        /// </summary>
        public override MessageOptions Options
        {
            get
            {
                // The length cannot be worked out ahead of time because the text has no length
                // field; this tells the framework not to compute it.
                return MessageOptions.DoNotComputeGetByteLength;
            }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                 
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                
                };
            }
        }
    }


    internal class CliString_Response_DebugStringFieldDescriptor
        : FieldDescriptor<BoundedList<byte>, CliStringMessage>
    {
        public CliString_Response_DebugStringFieldDescriptor()
            : base("DebugString", "Debug String", "")
        { }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>();
        }

        public override BoundedList<byte> GetValue(CliStringMessage parent)
        {
            return parent.DebugString;
        }

        public override void SetValue(CliStringMessage parent, BoundedList<byte> value)
        {
            parent.DebugString = value;
        }

    }

}
