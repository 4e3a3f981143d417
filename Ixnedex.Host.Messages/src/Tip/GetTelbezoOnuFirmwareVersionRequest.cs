/*
 * Asks an OLT for the firmware version of one ONU, identified by its MAC address. The MAC is the
 * only field, so it alone defines the six-byte payload, equality and cloning. Every TrySend
 * creates a new response and wraps the connection's result in SendResult. On success, that wrapper
 * checks that the reply names the same ONU and throws when it does not. The Send overloads add
 * ThrowErrorExceptions, so other errors also surface as exceptions.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoOnuFirmwareVersionRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoOnuFirmwareVersionRequest>
    {
        /// <summary>
        /// Starts as a new MacAddress, and the setter refuses null.
        /// </summary>
        MacAddress onuMac;
        public GetTelbezoOnuFirmwareVersionRequest ()
            : base()
        {
            onuMac = new MacAddress ();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the field is already filled before the
        /// property setter compares against it.
        /// </summary>
        public GetTelbezoOnuFirmwareVersionRequest (MacAddress onuMac)
            : this()
        {
            OnuMac = onuMac;
        }

        public MacAddress OnuMac
        {
            get
            {
                return onuMac;
            }
            set
            {
                // Assigning the current value returns early, so no change event fires; null is
                // checked only after this comparison.
                if (value == OnuMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                onuMac = value;

                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 233;
            }
        }


        /// <summary>
        /// A new response is created for each send and handed to the connection together with this
        /// request.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            GetTelbezoOnuFirmwareVersionResponse resp = new GetTelbezoOnuFirmwareVersionResponse();
            return new SendResult(olt.Send(this, resp));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            GetTelbezoOnuFirmwareVersionResponse resp = new GetTelbezoOnuFirmwareVersionResponse();
            return new SendResult(olt.Send(this, resp, timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            GetTelbezoOnuFirmwareVersionResponse resp = new GetTelbezoOnuFirmwareVersionResponse();
            return new SendResult(olt.Send(this, resp, timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }


        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    // The MAC is the ID field: if a successful reply reports a different ONU, the
                    // constructor throws, which means even the TrySend methods can throw. Failed
                    // sends skip this check.
                    if (!Request.OnuMac.Equals(Response.OnuMac))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                    }
                }
            }

            public new GetTelbezoOnuFirmwareVersionRequest Request
            {
                get
                {
                    return (GetTelbezoOnuFirmwareVersionRequest)base.Request;
                }
            }

            public new GetTelbezoOnuFirmwareVersionResponse Response
            {
                get
                {
                    return (GetTelbezoOnuFirmwareVersionResponse)base.Response;
                }
            }
        }

        public bool Equals (GetTelbezoOnuFirmwareVersionRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // Two requests are equal exactly when their MACs are equal, since the MAC is the only
            // field.
            return OnuMac.Equals (other.OnuMac);
        }

        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing MacAddress in place, so no property change event is
                // raised. Any failure is reported as a MessageUnpackException naming OnuMac, and
                // the original exception is not attached.
                OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac"); ;
            }

        }

        public virtual int GetByteLength()
        {
            int length = 0;
            // A MAC address is six bytes long.
            length += 6; // OnuMac

            return length;
        }

        public new GetTelbezoOnuFirmwareVersionRequest Clone()
        {
            var clone = new GetTelbezoOnuFirmwareVersionRequest();
            // The MAC is cloned, so the copy does not share the address object with this request.
            clone.OnuMac = OnuMac.Clone ();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
