using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Alarm report from OLT
    /// </summary>
    public class AlarmReportMessage : PackableNotifyBase, IMessageResponse, IEquatable<AlarmReportMessage>
    {
        /// <summary>
        /// Never null: the constructor sets a default and the setter rejects null.
        /// </summary>
        private TaggedLabelBase entity;

        /// <summary>
        /// Never null; the concrete alarm type is chosen when the message is unpacked.
        /// </summary>
        private AlarmInfoBase alarm;

        /// <summary>
        /// Who the alarm was reported against
        /// </summary>
        public TaggedLabelBase Entity
        {
            get
            {
                return entity;
            }

            set
            {
                // The same reference returns early without a change event.
                if (value == Entity)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                entity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entity"));
            }
        }

        /// <summary>
        /// Who the alarm was reported against
        /// </summary>
        public AlarmInfoBase Alarm
        {
            get
            {
                return alarm;
            }

            set
            {
                // The same reference is ignored, so no change notification fires.
                if (value == Alarm)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                alarm = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Alarm"));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmReportMessage" /> class.
        /// </summary>
        public AlarmReportMessage()
        {
            // The defaults keep Pack and GetByteLength usable before any field is set.
            entity = new TaggedLabelUnknown();
            alarm = new AlarmInfoNonStat();
        }

        #region " IMessageResponse Implementation "

        /// <summary>
        /// Get the Request's Message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Must match the ID in the descriptor.
            get { return 0x8001; }
        }

        /// <summary>
        /// Check if two messages are equal
        /// </summary>
        /// <param name="other">The other message to compare to</param>
        /// <returns>True of equal, otherwise false</returns>
        public bool Equals(AlarmReportMessage other)
        {
            // If it is null, definitely not equal
            if (other == null)
            {
                return false;
            }


            // The alarm comparison depends on the concrete alarm type's Equals.
            return entity.Equals(other.entity) &&
                   alarm.Equals(other.alarm);
        }

        /// <summary>
        /// Pack the Message Into A Stream
        /// </summary>
        /// <param name="writer">The writer to pack the message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Entity is packed first and Alarm second; Unpack reads them back in the same order.
            entity.Pack(writer);
            alarm.Pack(writer);
        }

        /// <summary>
        /// Unpack the Message From A Stream
        /// </summary>
        /// <param name="reader">The reader to unpack the message from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The label decides its own length, so the Alarm read that follows starts at the
                // right place.
                Entity = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Entity", ex.FailurePath);
            }

            try
            {
                Alarm = AlarmInfoBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The field name is added to the inner failure path.
                throw new MessageUnpackException("Alarm", ex.FailurePath);
            }
        }

        /// <summary>
        /// Get The Total Byte Length Of All The Message's Fields
        /// </summary>
        /// <returns>The total byte length of the message's fields</returns>
        public virtual int GetByteLength()
        {
            var length = 0;
            length += entity.GetByteLength();
            // The total is the sum of both variable-size parts.
            length += alarm.GetByteLength();
            return length;
        }

        #endregion

        /// <summary>
        /// Makes a deep copy of the message
        /// </summary>
        /// <returns>A copy of the message</returns>
        public AlarmReportMessage Clone()
        {
            AlarmReportMessage copy = new AlarmReportMessage();

            // Casts back because Clone returns object; this copy is deep.
            copy.Entity = (TaggedLabelBase)entity.Clone();
            copy.Alarm = (AlarmInfoBase)alarm.Clone();

            return copy;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
