using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Shared fields of the alarm threshold reply: the key fields echoed from the request, then the
    /// two thresholds.
    /// </summary>
    public class GetTelbezo21AlarmThresholdResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21AlarmThresholdResponseBase>
    {
        #region Variable declarations
TelbezoOnuPortLabelBase targetPort;
TelbezoOnuAlarmID iD;
/// <summary>
/// Thresholds are unsigned 32-bit values, four bytes each on the wire.
/// </summary>
UInt32 threshold;
UInt32 clearingThreshold;
        #endregion Variable declarations

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetTelbezo21AlarmThresholdResponseBase()
        {

// Starts with a 2.1 label so that TargetPort is never null.
targetPort = new TelbezoOnuPortLabel21();
iD = (TelbezoOnuAlarmID)0;
threshold= 0;
clearingThreshold= 0;
        }/// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="targetPort">Target TELBEZO 2.1 ONU port label</param>
        /// <param name="iD">Alarm ID</param>
        /// <param name="threshold">Alarm Threshold</param>
        /// <param name="clearingThreshold">Clearing Alarm Threshold</param>
        public GetTelbezo21AlarmThresholdResponseBase(TelbezoOnuPortLabelBase targetPort, TelbezoOnuAlarmID iD, uint threshold, uint clearingThreshold)
            : this()
        {
            TargetPort = targetPort;
            ID = iD;
            Threshold = threshold;
            ClearingThreshold = clearingThreshold;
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
/// <summary>
        /// Alarm Threshold
        /// </summary>
        [Description("Alarm Threshold")]
public uint Threshold
        { get { return threshold; } set { if (value == Threshold) { return; } threshold = value; OnPropertyChanged(new PropertyChangedEventArgs("Threshold")); } }
/// <summary>
        /// Clearing Alarm Threshold
        /// </summary>
        [Description("Clearing Alarm Threshold")]
public uint ClearingThreshold
        { get { return clearingThreshold; } set { if (value == ClearingThreshold) { return; } clearingThreshold = value; OnPropertyChanged(new PropertyChangedEventArgs("ClearingThreshold")); } }
        #endregion Properties

        #region Methods
        #region Interface implementations
        /// <summary>
        /// Returns whether the object passed as a parameter is equal to the current instance.
        /// </summary>
        /// <param name="other">An object to be checked for equality.</param>
        /// <returns>true of the parameter is equal to the current instane, and false otherwise.</returns>
        public bool Equals(GetTelbezo21AlarmThresholdResponseBase other)
        {
            if (other == null) { return false; }
            return (TargetPort.Equals(other.TargetPort) && ID.Equals(other.ID) && Threshold.Equals(other.Threshold) && ClearingThreshold.Equals(other.ClearingThreshold));
        }
        /// <summary>
        /// Writes or packs the current instance of the object to the parameter.
        /// </summary>
        /// <param name="writer">The stream to pack the current instane into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Field order on the wire is port, alarm ID, threshold, clearing threshold; Unpack
            // reads them in the same order.
            TargetPort.Pack(writer);
            writer.Write((UInt16)ID);
            writer.Write(Threshold);
            writer.Write(ClearingThreshold);
        }
        /// <summary>
        /// Reads or unpacks a stream to set the current instance of the class.
        /// </summary>
        /// <param name="reader">The stream to unpack into the current instance.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            { 
            // A new label object is read, so the default label set in the constructor is replaced.
            TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
            try
            { 
            ID = (TelbezoOnuAlarmID)reader.ReadUInt16();}catch (Exception)
            {
                throw new MessageUnpackException("ID");
            }
            try
            { 
            Threshold = reader.ReadUInt32();}catch (Exception)
            {
                throw new MessageUnpackException("Threshold");
            }
            try
            { 
            ClearingThreshold = reader.ReadUInt32();}catch (Exception)
            {
                throw new MessageUnpackException("ClearingThreshold");
            }
        }
        /// <summary>
        /// Get the number of bytes that the message will need when it is Packed.  If the set of properties for a given instance must all use the same number of bytes, this method will return a static value.
        /// </summary>
        /// <returns>The number of bytes needed to pack the current instance.</returns>
        public virtual int GetByteLength()
        {
// Port length plus 2 + 4 + 4; for example a 6 byte label gives 16 bytes.
int result =0;
result += TargetPort.GetByteLength();
result += 2;
result += 4;
result += 4;
return result;
        }
        #endregion Interface implementations
        #endregion Methods
    }
}
