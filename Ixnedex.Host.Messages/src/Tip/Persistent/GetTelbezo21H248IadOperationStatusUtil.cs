using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Oltc = OltCommunicationLib.OltCommunication;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Holds a target ONU and the last IAD status read from it, and refreshes both from the OLT on
    /// each Get. Raises change notifications only when a value actually changes.
    /// </summary>
    public class GetTelbezo21H248IadOperationStatusUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezo21H248IadOperationStatusUtil>
    {
        #region Variable declarations
        private OltCommunicationLib.OltCommunication olt;
        private MacAddress targetOnu;
        private Telbezo21IadOperationStatus iadOperationStatus;
        #endregion Variable declarations

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="olt">An <see cref="OltCommunicationLib.OltCommunication"/> instance to communicate with the OLT.</param>
        public GetTelbezo21H248IadOperationStatusUtil(Oltc olt)
        {
            // The connection may be null here, as the parameterless constructor passes null; a
            // connection must be set before Get or TryGet is called.
            ReInitializeOltConnection(olt);
            targetOnu = new MacAddress();
            // Registering is only the starting value until the first successful read.
            iadOperationStatus = Telbezo21IadOperationStatus.Registering;
        }/// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetTelbezo21H248IadOperationStatusUtil()
            : this(null)
        {
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        ///  Target ONU MAC address.
        /// </summary>
        [Description("Target ONU MAC address.")]
        public MacAddress TargetOnu
        { get { return targetOnu; } set { if (value == TargetOnu) { return; } if (value == null) { throw new ArgumentNullException(); }targetOnu = value; OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu")); } }
/// <summary>
        /// The status of the H.248 CE on the IAD.
        /// </summary>
        [Description("The status of the H.248 CE on the IAD.")]
        public Telbezo21IadOperationStatus IadOperationStatus
        { get { return iadOperationStatus; } set { if (value == IadOperationStatus) { return; } iadOperationStatus = value; OnPropertyChanged(new PropertyChangedEventArgs("IadOperationStatus")); } }
        #endregion Properties

        #region Methods
        /// <summary>
        ///  Re-initializes the instance with the specified <see cref="OltCommunicationLib.OltCommunication"/> instance.  Use this to change the instance of <see cref="OltCommunicationLib.OltCommunication"/> being used by the class.
        /// </summary>
        /// <param name="olt">An <see cref="OltCommunicationLib.OltCommunication"/> instance to communicate with the OLT.</param>
        public void ReInitializeOltConnection(Oltc olt)
        {
            this.olt = olt;}
        /// <summary>
        /// Sends the MessageLib.Tip.Persistent.GetTelbezo21H248IadOperationStatus command.
        /// </summary>
        public void Get()
        {
            // Turns a failed transaction into an exception; use TryGet to inspect failures without
            // throwing.
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Sends the MessageLib.Tip.Persistent.GetTelbezo21H248IadOperationStatus command and returns the result of the transaction.
        /// </summary>
        /// <returns>A structure containing the result from the OLT.</returns>
        public GetTelbezo21H248IadOperationStatusRequest.SendResult TryGet()
        {
            var request = new GetTelbezo21H248IadOperationStatusRequest();
            request.TargetOnu = TargetOnu;
            // Sends through whatever connection was last given to the constructor or
            // ReInitializeOltConnection.
            var result = request.TrySend(olt);
            // Properties are only overwritten on success, so a failed read keeps the previous
            // values.
            if (result.IsSuccess)
            { 
            // Copying the echoed ONU back can raise a change notification even though the request
            // already named it.
            TargetOnu = result.Response.TargetOnu;
            IadOperationStatus = result.Response.IadOperationStatus;
            }
            return result;
        }
        /// <summary>
        /// Returns a deep copy of the current instance.
        /// </summary>
        /// <returns>A deep copy of the current instance.</returns>
        public GetTelbezo21H248IadOperationStatusUtil Clone()
        {
            // The clone shares the same OLT connection object; only the message fields are copied.
            var result = new GetTelbezo21H248IadOperationStatusUtil(olt);
            // The MAC address is cloned so that editing the copy's address does not change this
            // instance.
            result.TargetOnu = TargetOnu.Clone();
            result.IadOperationStatus = IadOperationStatus;
            return result;
        }
        #region Interface implementations
        object ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// Returns whether the object passed as a parameter is equal to the current instance.
        /// </summary>
        /// <param name="other">An object to be checked for equality.</param>
        /// <returns>true of the parameter is equal to the current instane, and false otherwise.</returns>
        public bool Equals(GetTelbezo21H248IadOperationStatusUtil other)
        {
            if (other == null) { return false; }
            // Compares message fields only; the OLT connection plays no part in equality.
            return (TargetOnu.Equals(other.TargetOnu) && IadOperationStatus.Equals(other.IadOperationStatus));
        }
        /// <summary>
        /// Writes or packs the current instance of the object to the parameter.
        /// </summary>
        /// <param name="writer">The stream to pack the current instane into.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            // The status goes on the wire as four bytes, so the enum values must fit in a UInt32.
            writer.Write((UInt32)IadOperationStatus);
        }
        /// <summary>
        /// Reads or unpacks a stream to set the current instance of the class.
        /// </summary>
        /// <param name="reader">The stream to unpack into the current instance.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            { 
            // Any read failure is reported under the field name so the caller can see where
            // unpacking stopped.
            TargetOnu.Unpack(reader);}catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try
            { 
            // The value is cast without range checking, so a status the enum does not name is kept
            // as a raw number.
            IadOperationStatus = (Telbezo21IadOperationStatus)reader.ReadUInt32();}catch (Exception)
            {
                throw new MessageUnpackException("IadOperationStatus");
            }
        }
        #endregion Interface implementations
        #endregion Methods
    }
}
