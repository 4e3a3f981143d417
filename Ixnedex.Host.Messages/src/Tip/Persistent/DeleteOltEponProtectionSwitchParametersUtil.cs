/*
 * Holds an EPON port and deletes its protection switch parameters on the OLT through
 * DeleteOltEponProtectionSwitchParametersRequest. The OLT connection comes from the constructor or
 * ReInitializeOltConnection, is null after the parameterless constructor, and is used by each
 * TryDelete call. Delete is TryDelete plus raising any error in the result.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DeleteOltEponProtectionSwitchParametersUtil :
        PackableNotifyBase,
        ICloneable,
        IEquatable<DeleteOltEponProtectionSwitchParametersUtil>
    {
        OltCommunication olt;
        private Utilities.PortLabel eponPort;

        public DeleteOltEponProtectionSwitchParametersUtil(OltCommunication olt)
        {
        	ReInitializeOltConnection(olt);
            eponPort = new Utilities.PortLabel();
        }

        public DeleteOltEponProtectionSwitchParametersUtil()
            : this(null)
        {
        }

        public Utilities.PortLabel EponPort
        {
            get { return eponPort; }
            set
            {
                if (value == EponPort) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                eponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
        	this.olt = olt;
        }

        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        public DeleteOltEponProtectionSwitchParametersRequest.SendResult TryDelete()
        {
            var r = new DeleteOltEponProtectionSwitchParametersRequest();

            // The request is given this object's PortLabel reference rather than a copy.
            r.EponPort = EponPort;

            // Can throw even here: the SendResult constructor raises IDFieldMismatchException when
            // a successful response names a different port.
            var result = r.TrySend(olt);


            if (result.IsSuccess)
            {
                // After success the port already Equals the sent one, so this only swaps in the
                // response's PortLabel object, which may raise PropertyChanged.
                EponPort = result.Response.EponPort;
            }


            return result;

        }


        public DeleteOltEponProtectionSwitchParametersUtil Clone()
        {
            var newObj = new DeleteOltEponProtectionSwitchParametersUtil(olt);

            newObj.EponPort = this.EponPort.Clone();


            return newObj;

        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(DeleteOltEponProtectionSwitchParametersUtil other)
        {
            if (other == null)
            {
                return false;
            }

            return this.EponPort.Equals(other.EponPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.EponPort.Pack(writer);

        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {

                // Unpacks into the current PortLabel in place without the setter; any failure
                // becomes MessageUnpackException for EponPort.
                this.EponPort.Unpack(reader);


            }
            catch (Exception)
            {
                throw new MessageUnpackException("EponPort");
            }

        }

    }
}
