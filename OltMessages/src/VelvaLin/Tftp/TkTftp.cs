using System;
using System.Collections.Generic;
using System.Linq;
using AutoPacker;
using MeldeRo;
using System.IO;
using OltCommunicationLib;

namespace VelvaLin.Tftp
{
    /// <summary>
    /// TFTP upgrade status per-device.
    /// </summary>
    [Comment("TFTP upgrade status per-device")]
    public class TkTftpSessionDeviceStatus : TkAutoConstruct
    {
        /// <summary>
        /// The device in question (tagged OLT or tagged ONU label).
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("The device in question (tagged OLT or tagged ONU label)")]
        public TkTaggedLabelBase device;

        /// <summary>
        /// Current status of firmware operation.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("Current status of firmware operation")]
        public TkTftpSessionStatusCode statusCode;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTftpSessionDeviceStatus()
        {
        }
    }

    /// <summary>
    /// Inquire about the status of a particular TFTP upgrade session.
    /// </summary>
    [Comment("Inquire about the status of a particular TFTP upgrade session")]
    [TkMessageClassifier(556, MessageTypes.GetMessage)]
    public class TkTftpSessionStatus : TkMessage
    {
        /// <summary>
        /// Target TFTP session ID.
        /// </summary>
        [MessageField((PackAttributes)65534)]
        [Comment("Target TFTP session ID")]
        public ushort sessionID;
        /// <summary>
        /// Status of the TFTP session (dependant on the session type).
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("Status of the TFTP session (dependant on the session type)")]
        public TkCountListU16<TkTftpSessionDeviceStatus> deviceStatus;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTftpSessionStatus()
        {
        }
    }

    /// <summary>
    /// Aborts a TFTP upgrade session.
    /// </summary>
    [Comment("Aborts a TFTP upgrade session")]
    [TkMessageClassifier(557, MessageTypes.ActMessage)]
    public class TkTftpSessionAbort : TkMessage
    {
        /// <summary>
        /// The device in question (tagged OLT or tagged ONU label).
        /// </summary>
        [MessageField((PackAttributes)65534)]
        [Comment("The device in question (tagged OLT or tagged ONU label)")]
        public TkTaggedLabelBase device;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTftpSessionAbort()
        {
        }
    }

    /// <summary>
    /// Starts/continues a firmware upgrade sequence.
    /// </summary>
    [Comment("Starts/continues a firmware upgrade sequence")]
    [TkMessageClassifier(553, MessageTypes.ActMessage)]
    public class TkTftpUpgradePacket : TkMessage
    {
        /// <summary>
        /// Target TFTP session ID.
        /// </summary>
        [MessageField((PackAttributes)65534)]
        [Comment("Target TFTP session ID")]
        public ushort sessionID;

        /// <summary>
        /// TFTP frame bytes.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [Comment("TFTP frame bytes")]
        public readonly TkContinuousList<byte> tftpFrame;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTftpUpgradePacket()
        {
        }
    }

    /// <summary>
    /// An attribute that classifies TFTP session types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TkTftpSessionTypeClassifierAttribute : ObjectClassifierAttribute
    {
        /// <summary>
        /// Specifies the session type.
        /// </summary>
        /// <param name="classifier">The session type.</param>
        public TkTftpSessionTypeClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        /// <summary>
        /// Classifies an unknown session type.
        /// </summary>
        public TkTftpSessionTypeClassifierAttribute()
            : base()
        {
        }
    }

    /// <summary>
    /// TFTP session options base structure.
    /// </summary>
    [Comment("TFTP session options base structure")]
    public class TkTftpSessionOptionsBase : TkAutoConstruct
    {
        /// <summary>
        /// Type of upgrade operation.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [ClassifiedBy(typeof(TkTftpSessionTypeClassifierAttribute))]
        [Comment("Type of upgrade operation")]
        public TkTftpSessionType sessionType;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTftpSessionOptionsBase()
        {
        }
    }

    /// <summary>
    /// Default firmware upgrade session options.
    /// </summary>
    [Comment("Default firmware upgrade session options")]
    [TkTftpSessionTypeClassifier(TkTftpSessionType.None)]
    public class TkTftpSessionOptionsNone : TkTftpSessionOptionsBase
    {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTftpSessionOptionsNone()
        {
        }
    }

    /// <summary>
    /// Default Ixnedex firmware upgrade session options for ONU.
    /// </summary>
    [Comment("Default Ixnedex firmware upgrade session options for ONU")]
    [TkTftpSessionTypeClassifier(TkTftpSessionType.IxnedexOnu)]
    public class TkTftpSessionOptionsIxnedexOnu : TkTftpSessionOptionsBase
    {
        /// <summary>
        /// Time to wait after a WRQ is sent to the ONU.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("Time to wait after a WRQ is sent to the ONU")]
        public uint wrqTimeout;

        /// <summary>
        /// Time to wait for a final ACK from the ONU.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("Time to wait for a final ACK from the ONU")]
        public uint finalAckTimeout;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTftpSessionOptionsIxnedexOnu()
        {
        }
    }

    /// <summary>
    /// Default Ixnedex firmware upgrade session options for OLT.
    /// </summary>
    [Comment("Default Ixnedex firmware upgrade session options for OLT")]
    [TkTftpSessionTypeClassifier(TkTftpSessionType.IxnedexOlt)]
    public class TkTftpSessionOptionsIxnedexOlt : TkTftpSessionOptionsBase
    {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTftpSessionOptionsIxnedexOlt()
        {
        }
    }

    /// <summary>
    /// Unknown firmware upgrade session options.
    /// </summary>
    [Comment("Unknown firmware upgrade session options")]
    [TkTftpSessionTypeClassifier]
    public class TkTftpSessionOptionsUnknown : TkTftpSessionOptionsBase
    {
        /// <summary>
        /// Generic data.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("Generic data")]
        public readonly TkContinuousList<byte> extraBytes;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTftpSessionOptionsUnknown()
        {
        }
    }

    /// <summary>
    /// Manage the parameters of a TFTP upgrade session.
    /// </summary>
    [Comment("Manage the parameters of a TFTP upgrade session")]
    [TkMessageClassifier(555, MessageTypes.SetMessage)]
    [TkMessageClassifier(554, MessageTypes.GetMessage)]
    public class TkTftpSessionParams : TkMessage
    {
        /// <summary>
        /// Target TFTP session ID.
        /// </summary>
        [MessageField((PackAttributes)65534)]
        [Comment("Target TFTP session ID")]
        public ushort sessionID;

        /// <summary>
        /// TFTP session options.
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("TFTP session options")]
        public TkTftpSessionOptionsBase options;

        /// <summary>
        /// All devices to upgrade in this session (tagged OLT or tagged ONU labels only).
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("All devices to upgrade in this session (tagged OLT or tagged ONU labels only)")]
        public readonly TkCountListU16<TkTaggedLabelBase> devices;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTftpSessionParams()
        {
        }
    }

    /// <summary>
    /// Starts/continues an OLT firmware upgrade sequence.
    /// </summary>
    [Comment("Starts/continues an OLT firmware upgrade sequence")]
    [TkMessageClassifier(11, MessageTypes.ActMessage)]
    public class TkOltUpgradePacket : TkMessage
    {
        /// <summary>
        /// TFTP frame bytes.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("TFTP frame bytes")]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<byte> tftpFrame;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkOltUpgradePacket()
        {
        }
    }

    /// <summary>
    /// Starts/continues an ONU firmware upgrade sequence.
    /// </summary>
    [Comment("Starts/continues an ONU firmware upgrade sequence")]
    [TkMessageClassifier(20, MessageTypes.ActMessage)]
    public class TkOnuUpgradePacket : TkMessage
    {
        /// <summary>
        /// Target ONU MAC address.
        /// </summary>
        [MessageField((PackAttributes)65534)]
        [Comment("Target ONU MAC address")]
        public TkMacAddr onuMac;

        /// <summary>
        /// TFTP frame bytes.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [Comment("TFTP frame bytes")]
        public readonly TkContinuousList<byte> tftpFrame;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkOnuUpgradePacket()
        {
        }
    }

    /// <summary>
    /// Ixnedex firmware upgrader.
    /// </summary>
    public class TkFirmwareUpgrader
    {
        /// <summary>
        /// Default upgrade timeout in microseconds.
        /// </summary>
        public const int DefaultUpgradeTimeoutUs = 60000000;

        /// <summary>
        /// Message sender.
        /// </summary>
        private VelvaLinSender messageSender;

        /// <summary>
        /// Target file name.
        /// </summary>
        private string targetFile;

        /// <summary>
        /// ONU MAC address.  This is null if sending to an OLT.
        /// </summary>
        private TkMacAddr onuMac;

        /// <summary>
        /// Fired when a TFTP block has changed.
        /// </summary>
        public event System.EventHandler<TftpBlockChangedEventArgs> BlockChanged;

        /// <summary>
        /// Fires the <see cref="BlockChanged"/> event.
        /// </summary>
        /// <param name="e">The event arg.</param>
        protected void OnBlockChanged(TftpBlockChangedEventArgs e)
        {
            // Without this check, raising the event with no subscribers would throw a
            // NullReferenceException. The delegate is read twice, so a handler removed on another
            // thread between the check and the call can still race.
            if (BlockChanged != null)
            {
                BlockChanged(this, e);
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="messageSender">Message sender.</param>
        /// <param name="targetFile">Target file name.</param>
        /// <param name="onuMac">An optional ONU MAC address (if not provided the OLT is used).</param>
        public TkFirmwareUpgrader(VelvaLinSender messageSender, string targetFile, TkMacAddr onuMac)
        {
            // The upgrader keeps these three values for its whole life. Every frame of every
            // transfer goes through the same sender and to the same target.
            this.messageSender  = messageSender;
            this.targetFile     = targetFile;
            // A null onuMac sends every frame to the OLT path in SendFrame. A non-null value sends
            // every frame to that ONU.
            this.onuMac         = onuMac;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="messageSender">Message sender.</param>
        /// <param name="targetFile">Target file name.</param>
        public TkFirmwareUpgrader(VelvaLinSender messageSender, string targetFile)
            : this(messageSender, targetFile, null)
        {
        }

        /// <summary>
        /// Downloads the file from the OLT.
        /// </summary>
        /// <returns>The file bytes.</returns>
        public byte[] Download()
        {
            // Each call builds a new client, so no block state carries over from an earlier
            // transfer on this upgrader.
            TftpClientAdvanced client = new TftpClientAdvanced(SendFrame);

            // The client's progress is relayed through this object, so callers subscribe once here
            // rather than to each new client.
            client.BlockChanged += new EventHandler<TftpBlockChangedEventArgs>(Cli_BlockChanged);

            // The file name doubles as the TFTP request name. The bytes returned are whatever the
            // client assembles from the response frames.
            return client.RequestFile(targetFile);
        }

        /// <summary>
        /// Upgrades to a given byte array representing a .TKF file.
        /// </summary>
        /// <param name="tkfBytes">The byte array containing a firmware image.</param>
        public void Upgrade(byte[] tkfBytes)
        {
            // This mirrors Download, but pushes data instead of requesting it. Progress events
            // fire on whichever thread the client raises them.
            TftpClientAdvanced client = new TftpClientAdvanced(SendFrame);

            client.BlockChanged += new EventHandler<TftpBlockChangedEventArgs>(Cli_BlockChanged);

            // targetFile names the file on the device side. The image itself comes only from
            // tkfBytes.
            client.SendFile(tkfBytes, targetFile);
        }

        /// <summary>
        /// Upgrades to a given *.TKF file.
        /// </summary>
        /// <param name="tkfFile">The *.tkf file.</param>
        public void Upgrade(FileInfo tkfFile)
        {
            // The whole image is read into memory before any frame is sent. A missing or
            // unreadable file throws here, so nothing reaches the device.
            Upgrade(File.ReadAllBytes(tkfFile.FullName));
        }

        /// <summary>
        /// Sends a frame.
        /// </summary>
        /// <param name="frame">The frame to send.</param>
        /// <returns>The response frame.</returns>
        private byte[] SendFrame(byte[] frame)
        {
            // The OLT packet carries no address. The ONU packet needs the MAC so the OLT can
            // forward the frame.
            if (onuMac == null)
            {
                TkOltUpgradePacket message = new TkOltUpgradePacket();

                // The request frame is loaded into the same list that carries the reply.
                message.tftpFrame.AddRange(frame);

                try
                {
                    // Invoke sends the message and fills it in place with the response. That is
                    // why the reply is read back from this same object afterwards.
                    messageSender.Invoke(message, MessageTypes.ActMessage);
                }
                catch (OltCommunicationLib.NoOltResponseException)
                {
                    // Only a missing response is turned into null here, so the TFTP client can
                    // treat it as a lost frame. Any other exception from the sender passes through
                    // to the caller.
                    return null;
                }

                // This copies out the frame now held in the message after Invoke, which is the
                // device's reply.
                return message.tftpFrame.ToArray();
            }
            else
            {
                TkOnuUpgradePacket message = new TkOnuUpgradePacket();

                // This must be set before Invoke, because the packet is serialized with this
                // address.
                message.onuMac = onuMac;

                message.tftpFrame.AddRange(frame);

                try
                {
                    messageSender.Invoke(message, MessageTypes.ActMessage);
                }
                catch (OltCommunicationLib.NoOltResponseException)
                {
                    // A missing ONU response is turned into null, the same as on the OLT path.
                    return null;
                }

                return message.tftpFrame.ToArray();
            }
        }

        /// <summary>
        /// Handles the event raised when a TFTP block has changed.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">The event arg.</param>
        void Cli_BlockChanged(object sender, TftpBlockChangedEventArgs e)
        {
            // The client object is hidden from subscribers, who see this upgrader as the sender of
            // the event.
            OnBlockChanged(e);
        }
    }
}
