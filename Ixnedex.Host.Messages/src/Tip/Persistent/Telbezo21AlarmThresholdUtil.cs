using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
/// <summary>
/// Holds the request fields for one alarm threshold on one subscriber-unit port, and copies the
/// device's answer back into itself after a successful Get or Set.
/// </summary>
public class Telbezo21AlarmThresholdUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21AlarmThresholdUtil>
{
    //This is the olt that will be talked to in a Get/Set.
    OltCommunication olt;

    //TargetPort
    private TelbezoOnuPortLabelBase targetPort;

    //Id
    private TelbezoOnuAlarmID iD;

    //Threshold
    private UInt32 threshold;

    //ClearingThreshold
    private UInt32 clearingThreshold;

    #region Constructors

    /// <summary>
    /// Creates a new instance of type Telbezo21AlarmThresholdUtil.
    /// </summary>
    /// <param name="olt">The OLT instance to use for Get/Set operations</param>
    public Telbezo21AlarmThresholdUtil(OltCommunication olt)
    {
        // A null connection is accepted here, so construction never fails for want of a device;
        // Get and Set then pass that null on to TrySend.
        ReInitializeOltConnection(olt);
        // The default port is a TelbezoOnuPortLabel21, so an instance packs a non-null port even if
        // TargetPort is never set.
        this.targetPort = new TelbezoOnuPortLabel21();
        this.iD = new TelbezoOnuAlarmID();
        this.threshold = 0;
        this.clearingThreshold = 0;
    }

    /// <summary>
    /// Create a new instance of type Telbezo21AlarmThresholdUtil that is not connected storage.
    /// </summary>
    /// <remarks>
    /// Since an instance created with this constructor is not connected to a utility class,
    /// you will need to either use the normal messages to communicate with the utility class, or
    /// call ReInitializeOltConnection in order to connect it to an OltCommunication instance before
    /// invoking Get/Set.
    /// </remarks>
    public Telbezo21AlarmThresholdUtil() : this((OltCommunication)null)
    {
    }

    #endregion //Constructors

    #region Properties

    /// <summary>
    /// Gets and sets TargetPort.
    /// </summary>
    /// <exception cref="System.ArgumentNullException">If an attempt to set TargetPort to null is made</exception>
    public TelbezoOnuPortLabelBase TargetPort
    {
        get { return this.targetPort; }
        set 
        {
            // Assigning the same instance returns before the null check, so setting null when the
            // port is already null would not throw; the constructor keeps that case out.
            if (value == this.TargetPort) return;

            if (value == null) throw new ArgumentNullException();

            this.targetPort = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
        }
    }

