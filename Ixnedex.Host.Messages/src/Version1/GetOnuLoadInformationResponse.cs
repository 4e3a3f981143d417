using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Gathers information about the firmware loads on the ONU
    /// </summary>
    public class GetOnuLoadInformationResponse
        : PackableNotifyBase,
        IMessageResponse,
        IHasByteLength,
        ICloneable,
        IEquatable<GetOnuLoadInformationResponse>
    {

        /// <summary>
        /// ONU to gather information about
        /// </summary>
        public MacAddress OnuMac
        { 
			// The setter refuses null, so this stays non-null after construction unless the field
			// is set directly.
			get { return onuMac; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == OnuMac)
                    return;

                // if the value is null, throw an exception.
                if (value == null)
                    throw new ArgumentNullException();

                // otherwise, store the new value.
                onuMac = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Backing field for the OnuMac property.
        /// </summary>        
        private MacAddress onuMac;

        /// <summary>
        /// Version number of the boot load
        /// </summary>
        public ushort BootVer
        {
			get { return bootVer; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == BootVer)
                    return;

                // otherwise, store the new value.
                bootVer = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("BootVer"));
            }
        }

        /// <summary>
        /// Backing field for the BootVer property.
        /// </summary>
        private ushort bootVer;

        /// <summary>
        /// CRC of the boot load
        /// </summary>
        public uint BootCrc
        {
			get { return bootCrc; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == BootCrc)
                    return;

                // otherwise, store the new value.
                bootCrc = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("BootCrc"));
            }
        }

        /// <summary>
        /// Backing field for the BootCrc property.
        /// </summary>
        private uint bootCrc;

        /// <summary>
        /// Version number of the personality load
        /// </summary>
        public ushort PersVer
        {
			get { return persVer; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == PersVer)
                    return;

                // otherwise, store the new value.
                persVer = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("PersVer"));
            }
        }

        /// <summary>
        /// Backing field for the PersVer property.
        /// </summary>
        private ushort persVer;

        /// <summary>
        /// CRC of the personality load
        /// </summary>
        public uint PersCrc
        {
			get { return persCrc; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == PersCrc)
                    return;

                // otherwise, store the new value.
                persCrc = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("PersCrc"));
            }
        }

        /// <summary>
        /// Backing field for the PersCrc property.
        /// </summary>
        private uint persCrc;

        /// <summary>
        /// Version number of the first app load
        /// </summary>
        public ushort App0Ver
        {
			get { return app0Ver; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == App0Ver)
                    return;

                // otherwise, store the new value.
                app0Ver = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("App0Ver"));
            }
        }

        /// <summary>
        /// Backing field for the App0Ver property.
        /// </summary>
        private ushort app0Ver;

        /// <summary>
        /// CRC of the first app load
        /// </summary>
        public uint App0Crc
        {
			get { return app0Crc; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == App0Crc)
                    return;

                // otherwise, store the new value.
                app0Crc = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("App0Crc"));
            }
        }

        /// <summary>
        /// Backing field for the App0Crc property.
        /// </summary>
        private uint app0Crc;

        /// <summary>
        /// Version number of the second app load
        /// </summary>
        public ushort App1Ver
        {
			get { return app1Ver; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == App1Ver)
                    return;

                // otherwise, store the new value.
                app1Ver = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("App1Ver"));
            }
        }

        /// <summary>
        /// Backing field for the App1Ver property.
        /// </summary>
        private ushort app1Ver;

        /// <summary>
        /// CRC of the second app load
        /// </summary>
        public uint App1Crc
        {
			get { return app1Crc; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == App1Crc)
                    return;

                // otherwise, store the new value.
                app1Crc = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("App1Crc"));
            }
        }

        /// <summary>
        /// Backing field for the App1Crc property.
        /// </summary>
        private uint app1Crc;

        /// <summary>
        /// Version number of the Diag load
        /// </summary>
        public ushort DiagVer
        {
			get { return diagVer; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == DiagVer)
                    return;

                // otherwise, store the new value.
                diagVer = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("DiagVer"));
            }
        }

        /// <summary>
        /// Backing field for the DiagVer property.
        /// </summary>
        private ushort diagVer;

        /// <summary>
        /// CRC of the Diag load
        /// </summary>
        public uint DiagCrc
        {
			get { return diagCrc; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == DiagCrc)
                    return;

                // otherwise, store the new value.
                diagCrc = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("DiagCrc"));
            }
        }

        /// <summary>
        /// Backing field for the DiagCrc property.
        /// </summary>
        private uint diagCrc;

        /// <summary>
        /// Constructs an instance of the GetOnuLoadInformationResponse class.
        /// </summary>
        public GetOnuLoadInformationResponse()
        {
            // All versions and CRCs start at zero until a reply is unpacked.
            onuMac = new MacAddress();
            bootVer = 0x0000;
            bootCrc = 0x00000000;
            persVer = 0x0000;
            persCrc = 0x00000000;
            app0Ver = 0x0000;
            app0Crc = 0x00000000;
            app1Ver = 0x0000;
            app1Crc = 0x00000000;
            diagVer = 0x0000;
            diagCrc = 0x00000000;
        }

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Shares ID 169 with the request so the two are paired as one exchange.
            get { return 169; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="GetOnuLoadInformationResponse"/> is equal to the current <see cref="GetOnuLoadInformationResponse"/>.
        /// </summary>
        /// <param name="other">The <see cref="GetOnuLoadInformationResponse"/> to compare.</param>
        /// <returns>
        /// Returns true if the specified <see cref="GetOnuLoadInformationResponse"/> is equal to the current <see cref="GetOnuLoadInformationResponse"/>
        /// </returns>
        public bool Equals(GetOnuLoadInformationResponse other)
        {
            if (other == null)
                return false;

            // Every version and CRC must match, as well as the MAC, for two responses to be equal.
            if (!(OnuMac.Equals(other.OnuMac) &&
                BootVer.Equals(other.BootVer) &&
                BootCrc.Equals(other.BootCrc) &&
                PersVer.Equals(other.PersVer) &&
                PersCrc.Equals(other.PersCrc) &&
                App0Ver.Equals(other.App0Ver) &&
                App0Crc.Equals(other.App0Crc) &&
                App1Ver.Equals(other.App1Ver) &&
                App1Crc.Equals(other.App1Crc) &&
                DiagVer.Equals(other.DiagVer) &&
                DiagCrc.Equals(other.DiagCrc)))
                return false;

            return true;
        }

        /// <summary>
        /// Wire order is MAC, then each load's 16-bit version followed by its 32-bit CRC: boot,
        /// personality, app 0, app 1, diag.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            OnuMac.Pack(writer);
            writer.Write(BootVer);
            writer.Write(BootCrc);
            writer.Write(PersVer);
            writer.Write(PersCrc);
            writer.Write(App0Ver);
            writer.Write(App0Crc);
            writer.Write(App1Ver);
            writer.Write(App1Crc);
            writer.Write(DiagVer);
            writer.Write(DiagCrc);
        }

        /// <summary>
        /// Reads in the same order Pack writes; reordering either side corrupts every later field.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The MAC is read first because it identifies which ONU the reply is for.
            try { OnuMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OnuMac"); }
            // Each read is wrapped so a truncated reply reports the first field that could not be
            // read.
            try { BootVer = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("BootVer"); }
            try { BootCrc = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("BootCrc"); }
            try { PersVer = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("PersVer"); }
            try { PersCrc = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("PersCrc"); }
            try { App0Ver = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("App0Ver"); }
            try { App0Crc = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("App0Crc"); }
            try { App1Ver = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("App1Ver"); }
            try { App1Crc = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("App1Crc"); }
            try { DiagVer = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("DiagVer"); }
            try { DiagCrc = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("DiagCrc"); }
        }

        /// <summary>
        /// Total is 6 + 5 × (2 + 4) = 36 bytes, which must agree with Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            // Six bytes for the MAC address.
            length += 6; // onuMac
            // Each load adds 2 bytes of version and 4 bytes of CRC.
            length += 2; // bootVer
            length += 4; // bootCrc
            length += 2; // persVer
            length += 4; // persCrc
            length += 2; // app0Ver
            length += 4; // app0Crc
            length += 2; // app1Ver
            length += 4; // app1Crc
            length += 2; // diagVer
            length += 4; // diagCrc
            return length;
        }

        public GetOnuLoadInformationResponse Clone()
        {
            GetOnuLoadInformationResponse clone = new GetOnuLoadInformationResponse();
            // The MAC is cloned; the numeric fields are value types and copy directly.
            clone.OnuMac = OnuMac.Clone();
            clone.BootVer = BootVer;
            clone.BootCrc = BootCrc;
            clone.PersVer = PersVer;
            clone.PersCrc = PersCrc;
            clone.App0Ver = App0Ver;
            clone.App0Crc = App0Crc;
            clone.App1Ver = App1Ver;
            clone.App1Crc = App1Crc;
            clone.DiagVer = DiagVer;
            clone.DiagCrc = DiagCrc;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
