/*
 * Keeps a local, change-notifying copy of the OLT's load information and refreshes it by sending
 * message 168 over a stored connection. TryGet builds a GetOltLoadInformationRequest and sends it
 * on the current connection. Only when the send succeeds does it copy the ten response values into
 * this object's properties. Get does the same but passes the result to ThrowErrorExceptions
 * instead of returning it. The connection is set at construction or swapped with
 * ReInitializeOltConnection and plays no part in equality, packing or unpacking.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

using OltCommunicationLib;

using System;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Mirrors the ten fields of GetOltLoadInformationResponse and adds the connection used to
    /// fetch them.
    /// </summary>
    public class GetOltLoadInformationUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltLoadInformationUtil>
    {
        /// <summary>
        /// The connection TryGet sends on; after the parameterless constructor it holds null until
        /// ReInitializeOltConnection supplies one.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// The connection is stored first, then the fields are set directly, so construction raises
        /// no PropertyChanged events.
        /// </summary>
        public GetOltLoadInformationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            bootVer = 0;
            bootCrc = 0;
            persVer = 0;
            persCrc = 0;
            app0Ver = 0;
            app0Crc = 0;
            app1Ver = 0;
            app1Crc = 0;
            diagVer = 0;
            diagCrc = 0;
        }

        /// <summary>
        /// Chains to the main constructor with no connection.
        /// </summary>
        public GetOltLoadInformationUtil() : this(null) { }

        /// <summary>
        /// Replaces only the connection; the stored load values stay as they are until the next
        /// successful TryGet.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        private UInt16 bootVer;
        public UInt16 BootVer
        {
            get
            {
                return bootVer;
            }
            set
            {
                // An equal value returns early, so a refresh that brings back the same numbers
                // raises no PropertyChanged; every setter here behaves the same way.
                if (value == this.BootVer)
                    return;
                bootVer = value;
                // The event name is a literal and must be kept in step with the property name.
                OnPropertyChanged(new PropertyChangedEventArgs("BootVer"));
            }
        }

        private UInt32 bootCrc;
        public UInt32 BootCrc
        {
            get
            {
                return bootCrc;
            }
            set
            {
                if (value == this.BootCrc)
                    return;
                bootCrc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BootCrc"));
            }
        }

        private UInt16 persVer;
        public UInt16 PersVer
        {
            get
            {
                return persVer;
            }
            set
            {
                if (value == this.PersVer)
                    return;
                persVer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PersVer"));
            }
        }

        private UInt32 persCrc;
        public UInt32 PersCrc
        {
            get
            {
                return persCrc;
            }
            set
            {
                if (value == this.PersCrc)
                    return;
                persCrc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PersCrc"));
            }
        }

        private UInt16 app0Ver;
        public UInt16 App0Ver
        {
            get
            {
                return app0Ver;
            }
            set
            {
                if (value == this.App0Ver)
                    return;
                app0Ver = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App0Ver"));
            }
        }

        private UInt32 app0Crc;
        public UInt32 App0Crc
        {
            get
            {
                return app0Crc;
            }
            set
            {
                if (value == this.App0Crc)
                    return;
                app0Crc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App0Crc"));
            }
        }

        private UInt16 app1Ver;
        public UInt16 App1Ver
        {
            get
            {
                return app1Ver;
            }
            set
            {
                if (value == this.App1Ver)
                    return;
                app1Ver = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App1Ver"));
            }
        }

        private UInt32 app1Crc;
        public UInt32 App1Crc
        {
            get
            {
                return app1Crc;
            }
            set
            {
                if (value == this.App1Crc)
                    return;
                app1Crc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App1Crc"));
            }
        }

        private UInt16 diagVer;
        public UInt16 DiagVer
        {
            get
            {
                return diagVer;
            }
            set
            {
                if (value == this.DiagVer)
                    return;
                diagVer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiagVer"));
            }
        }

        private UInt32 diagCrc;
        public UInt32 DiagCrc
        {
            get
            {
                return diagCrc;
            }
            set
            {
                if (value == this.DiagCrc)
                    return;
                diagCrc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiagCrc"));
            }
        }

        /// <summary>
        /// Throwing counterpart of TryGet, for callers that don't inspect the result themselves.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends one request and returns its result whatever the outcome, leaving the caller to
        /// check IsSuccess.
        /// </summary>
        public GetOltLoadInformationRequest.SendResult TryGet()
        {
		    var request = new GetOltLoadInformationRequest();
		    // Uses whatever connection olt holds at this moment, so calling
		    // ReInitializeOltConnection before TryGet redirects the request.
		    var sendResult = request.TrySend(olt);
            // On failure no property is touched, so the object keeps the values from the last
            // successful fetch, or zeros if there was none.
            if (sendResult.IsSuccess)
            {
                // Each value goes through its setter, so only fields that changed since the
                // previous fetch raise PropertyChanged. A listener on an early property runs
                // before the later values have been copied.
                this.BootVer = sendResult.Response.BootVer;
                this.BootCrc = sendResult.Response.BootCrc;
                this.PersVer = sendResult.Response.PersVer;
                this.PersCrc = sendResult.Response.PersCrc;
                this.App0Ver = sendResult.Response.App0Ver;
                this.App0Crc = sendResult.Response.App0Crc;
                this.App1Ver = sendResult.Response.App1Ver;
                this.App1Crc = sendResult.Response.App1Crc;
                this.DiagVer = sendResult.Response.DiagVer;
                this.DiagCrc = sendResult.Response.DiagCrc;
            }
            // The result is returned unchanged, so its Response stays available to the caller
            // alongside the copied values.
            return sendResult;
        }

        /// <summary>
        /// The copy is built with the same connection object, not a new one, so both instances send
        /// on it. The values are then copied through the setters, so only nonzero ones raise events
        /// on the copy.
        /// </summary>
        public new GetOltLoadInformationUtil Clone()
        {
            var ret =  new GetOltLoadInformationUtil(this.olt);
            ret.BootVer = this.BootVer;
            ret.BootCrc = this.BootCrc;
            ret.PersVer = this.PersVer;
            ret.PersCrc = this.PersCrc;
            ret.App0Ver = this.App0Ver;
            ret.App0Crc = this.App0Crc;
            ret.App1Ver = this.App1Ver;
            ret.App1Crc = this.App1Crc;
            ret.DiagVer = this.DiagVer;
            ret.DiagCrc = this.DiagCrc;
            return ret;
        }
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Compares only the ten load values, so two instances bound to different connections are
        /// equal when their values match; a null argument is unequal.
        /// </summary>
        public bool Equals(GetOltLoadInformationUtil other)
        {
            if (other == null)
                return false;
            {
                var val0 = this.BootVer;
                if (!val0.Equals(other.BootVer))
                    return false;
            }
            {
                var val0 = this.BootCrc;
                if (!val0.Equals(other.BootCrc))
                    return false;
            }
            {
                var val0 = this.PersVer;
                if (!val0.Equals(other.PersVer))
                    return false;
            }
            {
                var val0 = this.PersCrc;
                if (!val0.Equals(other.PersCrc))
                    return false;
            }
            {
                var val0 = this.App0Ver;
                if (!val0.Equals(other.App0Ver))
                    return false;
            }
            {
                var val0 = this.App0Crc;
                if (!val0.Equals(other.App0Crc))
                    return false;
            }
            {
                var val0 = this.App1Ver;
                if (!val0.Equals(other.App1Ver))
                    return false;
            }
            {
                var val0 = this.App1Crc;
                if (!val0.Equals(other.App1Crc))
                    return false;
            }
            {
                var val0 = this.DiagVer;
                if (!val0.Equals(other.DiagVer))
                    return false;
            }
            {
                var val0 = this.DiagCrc;
                if (!val0.Equals(other.DiagCrc))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the same ten values in the same order and sizes as
        /// GetOltLoadInformationResponse.Pack, 30 bytes in all; the connection is not written.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            {
                var val0 = this.BootVer;
                writer.Write(val0);
            }
            {
                var val0 = this.BootCrc;
                writer.Write(val0);
            }
            {
                var val0 = this.PersVer;
                writer.Write(val0);
            }
            {
                var val0 = this.PersCrc;
                writer.Write(val0);
            }
            {
                var val0 = this.App0Ver;
                writer.Write(val0);
            }
            {
                var val0 = this.App0Crc;
                writer.Write(val0);
            }
            {
                var val0 = this.App1Ver;
                writer.Write(val0);
            }
            {
                var val0 = this.App1Crc;
                writer.Write(val0);
            }
            {
                var val0 = this.DiagVer;
                writer.Write(val0);
            }
            {
                var val0 = this.DiagCrc;
                writer.Write(val0);
            }
        }

        /// <summary>
        /// Reads the 30-byte layout back field by field through the setters. A failure stops at
        /// that field, leaving earlier fields updated and later ones unchanged; the connection is
        /// never affected.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.BootVer = reader.ReadUInt16();
            }
            catch (Exception)
            {
                // The original exception is dropped and only the failing field's name is reported.
                throw new MessageUnpackException("BootVer");
            }

            try
            {
                // A four-byte read, so a stream holding only the two BootVer bytes fails here and
                // is reported as BootCrc.
                this.BootCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BootCrc");
            }

            try
            {
                this.PersVer = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PersVer");
            }

            try
            {
                this.PersCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PersCrc");
            }

            try
            {
                this.App0Ver = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App0Ver");
            }

            try
            {
                this.App0Crc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App0Crc");
            }

            try
            {
                this.App1Ver = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App1Ver");
            }

            try
            {
                this.App1Crc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App1Crc");
            }

            try
            {
                this.DiagVer = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiagVer");
            }

            try
            {
                this.DiagCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiagCrc");
            }
        }
    }
}
