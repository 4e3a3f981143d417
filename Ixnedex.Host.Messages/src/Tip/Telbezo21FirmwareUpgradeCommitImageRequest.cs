using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region MessageRequest

    /// <summary>
    /// Request to commit the upgraded firmware image on a TELBEZO 2.1 ONU.
    /// </summary>
    public class Telbezo21FirmwareUpgradeCommitImageRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<Telbezo21FirmwareUpgradeCommitImageRequest>
    {
        private MacAddress targetOnu;

        /// <summary>
        /// Constructor for Message Request object.
        /// </summary>
        public Telbezo21FirmwareUpgradeCommitImageRequest()
        {
            //initialize fields
            targetOnu = new MacAddress();
        }

        public Telbezo21FirmwareUpgradeCommitImageRequest(MacAddress targetOnu) : this()
        {
            TargetOnu = targetOnu;
        }


        /// <summary>
        /// TargetOnu
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                if (value == TargetOnu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x25e; }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this,new Telbezo21FirmwareUpgradeCommitImageResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult returnMe = TrySend(olt);
            returnMe.ThrowErrorExceptions();
            return returnMe;
        }

        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,new Telbezo21FirmwareUpgradeCommitImageResponse(),timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult returnMe = TrySend(olt, timeout);
            returnMe.ThrowErrorExceptions();
            return returnMe;
        }

        public SendResult TrySend(OltCommunication olt,int timeoutMs)
        {
            return new SendResult(olt.Send(this,new Telbezo21FirmwareUpgradeCommitImageResponse(),timeoutMs));
        }

        public SendResult Send(OltCommunication olt,int timeoutMs)
        {
            SendResult returnMe = TrySend(olt,timeoutMs);
            returnMe.ThrowErrorExceptions();
            return returnMe;
        }

        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply must name the same ONU MAC address as the request, or
                // building the result throws.
                if (IsSuccess)
                    if (!Request.TargetOnu.Equals(Response.TargetOnu))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",Request.TargetOnu,Response.TargetOnu));
            }
            //Hides base interface, for intellisense purposes.
            public new Telbezo21FirmwareUpgradeCommitImageRequest Request
            {
                get { return (Telbezo21FirmwareUpgradeCommitImageRequest)base.Request; }
            }
            //Hides base interface, for intellisense purposes.
            public new Telbezo21FirmwareUpgradeCommitImageResponse Response
            {
                get { return (Telbezo21FirmwareUpgradeCommitImageResponse)base.Response; }
            }
        }

        public bool Equals(Telbezo21FirmwareUpgradeCommitImageRequest other)
        {
            if (other == null)
                return false;
            return TargetOnu.Equals(other.TargetOnu);
        }

        #region IMessagePart Members

        /// <summary>
        /// Packs the message into the writer.
        /// </summary>
        /// <param name="writer">BinaryWriter that the data is to be written to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from the reader.
        /// </summary>
        /// <param name="reader">BinaryReader that the data is to be read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // The address is filled in place, unlike the port label messages that replace
                // their object.
                TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                // Any failure is reported as an unpack error on this field, and the inner failure
                // path is not kept.
                throw new MessageUnpackException("TargetOnu");
            }
        }

        #endregion

        /// <summary>
        /// Will scan the fields in the message and return the how long this would take to be packed.
        /// </summary>
        /// <returns>The number of bytes.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // The body is only the ONU MAC address, which takes 6 bytes.
            length += 6;
            return length;
        }

        /// <summary>
        /// Version of the Clone method that returns the type of the class.
        /// </summary>
        /// <returns>Clone of the this object.</returns>
        public Telbezo21FirmwareUpgradeCommitImageRequest Clone()
        {
            Telbezo21FirmwareUpgradeCommitImageRequest returnMe = new Telbezo21FirmwareUpgradeCommitImageRequest();
            // The address is cloned so the copy does not share it with this request.
            returnMe.TargetOnu = this.TargetOnu.Clone();
            return returnMe;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }
    #endregion
}
