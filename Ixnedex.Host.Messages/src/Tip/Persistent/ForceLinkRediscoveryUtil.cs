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
/// Persistent access to TIP message 0x0012: ForceLinkRediscovery
/// </summary>
public class ForceLinkRediscoveryUtil : PackableNotifyBase, ICloneable, IEquatable<ForceLinkRediscoveryUtil>
{
    #region Constructors

    /// <summary>
    /// Initialize to default values with the given OltCommunication
    /// </summary>
    /// <param name="olt">OltCommunication object to be used for send</param>
    public ForceLinkRediscoveryUtil(OltCommunication olt)
    {
        // The connection is stored as given, so a null connection is accepted here and only fails
        // once a send is attempted.
        ReInitializeOltConnection(olt);

        this.link = new MacAddress();
    }

    /// <summary>
    /// Initialize to default values with a null OltCommunication
    /// </summary>
    public ForceLinkRediscoveryUtil()
        : this(null)
    { }

    #endregion

    #region Fields

    // Stores the olt communications object for sends.
    private OltCommunication olt;

    #endregion

    #region Properties






    #region Link

    private MacAddress link;
    /// <summary>
    /// Link to deregister
    /// </summary>
    /// <exception cref="ArgumentNullException">value is null</exception>
    public MacAddress Link
    {
        get
        { return link; }
        set
        {
            if (value == this.Link)
            { return; }
            if (value == null)
            { throw new ArgumentNullException(); }

            link = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Link"));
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

    #region Send

    /// <summary>
    /// Perform the Send via the OltCommunication, and perform error exception checking on the send.
    /// </summary>
    /// <exception cref="MessageResponseException">The response indicated an error.</exception>
    /// <exception cref="MessageSendException">The response failed to transmit to the unit.</exception>
    public void Send()
    {
        TrySend().ThrowErrorExceptions();
    }

    /// <summary>
    /// Perform the Send via the OltCommunication, and store the results in this object.
    /// </summary>
    /// <returns>Send status information.</returns>
    public ForceLinkRediscoveryRequest.SendResult TrySend()
    {
        ForceLinkRediscoveryRequest request = new ForceLinkRediscoveryRequest();
        // The utility's link object itself is passed to the request, not a copy.
        request.Link = this.Link;

        ForceLinkRediscoveryRequest.SendResult result = request.TrySend(olt);
        if (result.IsSuccess)
        {
            // On success the echoed link replaces the held one; SendResult has already checked
            // that it equals the link sent.
            this.Link = result.Response.Link;
        }

        return result;
    }

    #endregion



    #region IPackable

    #region Clone

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    public ForceLinkRediscoveryUtil Clone()
    {
        ForceLinkRediscoveryUtil Result = new ForceLinkRediscoveryUtil(olt);
        // The clone shares the same connection object; only the address is copied.
        Result.Link = Link.Clone();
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
    public bool Equals(ForceLinkRediscoveryUtil other)
    {
        if (other == null)
        { return false; }

        // Equality compares only Link and ignores the connection.
        return
            Link.Equals(other.Link);
    }

    #endregion

    #region Pack

    /// <summary>
    /// Pack this object into the provided binary stream
    /// </summary>
    /// <param name="writer">Binary stream to pack this object into</param>
    public override void Pack(BinaryWriter writer)
    {
        this.Link.Pack(writer);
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
        try
        { this.Link.Unpack(reader); }
        catch (Exception)
        { throw new MessageUnpackException("Link"); }
    }

    #endregion

    #endregion





    #endregion
}
}
