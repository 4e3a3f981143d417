/*
 * Keeps a local copy of the OLT-wide bridging configuration and synchronises it with the OLT
 * through a stored OltCommunication. TryGet sends a get request with no fields set and, on
 * success, copies all seven settings from the reply into the properties. Each setter raises
 * PropertyChanged only when its value actually changes. TrySet sends all seven current values and
 * returns the result without reading anything back. Get and Set call ThrowErrorExceptions on the
 * Try results, and Pack and Unpack serialise the same seven values, leaving the connection out.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.IO;

using JetBrains.Annotations;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    [PublicAPI]
    public class OltBridgingConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<OltBridgingConfigurationUtil>
    {
        /// <summary>
        /// Connection used by TryGet and TrySet. It may be null until ReInitializeOltConnection
        /// sets it, and it takes no part in equality or the packed form.
        /// </summary>
        private OltCommunication olt;
        private uint             ageTimeMs;
        private bool             downFramesResetAgeTime;
        private Byte             numSharedVlans;
        private bool             allowSimpleBridge;
        private bool             macOverwrite;
        private bool             discardUnlearned;
        /// <summary>
        /// Flags are kept apart from the individual booleans and travel as one byte.
        /// </summary>
        private OltBridgingConfigParams flags;

        public OltBridgingConfigurationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            ageTimeMs                = 0;
            downFramesResetAgeTime   = false;
            numSharedVlans           = 0;
            allowSimpleBridge        = false;
            macOverwrite             = false;
            discardUnlearned         = false;
            flags =                    OltBridgingConfigParams.None;

        }

        /// <summary>
        /// The parameterless form stores a null connection, which ReInitializeOltConnection must
        /// replace before a get or set is sent.
        /// </summary>
        public OltBridgingConfigurationUtil() : this(null as OltCommunication) { }

        public uint AgeTimeMs
        {
            get { return ageTimeMs; }
            set
            {
                // Each setter compares with Equals and returns early on an unchanged value, so a
                // TryGet or Unpack that writes the same settings raises no PropertyChanged.
                if(value.Equals(AgeTimeMs)) return;

                ageTimeMs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AgeTimeMs"));
            }
        }

        public bool DownFramesResetAgeTime
        {
            get { return downFramesResetAgeTime; }
            set
            {
                if(value.Equals(DownFramesResetAgeTime)) return;

                downFramesResetAgeTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownFramesResetAgeTime"));
            }
        }

        public byte NumSharedVlans
        {
            get { return numSharedVlans; }
            set
            {
                if(value.Equals(NumSharedVlans)) return;

                numSharedVlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumSharedVlans"));
            }
        }

        public bool AllowSimpleBridge
        {
            get { return allowSimpleBridge; }
            set
            {
                if(value.Equals(AllowSimpleBridge)) return;

                allowSimpleBridge = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AllowSimpleBridge"));
            }
        }

        public bool MacOverwrite
        {
            get { return macOverwrite; }
            set
            {
                if(value.Equals(MacOverwrite)) return;

                macOverwrite = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MacOverwrite"));
            }
        }

        public bool DiscardUnlearned
        {
            get { return discardUnlearned; }
            set
            {
                if(value.Equals(DiscardUnlearned)) return;

                discardUnlearned = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscardUnlearned"));
            }
        }

        /// <summary>
        /// Flags defaults to None here. Pack narrows it to a single Byte, so only its low eight
        /// bits go into the packed form.
        /// </summary>
        public OltBridgingConfigParams Flags
        {
            get { return flags; }
            set
            {
                if(value.Equals(Flags)) return;

                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        /// <summary>
        /// Replaces only the connection; the stored settings are kept, so a later TrySet sends them
        /// to the new OLT.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request is sent as constructed, with no fields filled in, unlike the per-port
        /// utility, which sets Port first.
        /// </summary>
        public GetOltBridgingConfigurationRequest.SendResult TryGet()
        {
            var request = new GetOltBridgingConfigurationRequest();

            var result = request.TrySend(olt);

            // The seven properties are updated only when IsSuccess is true, so a failed get leaves
            // every local value unchanged. They are set one at a time, so listeners see one event
            // for each field that changed.
            if (result.IsSuccess)
            {
                AgeTimeMs              = result.Response.AgeTimeMs;
                DownFramesResetAgeTime = result.Response.DownFramesResetAgeTime;
                NumSharedVlans         = result.Response.NumSharedVlans;
                AllowSimpleBridge      = result.Response.AllowSimpleBridge;
                MacOverwrite           = result.Response.MacOverwrite;
                DiscardUnlearned       = result.Response.DiscardUnlearned;
                Flags                  = result.Response.Flags;
            }

            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Every setting is sent each time, so a set writes the whole configuration and not just
        /// the values changed locally. The reply's values are not copied back, so local state stays
        /// as it was sent.
        /// </summary>
        public SetOltBridgingConfigurationRequest.SendResult TrySet()
        {
            var request = new SetOltBridgingConfigurationRequest();

            request.AgeTimeMs              = AgeTimeMs;
            request.DownFramesResetAgeTime = DownFramesResetAgeTime;
            request.NumSharedVlans         = NumSharedVlans;
            request.AllowSimpleBridge      = AllowSimpleBridge;
            request.MacOverwrite           = MacOverwrite;
            request.DiscardUnlearned       = DiscardUnlearned;
            request.Flags                  = Flags;

            var result = request.TrySend(olt);

            return result;
        }

        /// <summary>
        /// The clone shares the connection object and copies all seven values. These are all value
        /// types, so a later change on either object does not affect the other.
        /// </summary>
        public OltBridgingConfigurationUtil Clone()
        {
            var newObj = new OltBridgingConfigurationUtil(olt);

            newObj.AgeTimeMs              = AgeTimeMs;
            newObj.DownFramesResetAgeTime = DownFramesResetAgeTime;
            newObj.NumSharedVlans         = NumSharedVlans;
            newObj.AllowSimpleBridge      = AllowSimpleBridge;
            newObj.MacOverwrite           = MacOverwrite;
            newObj.DiscardUnlearned       = DiscardUnlearned;
            newObj.Flags                  = Flags;

            return newObj;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Equality checks the seven settings in order and ignores the connection.
        /// </summary>
        public bool Equals(OltBridgingConfigurationUtil other)
        {
            if(other == null) return false;

            if(!AgeTimeMs.Equals(other.AgeTimeMs))  return false;
            if(!DownFramesResetAgeTime.Equals(other.DownFramesResetAgeTime))  return false;
            if(!NumSharedVlans.Equals(other.NumSharedVlans))  return false;
            if(!AllowSimpleBridge.Equals(other.AllowSimpleBridge))  return false;
            if(!MacOverwrite.Equals(other.MacOverwrite))  return false;
            if(!DiscardUnlearned.Equals(other.DiscardUnlearned))  return false;
            if(!Flags.Equals(other.Flags))  return false;

            return true;
        }

        /// <summary>
        /// Layout: AgeTimeMs as four little-endian bytes, then DownFramesResetAgeTime,
        /// NumSharedVlans, AllowSimpleBridge, MacOverwrite and DiscardUnlearned at one byte each,
        /// then Flags as one byte, 4 + 6 = 10 bytes in all. Unpack reads in exactly this order, so
        /// any change here must be mirrored there.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(AgeTimeMs);
            writer.Write(DownFramesResetAgeTime);
            writer.Write(NumSharedVlans);
            writer.Write(AllowSimpleBridge);
            writer.Write(MacOverwrite);
            writer.Write(DiscardUnlearned);
            writer.Write((Byte) Flags);
        }

        /// <summary>
        /// Each field has its own try block, so the MessageUnpackException names the field that
        /// failed. Fields read before the failure keep their new values, and the later ones keep
        /// their old values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                AgeTimeMs = reader.ReadUInt32();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("AgeTimeMs");
            }

            try
            {
                // ReadBoolean treats any nonzero byte as true.
                DownFramesResetAgeTime = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("DownFramesResetAgeTime");
            }

            try
            {
                NumSharedVlans = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("NumSharedVlans");
            }

            try
            {
                AllowSimpleBridge = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("AllowSimpleBridge");
            }

            try
            {
                MacOverwrite = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("MacOverwrite");
            }

            try
            {
                DiscardUnlearned = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("DiscardUnlearned");
            }

            try
            {
                // The single byte written by Pack is cast straight back to
                // OltBridgingConfigParams.
                Flags = (OltBridgingConfigParams) reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Flags");
            }
        }
    }
}