    /// <summary>
    /// Gets and sets ID.
    /// </summary>
    public TelbezoOnuAlarmID ID
    {
        get { return this.iD; }
        set 
        {
            // ID is compared with ==, so an equal value raises no PropertyChanged event.
            if (value == this.ID) return;

            this.iD = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("ID"));
        }
    }

    /// <summary>
    /// Gets and sets Threshold.
    /// </summary>
    public UInt32 Threshold
    {
        get { return this.threshold; }
        set 
        {
            if (value == this.Threshold) return;

            this.threshold = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("Threshold"));
        }
    }

    /// <summary>
    /// Gets and sets ClearingThreshold.
    /// </summary>
    public UInt32 ClearingThreshold
    {
        get { return this.clearingThreshold; }
        set 
        {
            if (value == this.ClearingThreshold) return;

            this.clearingThreshold = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("ClearingThreshold"));
        }
    }

    #endregion //Properties

    /// <summary>
    /// Used to initiate the communications with the OLT
    /// </summary>
    /// <param name="olt">The instance of the OLT to use</param>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
        this.olt = olt;
    }

    /// <summary>
    /// Initiate a GetTelbezo21AlarmThresholdRequest to update the values with the OLT's values.
    /// </summary>
    /// <exception cref="System.InvalidOperationException">If the response was not a success, the other type of exceptions are caused by the failure</exception>
    /// <exception cref="Ixnedex.Host.MessageFramework.RequestResponseException">Thrown when the request/response fails</exception>
    public void Get()
    {
        TryGet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Initiate a GetTelbezo21AlarmThresholdRequest to update the values to with the OLT's values
    /// </summary>
    /// <returns>The result of the call to GetTelbezo21AlarmThresholdRequest</returns>
    public GetTelbezo21AlarmThresholdRequest.SendResult TryGet()
    {
        GetTelbezo21AlarmThresholdRequest request = new GetTelbezo21AlarmThresholdRequest();
        //Set the greqest's values from the current values
        request.TargetPort = this.TargetPort;
        request.ID = this.ID;

        // On failure the current values are left as they were, and the result carries the error
        // for the caller to inspect or throw.
        GetTelbezo21AlarmThresholdRequest.SendResult result = request.TrySend(this.olt);
        if (result.IsSuccess)
        {
            //Set the response values after a successful call
            this.TargetPort = result.Response.TargetPort;
            // Threshold and ClearingThreshold are only taken from the response on success, and
            // each assignment raises PropertyChanged only when the value actually changes.
            this.ID = result.Response.ID;
            this.Threshold = result.Response.Threshold;
            this.ClearingThreshold = result.Response.ClearingThreshold;
        }

        return result;
    }

    /// <summary>
    /// Initiate a SetTelbezo21AlarmThresholdRequest to send the values to the OLT and update
    /// the values with the OLT's response.
    /// </summary>
    /// <exception cref="System.InvalidOperationException">If the response was not a success, the other type of exceptions are caused by the failure</exception>
    /// <exception cref="Ixnedex.Host.MessageFramework.RequestResponseException">Thrown when the request/response fails</exception>
    public void Set()
    {
        TrySet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Initiate a SetTelbezo21AlarmThresholdRequest to send the values to the OLT and update
    /// the values with the OLT's response.
    /// </summary>
    /// <returns>The result of the call to SetTelbezo21AlarmThresholdRequest</returns>
    public SetTelbezo21AlarmThresholdRequest.SendResult TrySet()
    {
        SetTelbezo21AlarmThresholdRequest request = new SetTelbezo21AlarmThresholdRequest();
        //Set the request's values from the current values
        request.TargetPort = this.TargetPort;
        request.ID = this.ID;
        request.Threshold = this.Threshold;
        request.ClearingThreshold = this.ClearingThreshold;

        // After a successful Set only TargetPort and ID are read back; Threshold and
        // ClearingThreshold keep the values that were sent.
        SetTelbezo21AlarmThresholdRequest.SendResult result = request.TrySend(this.olt);
        if (result.IsSuccess)
        {
            //Set the response values after a successful call
            this.TargetPort = result.Response.TargetPort;
            this.ID = result.Response.ID;
        }
        return result;
    }

    #region ICloneable Members

    /// <summary>
    /// Creates a clone of the current instance.
    /// </summary>
    /// <remarks>
    /// This operation performs a deep copy, so the cloned instance may be freely modified without regard to the original instance.
    /// When this type is cloned, the new instance will use the same OLT instance for the Get/Set, via ReInitializeOltConnection
    /// </remarks>
    /// <returns>The cloned instance of the current type.</returns>
    public Telbezo21AlarmThresholdUtil Clone()
    {
        // The clone shares the same OltCommunication, so Get or Set on either instance talks to
        // the same device.
        Telbezo21AlarmThresholdUtil clone = new Telbezo21AlarmThresholdUtil(this.olt);
        // The port label is cloned so later edits to one instance's port cannot show up in the
        // other's.
        clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
        clone.ID = this.ID;
        clone.Threshold = this.Threshold;
        clone.ClearingThreshold = this.ClearingThreshold;
        return clone;
    }

    /// <summary>
    /// Used for interface compliance
    /// </summary>
    /// <returns>Returns the result of Clone, because it needs to be of the correct type</returns>
    object ICloneable.Clone()
    {
        return this.Clone();
    }

    #endregion

    #region IEquatable<Telbezo21AlarmThresholdUtil> Members

    /// <summary>
    /// Determines of the specified instance is equal to the current instance.
    /// </summary>
    /// <remarks>
    /// This simply does a comparison of the values in the two instances, regardless of whether the two actually are the same instance.
    /// Note that this also does not verify the utility class's members are equal.
    /// </remarks>
    /// <param name="other">Another instance to compare with the current one</param>
    /// <returns>True if the instance is equal to this one, false otherwise.</returns>
    public bool Equals(Telbezo21AlarmThresholdUtil other)
    {
        if (other == null) return false;

        // The connection is left out, so two instances bound to different devices still compare
        // equal when their values match.
        return (this.TargetPort.Equals(other.TargetPort) &&
                this.ID.Equals(other.ID) &&
                this.Threshold.Equals(other.Threshold) &&
                this.ClearingThreshold.Equals(other.ClearingThreshold));
    }

    #endregion

    /// <summary>
    /// Packs the instance into a BinaryWriter
    /// </summary>
    /// <param name="writer">The BinaryWriter to pack into</param>
    public override void Pack(BinaryWriter writer)
    {
        // Wire order is port label, then the ID as 16 bits, then two 32-bit thresholds; Unpack
        // reads in exactly this order.
        this.TargetPort.Pack(writer);

        writer.Write((UInt16)ID);
        writer.Write(Threshold);
        writer.Write(ClearingThreshold);
    }

    /// <summary>
    /// Unpack the from a BinaryReader
    /// </summary>
    /// <exception cref="Ixnedex.Host.MessageFramework.PackableUnpackException">If there is a problem unpacking the instance</exception>
    /// <param name="reader">The BinaryReader to unpack from</param>
    public override void Unpack(BinaryReader reader)
    {
        // StaticUnpack builds a new port label from the stream, replacing the current instance
        // rather than filling it in.
        try { this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader); }
        catch (MessageUnpackException e) { throw new MessageUnpackException("TargetPort", e.FailurePath); }

        // Only the field name is kept on these failures; the underlying exception is dropped.
        try { this.ID = (TelbezoOnuAlarmID)reader.ReadUInt16(); }
        catch (Exception e) { throw new MessageUnpackException("ID"); }

        try { this.Threshold = reader.ReadUInt32(); }
        catch (Exception e) { throw new MessageUnpackException("Threshold"); }

        try { this.ClearingThreshold = reader.ReadUInt32(); }
        catch (Exception e) { throw new MessageUnpackException("ClearingThreshold"); }
    }
}}
