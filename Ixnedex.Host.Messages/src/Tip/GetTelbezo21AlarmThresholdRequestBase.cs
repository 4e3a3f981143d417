using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Shared fields of the alarm threshold request: the port and the alarm that identify which
    /// threshold is read.
    /// </summary>
    public class GetTelbezo21AlarmThresholdRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21AlarmThresholdRequestBase>
    {
        #region Variable declarations
TelbezoOnuPortLabelBase targetPort;
TelbezoOnuAlarmID iD;
        #endregion Variable declarations

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetTelbezo21AlarmThresholdRequestBase()
        {

// Starts with a 2.1 port label so that TargetPort is never null; the setter rejects null.
targetPort = new TelbezoOnuPortLabel21();
// Zero is only the starting value, whether or not the enum names it.
iD = (TelbezoOnuAlarmID)0;
        }/// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="targetPort">Target TELBEZO 2.1 ONU port label</param>
        /// <param name="iD">Alarm ID</param>
        public GetTelbezo21AlarmThresholdRequestBase(TelbezoOnuPortLabelBase targetPort, TelbezoOnuAlarmID iD)
            : this()
        {
            // Going through the properties applies the null check to the supplied port.
            TargetPort = targetPort;
            ID = iD;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Target TELBEZO 2.1 ONU port label
        /// </summary>
        [Description("Target TELBEZO 2.1 ONU port label")]
public TelbezoOnuPortLabelBase TargetPort
        { get { return targetPort; } set { if (value == (object)TargetPort) { return; } if (value == null) { throw new ArgumentNullException(); }targetPort = value; OnPropertyChanged(new PropertyChangedEventArgs("TargetPort")); } }
/// <summary>
        /// Alarm ID
        /// </summary>
        [Description("Alarm ID")]
public TelbezoOnuAlarmID ID
        { get { return iD; } set { if (value == ID) { return; } iD = value; OnPropertyChanged(new PropertyChangedEventArgs("ID")); } }
        #endregion Properties

        #region Methods
        #region Interface implementations
        /// <summary>
        /// Returns whether the object passed as a parameter is equal to the current instance.
        /// </summary>
        /// <param name="other">An object to be checked for equality.</param>
        /// <returns>true of the parameter is equal to the current instane, and false otherwise.</returns>
        public bool Equals(GetTelbezo21AlarmThresholdRequestBase other)
        {
            if (other == null) { return false; }
            return (TargetPort.Equals(other.TargetPort) && ID.Equals(other.ID));
        }
        /// <summary>
        /// Writes or packs the current instance of the object to the parameter.
        /// </summary>
        /// <param name="writer">The stream to pack the current instane into.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            // The alarm ID is written as two bytes, so GetByteLength counts 2 for it.
            writer.Write((UInt16)ID);
        }
        /// <summary>
        /// Reads or unpacks a stream to set the current instance of the class.
        /// </summary>
        /// <param name="reader">The stream to unpack into the current instance.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            { 
            // The port is read through StaticUnpack, which returns a new label object instead of
            // filling the existing one.
            TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }catch (MessageUnpackException e)
            {
                // Keeps the inner failure path so the error names the exact part of the port label
                // that failed.
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
            try
            { 
            // Only this field is caught for any exception; the port handler above catches only
            // MessageUnpackException.
            ID = (TelbezoOnuAlarmID)reader.ReadUInt16();}catch (Exception)
            {
                throw new MessageUnpackException("ID");
            }
        }
        /// <summary>
        /// Get the number of bytes that the message will need when it is Packed.  If the set of properties for a given instance must all use the same number of bytes, this method will return a static value.
        /// </summary>
        /// <returns>The number of bytes needed to pack the current instance.</returns>
        public virtual int GetByteLength()
        {
// Length depends on the port label type; for example a 6 byte label gives 6 + 2 = 8 bytes.
int result =0;
result += TargetPort.GetByteLength();
result += 2;
return result;
        }
        #endregion Interface implementations
        #endregion Methods
    }
}
