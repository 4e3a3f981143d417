/*
 * Keeps a TargetOnu MAC address and an OLT connection so that a
 * Telbezo21FirmwareUpgradeActivateImageRequest can be built and sent on demand. TrySend copies
 * TargetOnu into a new request, sends it with the connection's default timeout and, if the result
 * reports success, copies the response's TargetOnu back into this object. Send calls TrySend and
 * throws any errors the result holds. Clone, Equals, Pack and Unpack deal only with TargetOnu.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class Telbezo21FirmwareUpgradeActivateImageUtil :
        PackableNotifyBase,
        ICloneable,
        IEquatable<Telbezo21FirmwareUpgradeActivateImageUtil>
    {
        private OltCommunicationLib.OltCommunication olt;

        public Telbezo21FirmwareUpgradeActivateImageUtil(
            OltCommunicationLib.OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // A new MacAddress is set here so TargetOnu starts non-null and Unpack can read into
            // the existing instance.
            this.targetOnu = new MacAddress();
        }
        /// <summary>
        /// Passes a null connection. ReInitializeOltConnection must be called before any send,
        /// because TrySend calls Send on the stored connection.
        /// </summary>
        public Telbezo21FirmwareUpgradeActivateImageUtil() :
            this(null)
        {
        }

        private MacAddress targetOnu;
        public MacAddress TargetOnu
        {
            get
            {
                return this.targetOnu;
            }
            set
            {
                // A value equal under == to the current one returns early with no PropertyChanged;
                // null is rejected only after that check.
                if (value == this.TargetOnu)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetOnu = value;
                this.OnPropertyChanged(
                    new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        
        public void ReInitializeOltConnection(
            OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            this.TrySend().ThrowErrorExceptions();
        }

        public Telbezo21FirmwareUpgradeActivateImageRequest.SendResult
            TrySend()
        {
            Telbezo21FirmwareUpgradeActivateImageRequest newRequest =
                new Telbezo21FirmwareUpgradeActivateImageRequest();
            // The request receives this object's MacAddress instance itself, not a clone.
            newRequest.TargetOnu = TargetOnu;

            Telbezo21FirmwareUpgradeActivateImageRequest.SendResult result =
                newRequest.TrySend(this.olt);

            if (result.IsSuccess)
            {
                this.TargetOnu = result.Response.TargetOnu;
            }

            return result;
        }
        
        public Telbezo21FirmwareUpgradeActivateImageUtil Clone()
        {
            Telbezo21FirmwareUpgradeActivateImageUtil newUtil =
                new Telbezo21FirmwareUpgradeActivateImageUtil(this.olt);
            
            // The copy shares the connection, but TargetOnu is cloned so the two objects hold
            // separate addresses.
            newUtil.TargetOnu = this.TargetOnu.Clone();
    
            return newUtil;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(Telbezo21FirmwareUpgradeActivateImageUtil other)
        {
            if (((object)other) == null)
            {
                return false;
            }
            
            // Two objects with different connections but equal TargetOnu values compare equal.
            return (
                this.TargetOnu.Equals(other.TargetOnu));
        }

        public override void Pack(BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
        }
    }
}
