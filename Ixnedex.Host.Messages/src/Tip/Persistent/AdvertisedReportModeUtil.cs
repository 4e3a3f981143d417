using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
/// <summary>
/// Persistent access to TIP message report mode
/// </summary>
public class AdvertisedReportModeUtil : PackableNotifyBase, ICloneable, IEquatable<AdvertisedReportModeUtil>
{
    #region Constructors

    /// <summary>
    /// Initialize to default values with the given OltCommunication
    /// </summary>
    /// <param name="olt">OltCommunication object to be used for send</param>
    public AdvertisedReportModeUtil(OltCommunication olt)
    {
        // The connection is stored as given, so a null connection is accepted here and only fails
        // once a send is attempted.
        ReInitializeOltConnection(olt);

        // The mode starts at None until a successful Get overwrites it.
        this.mode = EponReportModes.None;
    }

    /// <summary>
    /// Initialize to default values with a null OltCommunication
    /// </summary>
    public AdvertisedReportModeUtil()
        : this(null)
    { }

    #endregion





    #region Fields

    // Stores the olt communications object for sends.
    private OltCommunication olt;

    #endregion

    #region Properties





    #region Mode

    private EponReportModes mode;
    /// <summary>
    /// Report mode
    /// </summary>
    public EponReportModes Mode
    {
        get
        { return mode; }
        set
        {
            // Assigning the same value raises no PropertyChanged event.
            if (value == this.Mode)
            { return; }

            mode = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
        }
    }

    #endregion




    #endregion

    #region Methods





    #region ReInitializeOltConnection

    /// <summary>
    /// Point the utility at a new OltCommunication object.
    /// </summary>
    /// <param name="olt">New OltCommunication object to use for sends.</param>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
        this.olt = olt;
    }

    #endregion

    #region Get

    /// <summary>
    /// Perform the Get via the OltCommunication, and perform error exception checking on the send.
    /// </summary>
    /// <exception cref="MessageResponseException">The response indicated an error.</exception>
    /// <exception cref="MessageSendException">The response failed to transmit to the unit.</exception>
    public void Get()
    {
        // This throws on either a send failure or an error response, whereas TryGet leaves the
        // result for the caller to inspect.
        TryGet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Perform the Get via the OltCommunication, and store the results in this object.
    /// </summary>
    /// <returns>Send status information.</returns>
    public GetAdvertisedReportModeRequest.SendResult TryGet()
    {
        GetAdvertisedReportModeRequest request = new GetAdvertisedReportModeRequest();
        GetAdvertisedReportModeRequest.SendResult result = request.TrySend(olt);
        // Mode is copied only on success, so a failed Get leaves the previously held mode in
        // place.
        if (result.IsSuccess)
        {
            Mode = result.Response.Mode;
        }

        return result;
    }

    #endregion

    #region Set

    /// <summary>
    /// Perform the Set via the OltCommunication, and perform error exception checking on the send.
    /// </summary>
    /// <exception cref="MessageResponseException">The response indicated an error.</exception>
    /// <exception cref="MessageSendException">The response failed to transmit to the unit.</exception>
    public void Set()
    {
        TrySet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Perform the Set via the OltCommunication.
    /// </summary>
    /// <returns>Send status information.</returns>
    public SetAdvertisedReportModeRequest.SendResult TrySet()
    {
        SetAdvertisedReportModeRequest request = new SetAdvertisedReportModeRequest();
        // The locally held mode is what gets sent; call Get first if the current device value
        // should be preserved.
        request.Mode = Mode;

        SetAdvertisedReportModeRequest.SendResult result = request.TrySend(olt);
        return result;
    }

    #endregion




    #region IPackable

    #region Clone

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    public AdvertisedReportModeUtil Clone()
    {
        // The clone shares the same connection object; only the mode value is copied.
        AdvertisedReportModeUtil Result = new AdvertisedReportModeUtil(olt);
        Result.Mode = Mode;
        return Result;
    }

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    [ImplementedImplicitly]
    object System.ICloneable.Clone()
    {
        return Clone();
    }

    #endregion

    #region Equals

    /// <summary>
    /// Check to see if this object is equal to an instance of the same object
    /// </summary>
    /// <param name="other">Other object</param>
    /// <returns>True if the objects are equal</returns>
    public bool Equals(AdvertisedReportModeUtil other)
    {
        if (other == null)
        { return false; }

        // Equality compares only Mode and ignores the connection.
        return
            Mode.Equals(other.Mode);
    }

    #endregion

    #region Pack

    /// <summary>
    /// Pack this object into the provided binary stream
    /// </summary>
    /// <param name="writer">Binary stream to pack this object into</param>
    public override void Pack(BinaryWriter writer)
    {
        // The mode goes on the wire as a single byte, so the enum values must fit in 0 to 255.
        writer.Write((Byte)Mode);
    }

    #endregion

    #region Unpack

    /// <summary>
    /// Unpack this object from the provided binary stream
    /// </summary>
    /// <param name="reader">Binary stream</param>
    /// <exception cref="MessageUnpackException">An exception occurred unpacking this object</exception>
    public override void Unpack(BinaryReader reader)
    {
        // Any read failure, such as end of stream, is reported as an unpack failure on the "Mode"
        // field.
        try
        { Mode = (EponReportModes)reader.ReadByte(); }
        catch (Exception)
        { throw new MessageUnpackException("Mode"); }
    }

    #endregion

    #endregion





    #endregion
}
}
