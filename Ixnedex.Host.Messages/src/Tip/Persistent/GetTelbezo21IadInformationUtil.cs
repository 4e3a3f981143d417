/*
 * Holds a local copy of one ONU's IAD information and refreshes it from the device over an
 * OltCommunication connection. TryGet sends a GetTelbezo21IadInformationRequest for TargetOnu. On
 * success it copies every response field in through the property setters, which raise
 * PropertyChanged only for values that change. Pack and Unpack write and read the same fields in
 * one fixed order: two MAC addresses, the protocol byte, the version bytes, the time bytes and the
 * user count. The two byte lists keep their bounds set by the constructor, because their setters
 * reject a list with different bounds.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// 1.3.6.1.4.1.17409.2.2.12.1.9.1 GetIadInformation Response.
    /// </summary>
    public class GetTelbezo21IadInformationUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezo21IadInformationUtil>
    {
        #region fields

        /// <summary>
        /// Connection used by TryGet. The parameterless constructor leaves it null, so
        /// ReInitializeOltConnection must supply it before Get or TryGet is used.
        /// </summary>
        OltCommunication olt;

        #region groups

        #region field variables

        MacAddress targetOnu;
        MacAddress iadMac;
        Telbezo21VoipProtocol protocolSupport;
        /// <summary>
        /// Fixed-bound byte lists. Pack and Unpack walk their current Count, so that Count sets how
        /// many bytes each takes on the wire.
        /// </summary>
        BoundedList<byte> iadSoftwareVer;
        BoundedList<byte> iadSoftwareTime;
        byte voipUserCount;

        #endregion


        #endregion

        #endregion


        /// <summary>
        /// Initializes an instance of this class by initializing the required
        /// dependencies to the given value.
        /// </summary>
        public GetTelbezo21IadInformationUtil(OltCommunication olt)
        {
            // Stores the connection first, then gives every field a non-null default so the
            // getters and Pack work before any Get.
            this.ReInitializeOltConnection(olt);
            this.targetOnu = new MacAddress();
            this.iadMac = new MacAddress();
            this.protocolSupport = Telbezo21VoipProtocol.H248;
            // Both bounds are 32. The IadSoftwareVer setter later requires any replacement list to
            // report the same MinimumEntries and MaximumEntries as this one.
            this.iadSoftwareVer = new BoundedList<byte>(32, 32);
            this.iadSoftwareTime = new BoundedList<byte>(32, 32);
            this.voipUserCount = 0;
        }

        /// <summary>
        /// Initializes an instance of this class, but does not initialize
        /// any of the required dependencies.
        /// </summary>
        public GetTelbezo21IadInformationUtil()
            : this(null)
        { }

        #region properties

        #region groups

        #region field properties

        /// <summary>
        /// MAC Address. ONU MAC ADDRESS
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return this.targetOnu;
            }
            set
            {
                // Returns early, with no change event, when the new value compares equal with ==
                // to the current one. After that, null is rejected with ArgumentNullException, so
                // the field is never set to null.
                if (value == this.TargetOnu)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetOnu = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// IAD MAC Address. Type: MAC Address.ONU MAC ADDRESS
        /// </summary>
        public MacAddress IadMac
        {
            get
            {
                return this.iadMac;
            }
            set
            {
                if (value == this.IadMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.iadMac = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("IadMac"));
            }
        }

        /// <summary>
        /// It indicates which IAD module support both SIP and H248 protocol simultaneously.
        /// </summary>
        public Telbezo21VoipProtocol ProtocolSupport
        {
            get
            {
                return this.protocolSupport;
            }
            set
            {
                if (value == this.ProtocolSupport)
                {
                    return;
                }

                this.protocolSupport = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("ProtocolSupport"));
            }
        }

        /// <summary>
        /// Indicate the revision of IAD software. Value: ASCII code string. Unused byte
        //is filled with 0
        /// </summary>
        public BoundedList<byte> IadSoftwareVer
        {
            get
            {
                return this.iadSoftwareVer;
            }
            set
            {
                if (value == this.IadSoftwareVer)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must match the current list's MinimumEntries and
                // MaximumEntries, or ArgumentException is thrown. This keeps the number of packed
                // bytes tied to the bounds chosen in the constructor.
                if (value.MinimumEntries != this.iadSoftwareVer.MinimumEntries ||
                    value.MaximumEntries != this.iadSoftwareVer.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.iadSoftwareVer = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("IadSoftwareVer"));
            }
        }

        /// <summary>
        /// Indicate the compile date , time of IAD software. Value: ASCII code string. Unused
        //byte is filled with 0
        /// </summary>
        public BoundedList<byte> IadSoftwareTime
        {
            get
            {
                return this.iadSoftwareTime;
            }
            set
            {
                if (value == this.IadSoftwareTime)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (value.MinimumEntries != this.iadSoftwareTime.MinimumEntries ||
                    value.MaximumEntries != this.iadSoftwareTime.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.iadSoftwareTime = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("IadSoftwareTime"));
            }
        }

        /// <summary>
        /// Indicate POTS number of IAD module
        /// </summary>
        public byte VoipUserCount
        {
            get
            {
                return this.voipUserCount;
            }
            set
            {
                if (value == this.VoipUserCount)
                {
                    return;
                }

                this.voipUserCount = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("VoipUserCount"));
            }
        }

        #endregion


        #endregion

        #endregion

        #region methods

        /// <summary>
        /// Only swaps the connection reference. The stored IAD values are left as they are.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Throwing form of TryGet: any error recorded in the result is raised as an exception.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetTelbezo21IadInformationRequest.SendResult TryGet()
        {
            GetTelbezo21IadInformationRequest request =
                new GetTelbezo21IadInformationRequest();
            // Passes the same MacAddress object, not a copy, into the request.
            request.TargetOnu = this.TargetOnu;

            // The request's SendResult throws if a successful reply names a different TargetOnu,
            // so only a matching ONU's data gets copied below.
            GetTelbezo21IadInformationRequest.SendResult result = request.TrySend(this.olt);

            // On failure nothing is copied and the caller inspects the returned result. On success
            // each assignment goes through its setter, so PropertyChanged fires per changed field.
            // The list setters throw ArgumentException if the response's lists have bounds other
            // than 32 and 32.
            if (result.IsSuccess)
            {
                this.TargetOnu = result.Response.TargetOnu;
                this.IadMac = result.Response.IadMac;
                this.ProtocolSupport = result.Response.ProtocolSupport;
                this.IadSoftwareVer = result.Response.IadSoftwareVer;
                this.IadSoftwareTime = result.Response.IadSoftwareTime;
                this.VoipUserCount = result.Response.VoipUserCount;
            }

            return result;
        }

        #region cloning

        /// <summary>
        /// The copy shares this instance's connection but gets cloned MAC addresses and byte lists,
        /// so changing one instance does not affect the other.
        /// </summary>
        public GetTelbezo21IadInformationUtil Clone()
        {
            GetTelbezo21IadInformationUtil result =
                new GetTelbezo21IadInformationUtil(this.olt);

            result.TargetOnu = this.TargetOnu.Clone();
            result.IadMac = this.IadMac.Clone();
            result.ProtocolSupport = this.ProtocolSupport;
            // The cloned lists keep the same bounds as the source lists, so they pass the new
            // instance's bounds check.
            result.IadSoftwareVer = this.IadSoftwareVer.Clone();
            result.IadSoftwareTime = this.IadSoftwareTime.Clone();
            result.VoipUserCount = this.VoipUserCount;

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region equality

        /// <summary>
        /// Null gives false. The byte lists are compared with EntriesEqual rather than Equals, and
        /// every other field with its own Equals.
        /// </summary>
        public bool Equals(GetTelbezo21IadInformationUtil other)
        {
            if (other == null)
            {
                return false;
            }


            return
                this.TargetOnu.Equals(other.TargetOnu) &&
                 this.IadMac.Equals(other.IadMac) &&
                 this.ProtocolSupport.Equals(other.ProtocolSupport) &&
                 this.IadSoftwareVer.EntriesEqual(other.IadSoftwareVer) &&
                 this.IadSoftwareTime.EntriesEqual(other.IadSoftwareTime) &&
                 this.VoipUserCount.Equals(other.VoipUserCount);
        }

        #endregion

        /// <summary>
        /// Writes in a fixed order: TargetOnu, IadMac, ProtocolSupport as one byte, every byte of
        /// IadSoftwareVer, every byte of IadSoftwareTime, then VoipUserCount. Unpack must read the
        /// fields in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
            this.IadMac.Pack(writer);
            writer.Write((byte)this.ProtocolSupport);
            for (int i = 0; i < this.IadSoftwareVer.Count; i++)
                writer.Write(this.IadSoftwareVer[i]);
            for (int i = 0; i < this.IadSoftwareTime.Count; i++)
                writer.Write(this.IadSoftwareTime[i]);
            writer.Write(this.VoipUserCount);
        }

        /// <summary>
        /// Reads the fields in the order Pack wrote them. Any failure is rethrown as
        /// MessageUnpackException naming the field, so the caller learns which part of the stream
        /// failed.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The existing MacAddress objects are filled in place, so no PropertyChanged is
                // raised for them. The same holds for the byte lists further down.
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }

            try
            {
                this.IadMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IadMac");
            }

            try
            {
                // The byte is cast straight to the enum without a range check. The value goes
                // through the setter, which raises PropertyChanged if it changed.
                this.ProtocolSupport = (Telbezo21VoipProtocol)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ProtocolSupport");
            }

            try
            {
                // Overwrites the existing entries by index up to the current Count. The list is
                // never resized, so exactly that many bytes are read.
                for (int i = 0; i < this.IadSoftwareVer.Count; i++)
                    this.IadSoftwareVer[i] =  reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IadSoftwareVer");
            }
            try
            {
                for (int i = 0; i < this.IadSoftwareTime.Count; i++)
                    this.IadSoftwareTime[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IadSoftwareTime");
            }

            try
            {
                // Goes through the setter, so a changed count raises PropertyChanged.
                this.VoipUserCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VoipUserCount");
            }
        }
        #endregion
    }
}
