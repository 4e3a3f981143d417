using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Asks the terminal to run a list of I2C actions on one bus at one speed; the response has the
  /// same layout with the action results.
  /// </summary>
  [Serializable]
  public class ReadWriteOltI2cRequest : PackableNotifyBase, IMessageRequest, IEquatable<ReadWriteOltI2cRequest>
  {
    #region Private Fields
    private byte bus;
    private byte speed;
    private BoundedList<OltI2CActionSetBaseRequest> requestActionSets;
    #endregion


    #region Constructors
    /// <summary>
    /// Creates a new <see cref="ReadWriteOltI2cRequest"/> instance.
    /// </summary>
    public ReadWriteOltI2cRequest()
    {
      this.bus = 0;
      this.speed = 0;
      this.requestActionSets = new BoundedList<OltI2CActionSetBaseRequest>();
    }


    /// <summary>
    /// Creates a new <see cref="ReadWriteOltI2cRequest"/> containing the specified values.
    /// </summary>
    /// <param name="bus">Initial value for the <see cref="Bus" /> property.</param>
    /// <param name="speed">Initial value for the <see cref="Speed" /> property.</param>
    /// <param name="requestActionSets">Initial value for the <see cref="RequestActionSets" /> property.</param>
    public ReadWriteOltI2cRequest(byte bus, byte speed, IEnumerable<OltI2CActionSetBaseRequest> requestActionSets)
      : this()
    {
      this.Bus = bus;
      this.Speed = speed;
      // Runs after this() has built the empty list, so the supplied sets are appended to it and
      // never replace it.
      this.RequestActionSets.AddRange(requestActionSets);

    }

    /// <summary>
    /// Creates a new <see cref="ReadWriteOltI2cRequest"/> containing the specified values.
    /// </summary>
    /// <param name="bus">Initial value for the <see cref="Bus" /> property.</param>
    /// <param name="speed">Initial value for the <see cref="Speed" /> property.</param>
    /// <param name="requestActionSets">Initial value for the <see cref="RequestActionSets" /> property.</param>
    public ReadWriteOltI2cRequest(byte bus, byte speed, params OltI2CActionSetBaseRequest[] requestActionSets)
      : this()
    {
      this.Bus = bus;
      this.Speed = speed;
      this.RequestActionSets.AddRange(requestActionSets);

    }
    #endregion

    #region Message Properties
    /// <summary>
    /// Gets/Sets the Bus property.  Which I2C bus to use
    /// </summary>
    /// <value>Byte value.  Which I2C bus to use</value>
    public byte Bus
    {
      get
      {
        return this.bus;
      }
      set
      {
        // Returns before assigning when the value is unchanged, so PropertyChanged fires only on a
        // real change.
        if (value == this.Bus) return;
        this.bus = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Bus"));
      }
    }

    /// <summary>
    /// Gets/Sets the Speed property.  I2C operating speed in kHz
    /// </summary>
    /// <value>Byte value.  I2C operating speed in kHz</value>
    public byte Speed
    {
      get
      {
        return this.speed;
      }
      set
      {
        if (value == this.Speed) return;
        this.speed = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
      }
    }

    /// <summary>
    /// Gets/Sets the RequestActionSets property.  A list of I2C actions to perform
    /// </summary>
    /// <value>BoundedList of OltI2CActionSetBaseRequest value.  A list of I2C actions to perform</value>
    /// <exception cref="System.ArgumentException" accessor="set">Thrown when the entry bounds of the list differ from the current ones.</exception>
    /// <exception cref="System.ArgumentNullException" accessor="set">Thrown when attempting to set the value to null.</exception>
    public BoundedList<OltI2CActionSetBaseRequest> RequestActionSets
    {
      get
      {
        return this.requestActionSets;
      }
      set
      {
        // A reference-equal list is ignored; a replacement must keep the current entry bounds so
        // that the list limits stay fixed for this field.
        if (value == this.RequestActionSets) return;
        if (value == null)
          throw new ArgumentNullException();
        else if (value.MinimumEntries != this.requestActionSets.MinimumEntries || value.MaximumEntries != this.requestActionSets.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        this.requestActionSets = value;
        OnPropertyChanged(new PropertyChangedEventArgs("RequestActionSets"));
      }
    }
    #endregion


    #region IMessagePart Members

    ushort IMessagePart.MessageID
    {
      // Request and response both use ID 450.
      get { return 450; }
    }

    #endregion

    #region IMessageRequest<ReadWriteOltI2cResponse> Members

    public SendResult TrySend(OltCommunication olt)
    {
      // TrySend hands over an empty response for the transport to fill and reports errors through
      // the result instead of throwing.
      return new SendResult(olt.Send(this, new ReadWriteOltI2cResponse()));
    }

    public SendResult Send(OltCommunication olt)
    {
      var result = TrySend(olt);
      // Send is TrySend followed by throwing any errors that the result holds.
      result.ThrowErrorExceptions();
      return result;
    }

    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new ReadWriteOltI2cResponse(), timeout));
    }

    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      var result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }

    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new ReadWriteOltI2cResponse(), timeoutMs));
    }

    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      var result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }
    #endregion



    #region IEquatable<ReadWriteOltI2cRequest> Members

    public bool Equals(ReadWriteOltI2cRequest other)
    {
      if (other == null)
        return false;
      // Equal only if bus, speed and every action set match in order; a null argument returns
      // false.
      if (Bus.Equals(other.Bus))
        if (Speed.Equals(other.Speed))
          if (this.RequestActionSets.EntriesEqual(other.RequestActionSets))
            return true;
      return false;
    }

    #endregion


    #region PackableBase Members

    public override void Pack(BinaryWriter writer)
    {
      writer.Write(Bus);
      writer.Write(Speed);
      // The action sets are written back to back with no count prefix, so the reader must take the
      // end of the stream as the end of the list.
      for (int i = 0; i < RequestActionSets.Count; i++)
        RequestActionSets[i].Pack(writer);
    }

    /// <summary>
    /// Unpacks(Deserializing) the object from the .
    /// </summary>
    /// <param name="reader"> The <see cref="BinaryReader"/> providing the input data.</param>
    public override void Unpack(BinaryReader reader)
    {
      // Each read is wrapped so that a short stream reports the name of the field that failed.
      try { Bus = reader.ReadByte(); }
      catch (Exception) { throw new MessageUnpackException("Bus"); };
      try { Speed = reader.ReadByte(); }
      catch (Exception) { throw new MessageUnpackException("Speed"); };
      try
      {
        RequestActionSets.Clear();
        // Action sets are read until the stream ends, so the message must be the last thing in the
        // stream; any trailing bytes would be parsed as further sets.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          OltI2CActionSetBaseRequest item = OltI2CActionSetBaseRequest.StaticUnpack(reader);
          RequestActionSets.Add(item);
        }
      }
      catch (MessageUnpackException ex) { throw new MessageUnpackException("RequestActionSets", ex.FailurePath); }
    }

    /// <summary>
    /// Gets the minimum length of a packed instance of this class.
    /// </summary>
    /// <returns>The minimum length.</returns>
    public virtual int GetByteLength()
    {
      // Two fixed bytes plus the length of each set; for example, two sets of 5 bytes each give 1
      // + 1 + 10 = 12.
      int result = 0;
      result++; //Length of the Bus field
      result++; //Length of the Speed field
      for (int i = 0; i < RequestActionSets.Count; i++)
        result += RequestActionSets[i].GetByteLength();
      return result;
    }
    #endregion


    #region ICloneable<ReadWriteOltI2cRequest> Members

    /// <summary>
    /// Creates a copy of the message object.
    /// </summary>
    /// <returns>A copy of the message object.</returns>
    public ReadWriteOltI2cRequest Clone()
    {
      ReadWriteOltI2cRequest messageCopy = new ReadWriteOltI2cRequest();
      messageCopy.Bus = Bus; // property is value
      messageCopy.Speed = Speed; // property is value
      // The list is cloned instead of shared; the cloned list keeps the same bounds, so the bounds
      // check in the setter passes.
      messageCopy.RequestActionSets = RequestActionSets.Clone(); // property is class
      return messageCopy;
    }

    object System.ICloneable.Clone()
    {
      return this.Clone();
    }

    #endregion



    #region ReadWriteOltI2cRequest.SendResult class.
    /// <summary>
    /// Typed view of a send result that casts the request and response back to this message's
    /// classes.
    /// </summary>
    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
      }

      public new ReadWriteOltI2cRequest Request
      {
        get
        {
          return (ReadWriteOltI2cRequest)base.Request;
        }
      }

      public new ReadWriteOltI2cResponse Response
      {
        get
        {
          return (ReadWriteOltI2cResponse)base.Response;
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Mirrors the request layout: a bus byte, a speed byte, then action-set results up to the end of
  /// the stream.
  /// </summary>
  [Serializable]
  public class ReadWriteOltI2cResponse : PackableNotifyBase, IMessageResponse, IEquatable<ReadWriteOltI2cResponse>
  {
    #region Private Fields
    private byte bus;
    private byte speed;
    private BoundedList<OltI2CActionSetBaseResponse> responseActionSets;
    #endregion


    #region Constructors
    /// <summary>
    /// Creates a new <see cref="ReadWriteOltI2cResponse"/> instance.
    /// </summary>
    public ReadWriteOltI2cResponse()
    {
      this.bus = 0;
      this.speed = 0;
      this.responseActionSets = new BoundedList<OltI2CActionSetBaseResponse>();
    }

    #endregion

    #region Message Properties
    /// <summary>
    /// Gets/Sets the Bus property.  Which I2C bus to use
    /// </summary>
    /// <value>Byte value.  Which I2C bus to use</value>
    public byte Bus
    {
      get
      {
        return this.bus;
      }
      set
      {
        if (value == this.Bus) return;
        this.bus = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Bus"));
      }
    }

    /// <summary>
    /// Gets/Sets the Speed property.  I2C operating speed in kHz
    /// </summary>
    /// <value>Byte value.  I2C operating speed in kHz</value>
    public byte Speed
    {
      get
      {
        return this.speed;
      }
      set
      {
        if (value == this.Speed) return;
        this.speed = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
      }
    }

    /// <summary>
    /// Gets/Sets the ResponseActionSets property.  A list of I2C actions to perform
    /// </summary>
    /// <value>BoundedList of OltI2CActionSetBaseResponse value.  A list of I2C actions to perform</value>
    /// <exception cref="System.ArgumentException" accessor="set">Thrown when the entry bounds of the list differ from the current ones.</exception>
    /// <exception cref="System.ArgumentNullException" accessor="set">Thrown when attempting to set the value to null.</exception>
    public BoundedList<OltI2CActionSetBaseResponse> ResponseActionSets
    {
      get
      {
        return this.responseActionSets;
      }
      set
      {
        if (value == this.ResponseActionSets) return;
        if (value == null)
          throw new ArgumentNullException();
        else if (value.MinimumEntries != this.responseActionSets.MinimumEntries || value.MaximumEntries != this.responseActionSets.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        this.responseActionSets = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ResponseActionSets"));
      }
    }
    #endregion
    #region IMessagePart Members

    ushort IMessagePart.MessageID
    {
      get { return 450; }
    }

    #endregion



    #region IEquatable<ReadWriteOltI2cResponse> Members

    public bool Equals(ReadWriteOltI2cResponse other)
    {
      if (other == null)
        return false;
      if (Bus.Equals(other.Bus))
        if (Speed.Equals(other.Speed))
          if (this.ResponseActionSets.EntriesEqual(other.ResponseActionSets))
            return true;
      return false;
    }

    #endregion


    #region PackableBase Members

    public override void Pack(BinaryWriter writer)
    {
      writer.Write(Bus);
      writer.Write(Speed);
      for (int i = 0; i < ResponseActionSets.Count; i++)
        ResponseActionSets[i].Pack(writer);
    }

    /// <summary>
    /// Unpacks(Deserializing) the object from the .
    /// </summary>
    /// <param name="reader"> The <see cref="BinaryReader"/> providing the input data.</param>
    public override void Unpack(BinaryReader reader)
    {
      try { Bus = reader.ReadByte(); }
      catch (Exception) { throw new MessageUnpackException("Bus"); };
      try { Speed = reader.ReadByte(); }
      catch (Exception) { throw new MessageUnpackException("Speed"); };
      try
      {
        ResponseActionSets.Clear();
        // As in the request, the end of the stream marks the end of the result list.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          OltI2CActionSetBaseResponse item = OltI2CActionSetBaseResponse.StaticUnpack(reader);
          ResponseActionSets.Add(item);
        }
      }
      catch (MessageUnpackException ex) { throw new MessageUnpackException("ResponseActionSets", ex.FailurePath); }
    }

    /// <summary>
    /// Gets the minimum length of a packed instance of this class.
    /// </summary>
    /// <returns>The minimum length.</returns>
    public virtual int GetByteLength()
    {
      int result = 0;
      result++; //Length of the Bus field
      result++; //Length of the Speed field
      for (int i = 0; i < ResponseActionSets.Count; i++)
        result += ResponseActionSets[i].GetByteLength();
      return result;
    }
    #endregion


    #region ICloneable<ReadWriteOltI2cResponse> Members

    /// <summary>
    /// Creates a copy of the message object.
    /// </summary>
    /// <returns>A copy of the message object.</returns>
    public ReadWriteOltI2cResponse Clone()
    {
      ReadWriteOltI2cResponse messageCopy = new ReadWriteOltI2cResponse();
      messageCopy.Bus = Bus; // property is value
      messageCopy.Speed = Speed; // property is value
      messageCopy.ResponseActionSets = ResponseActionSets.Clone(); // property is class
      return messageCopy;
    }

    object System.ICloneable.Clone()
    {
      return this.Clone();
    }

    #endregion

  }
}
