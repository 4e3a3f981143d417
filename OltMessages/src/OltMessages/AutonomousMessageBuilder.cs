/*
 * Turns a raw autonomous message, received as bytes, into the matching typed Message object, and
 * defines exceptions for responses and autonomous messages that are not what was expected.
 * GetAutonomous decodes the header only to learn the message id. It then picks the class for that
 * id and lets that class unpack the whole byte array, header included. Ids without a case fall
 * through to UnknownAutonomousMessage, so any header that unpacks yields an object rather than a
 * rejection. All of the exception classes derive from MessageResponseFormatException, and most of
 * them keep the ids, message or statistic involved so that ToString can describe the failure.
 */
using System;
using OltCommunicationLib;

namespace OltMessages
{
    public class AutonomousMessageBuilder
    {

        /// <summary>
        /// The header's sequence number, lengths and return code are read along with the id, but
        /// only the id chooses the branch. Any exception from UnpackHeader or from a class's Unpack
        /// passes straight to the caller.
        /// </summary>
        public static Message GetAutonomous(byte[] messageBytes)
        {
            MessageIds messageType;
            ushort sequenceNumber;
            ushort taggedLength;
            ReturnCodes returnCode;
            ushort returnedLength;

            // Each case below is given the same complete array, so every message class parses the
            // header again for itself.
            Message.UnpackHeader(messageBytes, out messageType, out sequenceNumber, 
                out taggedLength, out returnCode, out returnedLength);
            switch (messageType)
            {
                // Every case follows one pattern: create the class matched to the id, unpack the
                // bytes into it and return it. A new autonomous message needs its own case here;
                // without one it arrives as UnknownAutonomousMessage.
                case MessageIds.AutonomousTelbezoAlarm:
                    {
                        AutonomousTelbezoAlarm ret = new AutonomousTelbezoAlarm();
                        ret.Unpack(messageBytes);
                        return ret;
                    }
                case MessageIds.AutonomousDestChangeAlert:
                    {
                        AutonomousDestinationChangeAlert ret = new AutonomousDestinationChangeAlert();
                        ret.Unpack(messageBytes);
                        return ret;
                    }
                case MessageIds.AutonomousCapturedFrameToHostWithDestId:
                    {
                        AutonomousCapturedFrameToHostWithDest ret = new AutonomousCapturedFrameToHostWithDest();
                        ret.Unpack(messageBytes);
                        return ret;
                    }
                case MessageIds.AutoRangeValueChanged:
                    {
                        AutonomousRangeValueChanged ret = new AutonomousRangeValueChanged();
                        ret.Unpack(messageBytes);
                        return ret;
                    }
                case MessageIds.AutonomousDestPppoeUnbind:
                    {
                        AutonomousDestPppoeUnbind ret = new AutonomousDestPppoeUnbind();
                        ret.Unpack(messageBytes);
                        return ret;
                    }
                case MessageIds.AutonomousDestPppoeBind:
                    {
                        AutonomousDestPppoeBind ret = new AutonomousDestPppoeBind();
                        ret.Unpack(messageBytes);
                        return ret;
                    }
                case MessageIds.AutonomousIpv4DynamicBind:
                    {
                        AutonomousIpv4DynamicBind ret = new AutonomousIpv4DynamicBind();
                        ret.Unpack(messageBytes);
                        return ret;
                    }
                case MessageIds.AutonomousIpv4DynamicUnbind:
                    {
                        AutonomousIpv4DynamicUnbind ret = new AutonomousIpv4DynamicUnbind();
                        ret.Unpack(messageBytes);
                        return ret;
                    }
                case MessageIds.IpmcMonitorEventNotification:
                    {
                        AutonomousIpmcMonitorEvent ret = new AutonomousIpmcMonitorEvent();
                        ret.Unpack(messageBytes);
                        return ret;
                    }
                case MessageIds.AlarmReport:
                    {
                        AutonomousAlarmMessage m = new AutonomousAlarmMessage();
                        m.Unpack(messageBytes);
                        return m;
                    }
                // AlarmReport and AlarmReportV0 are kept apart, each with its own class.
                // LinkDiscovery and LinkDiscoveryV0 below are split the same way.
                case MessageIds.AlarmReportV0:
                    {
                        AutonomousAlarmMessageV0 m = new AutonomousAlarmMessageV0();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.LinkDiscovery:
                    {
                        AutonomousLinkDiscoveredMessage m = new AutonomousLinkDiscoveredMessage();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.LinkDiscoveryV0:
                    {
                        AutonomousLinkDiscoveredMessageV0 m = new AutonomousLinkDiscoveredMessageV0();
                        m.Unpack(messageBytes);
                        return m;
                    }
                // The AutonomousMessageStart id decodes to Tk3721ReadyMessage, and
                // AutonomousMultiStart further down decodes to AutonomousIgmpFrameNotification.
                // The class names differ from the ids, so match cases by id.
                case MessageIds.AutonomousMessageStart:
                    {
                        Tk3721ReadyMessage m = new Tk3721ReadyMessage();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.EAPFrame:
                    {
                        AutonomousEapFrame m = new AutonomousEapFrame();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.OltGPIOChangeAlert:
                    {
                        AutonomousGpioChangeAlert m = new AutonomousGpioChangeAlert();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.EthernetFrameAuto:
                    {
                        AutonomousEthernetFrame m = new AutonomousEthernetFrame();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.L3DynamicBind:
                    {
                        AutonomousL3Bind m = new AutonomousL3Bind();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.L3DynamicUnbind:
                    {
                        AutonomousL3Unbind m = new AutonomousL3Unbind();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.AutonomousMultiStart:
                    {
                        AutonomousIgmpFrameNotification m = new AutonomousIgmpFrameNotification();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.AutoOamDebugFrame:
                    {
                        AutonomousHostOamDebugNotify m = new AutonomousHostOamDebugNotify();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.AutoUnallowedLinkRegisterAttempt:
                    {
                        AutonomousUnallowedOnuRegAttempt m = new AutonomousUnallowedOnuRegAttempt();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.AutoCapturedFrameForHost:
                    {
                        AutonomousHostFrameNotification m = new AutonomousHostFrameNotification();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.AutoPppoeBind:
                    {
                        AutonomousPPPoEBind m = new AutonomousPPPoEBind();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.AutoPppoeUnbind:
                    {
                        AutonomousPPPoEUnbind m = new AutonomousPPPoEUnbind();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.AutonomousIpv6Bind:
                    {
                        AutonomousIpv6DynamicBind m = new AutonomousIpv6DynamicBind();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.AutonomousIpv6Unbind:
                    {
                        AutonomousIpv6DynamicUnbind m = new AutonomousIpv6DynamicUnbind();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.ProtectionSwitchingLinkWorking:
                    {
                        AutonomousProtectionSwitchWorking m = new AutonomousProtectionSwitchWorking();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.ProtectionSwitchingLinkStandby:
                    {
                        AutonomousProtectionSwitchStandby m = new AutonomousProtectionSwitchStandby();
                        m.Unpack(messageBytes);
                        return m;
                    }
                case MessageIds.AutomaticPortReset:
                    {
                        AutonomousAutoPortReset m = new AutonomousAutoPortReset();
                        m.Unpack(messageBytes);
                        return m;
                    }
                // Ids this switch does not list reach the caller as an UnknownAutonomousMessage
                // rather than as an exception.
                default:
                    {
                        UnknownAutonomousMessage m = new UnknownAutonomousMessage();
                        m.Unpack(messageBytes);
                        return m;
                    }
            }
        }
    }



//--------------------EXCEPTIONS BELOW--------------------

    public class NotAutonomousMessageWhenExpectingAutonomousMessageException
        : MessageResponseFormatException
    {
        /// <summary>
        /// The autonomous id that was awaited and the id that arrived instead. Both are public and
        /// are reported together by ToString.
        /// </summary>
        public MessageIds autoMsgExpected;
        public MessageIds idReceivedInstead;
        public NotAutonomousMessageWhenExpectingAutonomousMessageException(
            MessageIds autoMsgExpected,
            MessageIds idReceivedInstead)
        {
            this.autoMsgExpected = autoMsgExpected;
            this.idReceivedInstead = idReceivedInstead;
        }
        public override string ToString()
        {
            return "Got unautonomous message " + idReceivedInstead + " when expecting " + autoMsgExpected;
        }

    }

    /// <summary>
    /// Records a single non-autonomous id that arrived where none was expected.
    /// </summary>
    public class UnexpectedNonAutonomousMessageException
        : MessageResponseFormatException
    {
        public MessageIds unexpected;
        public UnexpectedNonAutonomousMessageException(MessageIds unexpected)
        {
            this.unexpected = unexpected;
        }

        public override string ToString()
        {
            return "Unexpected non autonomous message " + unexpected;
        }
    }

    public class UnexpecetedAutonomousMessageException
        : MessageResponseFormatException
    {
        public MessageIds expectedMessage;
        public MessageIds  unexpectedMessage;
        /// <summary>
        /// Takes raw 16-bit ids and casts them to MessageIds. The arguments come unexpected first
        /// and expected second, the reverse of the field order above. A value with no MessageIds
        /// name still casts and prints as its number.
        /// </summary>
        public UnexpecetedAutonomousMessageException(UInt16 unexpectedMessage, UInt16 expectedMessage)
        {
            this.unexpectedMessage = (MessageIds)unexpectedMessage;
            this.expectedMessage = (MessageIds)expectedMessage;
        }

        public override string ToString()
        {
            return "Unexpected autonomous message, expected "
                + expectedMessage + " but got " + unexpectedMessage;
        }
    }

    /// <summary>
    /// Carries only a text description, which is passed to the base exception.
    /// </summary>
    public class InvalidMessageHeaderReceivedException
        : MessageResponseFormatException
    {
        public InvalidMessageHeaderReceivedException(string s)
            : base(s)
        {
        }
    }

    /// <summary>
    /// Keeps the message whose wait timed out and reads the timeout value from it through
    /// IAutonomousMessage.
    /// </summary>
    public class AutonomousTimeoutExpiredException :
        MessageResponseFormatException
    {

        #region Properties

        /// <summary>
        /// Helper property.
        /// </summary>
        /// <returns>messageThatTimedOut as IAutonomousMessage</returns>
        public IAutonomousMessage MsgAsIAutonomousMessage
        {
            get
            {
                // The stored message has to implement IAutonomousMessage. A message that does not,
                // or a null one, makes this getter throw a plain Exception, and ToString below
                // throws with it because it reads Timeout through this property.
                var ret = messageThatTimedOut as IAutonomousMessage;
                if (ret != null) return ret;
                throw new Exception("Expected stored message to be an IAutonomousMesasge");
            }
        }

        #endregion

        public Message messageThatTimedOut;

        public AutonomousTimeoutExpiredException(Message msgThatTimedOut)
        {
            this.messageThatTimedOut = msgThatTimedOut;
        }

        public override string ToString()
        {
            return "Timed out after " + MsgAsIAutonomousMessage.Timeout+ 
                " when sending " + messageThatTimedOut;
        }
    }

    /// <summary>
    /// Records which statistic could not be supplied. The id is private and shows only through
    /// ToString.
    /// </summary>
    public class UnknownOrUnavailableStatException : MessageResponseFormatException
    {
        StatisticsIds unknownStat;

        public UnknownOrUnavailableStatException(StatisticsIds unknownStat)
        {
            this.unknownStat = unknownStat;
        }
        public override string ToString()
        {
            return "Statistic " + unknownStat + " is unavaiable or unsupported somewhere.";
        }
    }
}
