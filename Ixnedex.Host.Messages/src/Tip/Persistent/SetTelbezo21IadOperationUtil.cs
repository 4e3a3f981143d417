/*
 * Holds a target ONU address and an IAD operation as observable state, and applies them to an OLT
 * through SetTelbezo21IadOperationRequest. TrySet copies both properties into a new request and
 * sends it over the connection held in olt. On success it takes TargetOnu from the response; Set
 * does the same but throws on an error result. The connection comes from the constructor or
 * ReInitializeOltConnection and must be non-null before sending, because the request calls Send on
 * it. Clone passes the same connection on, while Equals, Pack and Unpack use only the two
 * properties.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class SetTelbezo21IadOperationUtil : PackableNotifyBase, ICloneable, IEquatable<SetTelbezo21IadOperationUtil>
    {
        #region Member variables

        private OltCommunication olt;
        private MacAddress targetOnu;
        private Telbezo21IadOperation iadOperation;

        #endregion

        #region Constructors

        public SetTelbezo21IadOperationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.targetOnu = new MacAddress();
            this.iadOperation = Telbezo21IadOperation.ReRegister;
        }

        public SetTelbezo21IadOperationUtil() : this(null) { }

        #endregion

        #region Properties

        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Assigning the value already held returns here without raising PropertyChanged. A
                // null value goes on to the ArgumentNullException, which keeps targetOnu non-null
                // for Pack, Clone and Equals.
                if (value == TargetOnu) return;
                if (value == null) throw  new ArgumentNullException();

                this.targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        public Telbezo21IadOperation IadOperation
        {
            get { return iadOperation; }
            set
            {
                if (value == IadOperation) return;

                this.iadOperation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadOperation"));
            }
        }

        #endregion

        #region Methods
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Set()
        {
            // ThrowErrorExceptions turns a failed result into an exception; a successful result is
            // dropped.
            TrySet().ThrowErrorExceptions();
        }

        public SetTelbezo21IadOperationRequest.SendResult TrySet()
        {
            SetTelbezo21IadOperationRequest request = new SetTelbezo21IadOperationRequest();
            request.TargetOnu = TargetOnu;
            request.IadOperation = IadOperation;

            SetTelbezo21IadOperationRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // The SendResult constructor has already thrown if the addresses differ, so this
                // keeps an equal address but takes the response's instance.
                TargetOnu = result.Response.TargetOnu;
            }

            return result;
        }

        #region ICloneable methods
        public SetTelbezo21IadOperationUtil Clone()
        {
            SetTelbezo21IadOperationUtil clone = new SetTelbezo21IadOperationUtil(olt);
            
            // TargetOnu is cloned because Unpack fills a MacAddress in place, and a shared
            // instance would tie the copy to this object.
            clone.TargetOnu = TargetOnu.Clone();
            clone.IadOperation = IadOperation;
            
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IEquatable methods
        public bool Equals(SetTelbezo21IadOperationUtil other)
        {
            if (other == null) return false;

            // The connection takes no part in equality.
            return TargetOnu.Equals(other.TargetOnu) && Equals(IadOperation, other.IadOperation);
        }
        #endregion

        #region IBytePackable methods

        /// <summary>
        /// Same 10-byte layout as SetTelbezo21IadOperationRequest. The connection is not serialized.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            writer.Write((uint)IadOperation);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The existing MacAddress is filled in place, so no TargetOnu change notification is
            // raised. Any failure is rethrown as MessageUnpackException naming the field.
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }

            // The cast from uint does not check the enum's defined members, so any value read is
            // stored as it is.
            try { IadOperation = (Telbezo21IadOperation)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("IadOperation"); }
        }

        #endregion

        #endregion
    }

}
