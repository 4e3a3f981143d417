using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  /// <summary>
  /// PLEASE READ!
  /// Utility class of a conceptual grouping of a GET message and a SET message.
  ///
  /// NOTE ABOUT COMPATIBILITY:
  /// Persistent Utility classes are guaranteed to maintain backwards binary packed compatibility ONLY.
  /// Adding fields to this class in future versions of the library will be considered to maintain
  /// backwards binary packed compatibility if any newly added fields are added at the END of the member list AND
  /// the Unpack method is written to properly detect end of stream (or similar) to react accordingly
  /// </summary>
  public class Telbezo21SipUserParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21SipUserParametersUtil>
  {
    /// <summary>
    /// Stays null until a constructor argument or ReInitializeOltConnection supplies it; TryGet and
    /// TrySet pass it on to the request as it stands.
    /// </summary>
    private OltCommunicationLib.OltCommunication olt;
    private TelbezoOnuPortLabelBase targetPort;
    private BoundedList<byte> account;
    private BoundedList<byte> name;
    private BoundedList<byte> password;

    /// <summary>
    /// Initializes a new instance of the <see cref="Telbezo21SipUserParametersUtil"/> class.
    /// </summary>
    /// <param name="olt">The OLT that messages will be sent through.</param>
    public Telbezo21SipUserParametersUtil(OltCommunicationLib.OltCommunication olt)
    {
      ReInitializeOltConnection(olt);
      targetPort = new TelbezoOnuPortLabel21();
      // Minimum and maximum are both 16, so the account is a fixed 16-byte field. The setter only
      // accepts lists with the same 16/16 bounds.
      account = new BoundedList<byte>(16, 16);
      // The name is fixed at 32 bytes (minimum and maximum both 32). Pack and Unpack depend on
      // this fixed width.
      name = new BoundedList<byte>(32, 32);
      password = new BoundedList<byte>(16, 16);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Telbezo21SipUserParametersUtil"/> class.
    /// This no-argument constructor assumes that the user will call ReInitializeOltConnection(olt) at a later time.
    /// </summary>
    public Telbezo21SipUserParametersUtil() : this(null)
    {
    }

    /// <summary>
    /// Determines to which switch/logical port the command will apply.
    /// </summary>
    public TelbezoOnuPortLabelBase TargetPort
    {
      get { return targetPort; }
      set
      {
        // Assigning the same instance is a no-op and raises no PropertyChanged.
        if (value == TargetPort)
        {
          return;
        }

        if (value == null)
        {
          throw new ArgumentNullException();
        }

        targetPort = value;
        OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
      }
    }

    /// <summary>
    /// The internal SIP user account
    /// </summary>
    public BoundedList<byte> Account
    {
      get { return account; }
      set
      {
        if (value == Account)
        {
          return;
        }

        if (value == null)
        {
          throw new ArgumentNullException();
        }

        // Replacement lists must keep the fixed bounds, because Pack writes and Unpack reads
        // exactly Count bytes with no length prefix.
        if (value.MinimumEntries != account.MinimumEntries
          || value.MaximumEntries != account.MaximumEntries)
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
      
        account = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Account"));
      }
    }

    /// <summary>
    /// The user name
    /// </summary>
    public BoundedList<byte> Name
    {
      get { return name; }
      set
      {
        if (value == Name)
        {
          return;
        }

        if (value == null)
        {
          throw new ArgumentNullException();
        }

        if (value.MinimumEntries != name.MinimumEntries
          || value.MaximumEntries != name.MaximumEntries)
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
      
        name = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Name"));
      }
    }

    /// <summary>
    /// The internal SIP user password
    /// </summary>
    public BoundedList<byte> Password
    {
      get { return password; }
      set
      {
        if (value == Password)
        {
          return;
        }

        if (value == null)
        {
          throw new ArgumentNullException();
        }

        if (value.MinimumEntries != password.MinimumEntries
          || value.MaximumEntries != password.MaximumEntries)
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
      
        password = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Password"));
      }
    }

    /// <summary>
    /// Re-initializes the Olt connection after construction.  This features is useful when the same Util class instance needs to be utilized across different
    /// olt connections
    /// </summary>
    /// <param name="olt">The OLT that messages will be sent through.</param>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    /// <summary>
    /// Gets the values of all set parameters from the OLT.
    /// </summary>
    public void Get()
    {
      TryGet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Tries to get the values of all set parameters from the OLT.  This version allows the caller to do their own error handling
    /// </summary>
    /// <returns>Result of the Get operation which has the results of the get</returns>
    public GetTelbezo21SipUserParametersRequest.SendResult TryGet()
    {
      GetTelbezo21SipUserParametersRequest request = new GetTelbezo21SipUserParametersRequest();
      request.TargetPort = TargetPort; 

      GetTelbezo21SipUserParametersRequest.SendResult result = request.TrySend(olt);
      if (result.IsSuccess)
      {
        // The response values overwrite local state only on success. Each assignment goes through
        // the setter, so a response list with other bounds throws ArgumentException partway
        // through.
        TargetPort = result.Response.TargetPort ;

        Account = result.Response.Account ;

        Name = result.Response.Name ;

        Password = result.Response.Password ;

      }
      return result;
    }

    /// <summary>
    /// Sets all values into the OLT.
    /// </summary>
    public void Set()
    {
      TrySet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Tries to set the values into the OLT.  It is up to the caller to decide what to do on a fail/success
    /// </summary>
    /// <returns>Result of the Set operation which has information about the results of the set</returns>
    public SetTelbezo21SipUserParametersRequest.SendResult TrySet()
    {
      SetTelbezo21SipUserParametersRequest request = new SetTelbezo21SipUserParametersRequest();
      request.TargetPort = TargetPort; 
      // The request holds these same list instances, not copies, so later edits to the util are
      // visible through the request.
      request.Account = Account; 
      request.Name = Name; 
      request.Password = Password; 
      SetTelbezo21SipUserParametersRequest.SendResult result = request.TrySend(olt);
      if (result.IsSuccess)
      {
        // Only TargetPort is read back after a set. Account, Name and Password keep the values
        // that were sent.
        TargetPort = result.Response.TargetPort ;
      }
      return result;
    }

    /// <summary>
    /// Creates a new Telbezo21SipUserParametersUtil as a copy of this instance.
    /// The new instance has its own copies of each property value.
    /// </summary>
    /// <returns>A copy of this instance.</returns>
    public Telbezo21SipUserParametersUtil Clone()
    {
      // The clone shares the same OLT connection. The fixed-bound lists are created first so the
      // setters' bounds checks pass for the cloned lists.
      Telbezo21SipUserParametersUtil clone = new Telbezo21SipUserParametersUtil(olt);
      clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
      clone.Account = Account.Clone();
      clone.Name = Name.Clone();
      clone.Password = Password.Clone();
      return clone;
    }

    /// <summary>
    /// Returns a copy of this object
    /// </summary>
    /// <returns>Copy of this object</returns>
    object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current instance.
    /// </summary>
    /// <param name="other">The object to compare with the current instance.</param>
    /// <returns>true if the specified object is equal to the current instance; otherwise, false.</returns>
    public bool Equals(Telbezo21SipUserParametersUtil other)
    {
      if (other == null)
      {
        return false;
      }

      // Lists are compared by content, not by reference. TargetPort must not be null here.
      return TargetPort.Equals(other.TargetPort) && Account.EntriesEqual(other.Account) && Name.EntriesEqual(other.Name) && Password.EntriesEqual(other.Password)   ;
    }

    /// <summary>
    /// Packs the property values of the current instance using the specified BinaryWriter.
    /// </summary>
    /// <param name="writer">The <see cref="T:System.IO.BinaryWriter"/> used to write the property values of the current instance.</param>
    public override void Pack(BinaryWriter writer)
    {
        ((PackableBase)TargetPort).Pack(writer);

        // No length prefix is written. The layout is the port label, then 16 account bytes, 32
        // name bytes and 16 password bytes, so the three lists add 64 bytes after the port label.
        for (int i = 0; i < Account.Count; i++)
            writer.Write(Account[i]);

        for (int i = 0; i < Name.Count; i++)
            writer.Write(Name[i]);

        for (int i = 0; i < Password.Count; i++)
            writer.Write(Password[i]);
    }

    /// <summary>
    /// Unpacks the property values of the current instance using the specified BinaryReader.
    /// </summary>
    /// <param name="reader">The <see cref="T:System.IO.BinaryReader"/> used to read the property value bytes of the current instance.</param>
    public override void Unpack(BinaryReader reader)
    {
        try
        {
          // The port label is created by StaticUnpack and assigned through the setter, so
          // PropertyChanged fires when the instance changes.
          TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
        }
        catch (MessageUnpackException unpackException)
        {
          // The field name is wrapped around the inner failure path so the error shows where in
          // the nesting it occurred.
          throw new MessageUnpackException("TargetPort", unpackException.FailurePath);
        }

        try
        {
            // Bytes are overwritten in place over the existing Count. The list is not resized, so
            // its fixed width decides how many bytes are read.
            for (int i = 0; i < Account.Count; i++)
                Account[i] = reader.ReadByte();
        }
        catch (Exception)
        {
          // Any read failure, including end of stream, is reported as a failure in this field.
          // Earlier fields stay updated.
          throw new MessageUnpackException("Account");
        }

        try
        {
            for (int i = 0; i < Name.Count; i++)
                Name[i] = reader.ReadByte();
        }
        catch (Exception)
        {
          throw new MessageUnpackException("Name");
        }

        try
        {
            for (int i = 0; i < Password.Count; i++)
                Password[i] = reader.ReadByte();
        }
        catch (Exception)
        {
          throw new MessageUnpackException("Password");
        }
    }
  }
}
