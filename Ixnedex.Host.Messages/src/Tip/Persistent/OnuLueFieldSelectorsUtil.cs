using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  /// <summary>
  /// Util class for OnuLueFieldSelectors.
  /// </summary>
  [TypeConverter(typeof(OnuLueFieldSelectorsUtilConverter))]
  [ParenthesizePropertyName(true)]
  [Editor(typeof(AbortableExpandableTypeEditor), typeof(UITypeEditor))]
  [AbortableExpandableTypeConverter(typeof(ExpandableObjectConverter))]
  [DescriptionResource("Ixnedex.Host.Messages.Tip.Persistent.OnuLueFieldSelectorsUtil.Description.txt")]
  [AbortableCategoryResource("Ixnedex.Host.Messages.Tip.Persistent.Strings.PersistentCategoryDescriptions", "UnicastLimitedToEntriesSaveCategory")]
  [OltCommandClass("Get and Set ONU LUE Field Selectors",
                   "Management of FieldSelectors for LUEs downstream from an ONU",
                   typeof(GetOnuLueFieldSelectorsRequest),
                   typeof(SetOnuLueFieldSelectorsRequest),
                   typeof(GetOnuLueFieldSelectorsResponse),
                   typeof(SetOnuLueFieldSelectorsResponse))]
  public class OnuLueFieldSelectorsUtil : PackableNotifyBase, ICloneable, IEquatable<OnuLueFieldSelectorsUtil>
  {
    /// <summary>
    /// The OLT connection may be null; it is only replaced through ReInitializeOltConnection and is
    /// passed unchanged to every TrySend and to clones.
    /// </summary>
    private OltCommunicationLib.OltCommunication olt;
    private Utilities.PortLabel port;
    private Ixnedex.Host.MessageFramework.BoundedList<OnuFieldSelector> fields;

    /// <summary>  
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    public OnuLueFieldSelectorsUtil(OltCommunicationLib.OltCommunication olt)
    {
      // Goes through ReInitializeOltConnection so the parameterless constructor can pass null and
      // a connection can be swapped later without rebuilding the object.
      ReInitializeOltConnection(olt);
      this.port = new Utilities.PortLabel();
      this.fields = new Ixnedex.Host.MessageFramework.BoundedList<OnuFieldSelector>();
    }

    /// <summary>  
    /// </summary>
      public OnuLueFieldSelectorsUtil()
          : this((OltCommunicationLib.OltCommunication)null)
    {
    }

    /// <summary>
    /// (Identifier)ONU <br />  (Identifier)PON-port
    /// </summary>
    [DescriptionResource("Ixnedex.Host.Messages.Tip.Persistent.OnuLueFieldSelectorsUtil.Port.Description.txt")]
    [AbortableCategoryResource("Ixnedex.Host.Messages.Tip.Persistent.Strings.PersistentFieldProperties", "PortCategory")]
    public Utilities.PortLabel Port
    {
      get
      {
        return port;
      }
      set
      {
        // Reference comparison: assigning the same instance raises no PropertyChanged; an equal
        // but distinct label is still stored and announced.
        if (value == this.Port) return;
        // The null check runs after the sameness check, so null is rejected only when the current
        // port is not null, which the constructors always ensure.
        if (value == null) throw new ArgumentNullException();

        port = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Port"));
      }
    }

    /// <summary>
    /// Number of FieldSelector objects<br />Auto-managed Count property for list Fields
    /// </summary>
    [Browsable(false)]
    public byte FieldsCount
    {
      get
      {
        // The cast wraps above 255, e.g. 256 entries give 0; Pack writes this byte, so a longer
        // list produces a frame whose count disagrees with its entries.
        return (byte)(this.Fields.Count);
      }
    }

    /// <summary>
    /// (Read/Write)Number of FieldSelector objects
    /// </summary>
    [DescriptionResource("Ixnedex.Host.Messages.Tip.Persistent.OnuLueFieldSelectorsUtil.Fields.Description.txt")]
    [AbortableCategoryResource("Ixnedex.Host.Messages.Tip.Persistent.Strings.PersistentFieldProperties", "FieldsCategory")]
    [Editor(typeof(AbortableCollectionEditor), typeof(UITypeEditor))]
    public Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OnuFieldSelector> Fields
    {
      get
      {
        return fields;
      }
      set
      {
        if (value == this.Fields) return;
        if (value == null) throw new ArgumentNullException();
        // A replacement list must keep the same bounds so the entry limits enforced by BoundedList
        // cannot change through assignment, as when Get copies the response list in.
        if (value.MinimumEntries != fields.MinimumEntries
          || value.MaximumEntries != fields.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

        fields = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Fields"));
      }
    }


    /// <summary>
    /// Allow redirection of outgoing/incoming messages (e.g. to simulate an OLT or record a massage flow)
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
    {
      this.olt = olt;
    }

    /// <summary>
    /// Gets current settings from OLT
    /// </summary>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public void Get()
    {
      // TryGet reports failure in its result; this converts those errors into exceptions for
      // callers that want them thrown.
      TryGet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Asynchronous Method - Gets current settings from OLT
    /// </summary>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOnuLueFieldSelectorsRequest.SendResult TryGet()
    {
      GetOnuLueFieldSelectorsRequest msg = new GetOnuLueFieldSelectorsRequest();
      msg.Port = Port;
      var result = msg.TrySend(this.olt);
      // Local state changes only after a successful reply, so a failed request leaves Port and
      // Fields as they were.
      if (result.IsSuccess)
      {
        this.Port = result.Response.Port;
        // Takes the response's list instance itself, not a copy, so later edits to Fields also
        // change the response object.
        this.Fields = result.Response.Fields;
      }
      return result;
    }

    /// <summary>
    /// Sets current settings to OLT
    /// </summary>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    public void Set()
    {
      TrySet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Sets current settings to OLT
    /// </summary>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    public SetOnuLueFieldSelectorsRequest.SendResult TrySet()
    {
      SetOnuLueFieldSelectorsRequest msg = new SetOnuLueFieldSelectorsRequest();
      msg.Port = Port;
      msg.Fields = Fields;
      var result = msg.TrySend(this.olt);
      if (result.IsSuccess)
      {
        // Only Port is taken back from a set reply; Fields keeps the list that was sent.
        this.Port = result.Response.Port;
      }
      return result;
    }

    /// <summary>
    /// Copies this to new object.
    /// </summary>
    public OnuLueFieldSelectorsUtil Clone()
    {
      var clone = new OnuLueFieldSelectorsUtil(olt);
      // Port and Fields are cloned so the copy can be edited without affecting this object, while
      // the OLT connection is shared.
      clone.Port = this.Port.Clone();
      clone.Fields = this.Fields.Clone();
      return clone;
    }

    Object ICloneable.Clone()
    {
      return this.Clone();
    }

    /// <summary>
    /// Tests equality with another OnuLueFieldSelectorsUtil instance.
    /// </summary>
    /// <param name="other">The object to compare this with.</param>
    public bool Equals(OnuLueFieldSelectorsUtil other)
    {
      if (other == null)
        return false;
      // Fields are compared with EntriesEqual, so two objects with separate lists holding equal
      // entries compare equal; the connection is not compared.
      return this.Port.Equals(other.Port)
          && this.Fields.EntriesEqual(other.Fields);
    }

    /// <summary>
    /// Packs up a OnuLueFieldSelectors into a binary frame to send to an OLT.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      Port.Pack(writer);
      // Wire order is port, one count byte, then each selector; Unpack reads in the same order.
      writer.Write(this.FieldsCount);
      for (int i = 0; i < Fields.Count; i++)
      {
        Fields[i].Pack(writer);
      }
    }

    /// <summary>
    /// Unpacks a OnuLueFieldSelectors from a binary frame that was sent from an OLT.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        Port.Unpack(reader);
      }
      catch (Exception)
      {
        // Any failure while reading the port is reported as a MessageUnpackException naming the
        // field, dropping the inner exception.
        throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Port");
      }

      Byte _FieldsCount_ = 0;
      try
      {
        _FieldsCount_ = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new Ixnedex.Host.MessageFramework.MessageUnpackException("FieldsCount");
      }

      try
      {
        // Cleared before reading so a reused object does not keep entries from an earlier frame;
        // if a later item fails, the list is left partly filled.
        this.Fields.Clear();
        // A count byte of 0 leaves Fields empty and reads no more bytes.
        while (this.Fields.Count < _FieldsCount_)
        {
          Ixnedex.Host.Messages.Tip.Structures.OnuFieldSelector item = new OnuFieldSelector();
          item.Unpack(reader);
          this.Fields.Add(item);
        }
      }
      catch (Ixnedex.Host.MessageFramework.MessageUnpackException subException)
      {
        // Only MessageUnpackException from an item is wrapped, prefixing "Fields" to its failure
        // path; other exceptions, including those raised by Add, pass through unchanged.
        throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Fields", subException.FailurePath);
      }
    }

  }
}
