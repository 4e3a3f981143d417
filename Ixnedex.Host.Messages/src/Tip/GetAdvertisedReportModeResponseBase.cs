/*
 * Holds one EponReportModes value and serializes it as a single byte. Pack writes it, Unpack reads
 * one byte back through the Mode property, and GetByteLength reports that one-byte size.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetAdvertisedReportModeResponseBase : PackableNotifyBase, IEquatable<GetAdvertisedReportModeResponseBase>
    {
        #region fields

        private EponReportModes mode;

        #endregion fields

        #region constructor
        public GetAdvertisedReportModeResponseBase()
        {
            mode = EponReportModes.None;
        }

        public GetAdvertisedReportModeResponseBase(EponReportModes mode)
            : this()
        {
            // Set through the property after this() assigns None, so PropertyChanged fires here
            // only when mode is not None.
            Mode = mode;
        }

        #endregion constructor

        #region properties
        public EponReportModes Mode
        {
            get { return mode; }
            set
            {
                // Equal values return early, so no change notification is raised.
                if (value == Mode)
                {
                    return;
                }

                mode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }
        #endregion properties

        #region methods

        public bool Equals(GetAdvertisedReportModeResponseBase other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Only Mode is compared; a null other is never equal.
            return Mode.Equals(other.Mode);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)Mode);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Mode = (EponReportModes)reader.ReadByte();
            }
            catch (Exception)
            {               
                // Any read failure, such as the end of the stream, becomes a
                // MessageUnpackException naming Mode; the original exception is not kept.
                throw new MessageUnpackException("Mode");
            }
        }

        public virtual int GetByteLength()
        {
            // One byte for Mode, matching what Pack writes.
            var byteLength = 0;
            byteLength++;

            return byteLength;
        }
        #endregion methods
    }
}
