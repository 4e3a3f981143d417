/*
 * Keeps a port label and an OltCommunication connection in one long-lived object, so a caller can
 * set the label once and send message 54 repeatedly. TrySend builds a new
 * ClearOnuDynamicMacTableRequest from the stored label, sends it, and on success stores the
 * reply's label; Send adds ThrowErrorExceptions. Packing, unpacking, cloning and equality use only
 * the label; the connection is neither serialized nor compared.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class ClearOnuDynamicMacTableUtil : PackableNotifyBase, ICloneable, IEquatable<ClearOnuDynamicMacTableUtil>
    {
        /// <summary>
        /// Null after the parameterless constructor; ReInitializeOltConnection has to supply a
        /// connection before Send or TrySend, or the request's call to olt.Send throws
        /// NullReferenceException.
        /// </summary>
        private OltCommunication olt;

        public ClearOnuDynamicMacTableUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.portToClear = new Ixnedex.Host.Messages.Version1.Structures.PortLabel();
        }

        public ClearOnuDynamicMacTableUtil() : this(null) { }
        private Ixnedex.Host.Messages.Version1.Structures.PortLabel portToClear;
        public Ixnedex.Host.Messages.Version1.Structures.PortLabel PortToClear
        {
            get
            {
                return this.portToClear;
            }
            set
            {
                if (value == this.PortToClear)
                { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.portToClear = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToClear"));
            }
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Send()
        {
            this.TrySend().ThrowErrorExceptions();
        }
        /// <summary>
        /// IDFieldMismatchException from the SendResult constructor is not caught here. On success
        /// the stored label is replaced by the reply's, which that constructor has already found
        /// equal to the request's by Equals.
        /// </summary>
        public ClearOnuDynamicMacTableRequest.SendResult TrySend()
        {
            ClearOnuDynamicMacTableRequest request = new ClearOnuDynamicMacTableRequest();
            request.PortToClear = this.PortToClear;
            var result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                this.PortToClear = result.Response.PortToClear;
            }
            return result;
        }

        public ClearOnuDynamicMacTableUtil Clone()
        {
            // The clone shares this object's connection but gets its own label from the label's
            // Clone.
            ClearOnuDynamicMacTableUtil clone = new ClearOnuDynamicMacTableUtil(this.olt);
            clone.PortToClear = this.PortToClear.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(ClearOnuDynamicMacTableUtil other)
        {

            if (other == null)
            {
                return false;
            }
            // Only labels are compared, so two objects on different connections are equal if their
            // labels match.
            return this.PortToClear.Equals(other.PortToClear);
        }



        public override void Pack(BinaryWriter writer)
        {
            this.PortToClear.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing label object and bypasses the setter, so no
                // PropertyChanged is raised.
                this.PortToClear.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("PortToClear", ex.FailurePath);
            }

        }
    }
}
