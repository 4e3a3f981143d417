/*
 * Wraps one ONU I2C write as a reusable object that remembers its OLT connection and the last
 * field values. TrySend copies Onu, I2cDeviceAddr and ToWrite into a fresh
 * WriteOnuI2cDeviceRequest and sends it over the stored connection. On success it takes Onu back
 * from the response. Send does the same, then hands the result to ThrowErrorExceptions without
 * returning it. Setters raise PropertyChanged only on a real change, and Pack and Unpack use the
 * same byte layout as the request message.
 */
using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  //--------------------------------------------------------------------------------

  public class WriteOnuI2cDeviceUtil : PackableNotifyBase, ICloneable, IEquatable<WriteOnuI2cDeviceUtil>
  {
    // Members.
    OltCommunication olt;
    MacAddress onu;
    byte i2cDeviceAddr;
    BoundedList<byte> toWrite;

    //================================
    // Primary constructor.
    public WriteOnuI2cDeviceUtil(OltCommunication olt)
    {
      // The connection may be null here. It is only touched when sending, where request.TrySend
      // calls Send on it, so ReInitializeOltConnection has to supply one before TrySend or Send.
      this.ReInitializeOltConnection(olt);
      onu = new MacAddress();
      i2cDeviceAddr = 0;
      toWrite = new BoundedList<byte>();
    }


    //================================
    // Convenience constructor (no OLT connection).
    public WriteOnuI2cDeviceUtil() : this(null) { }


    //--------------------------------
    // Properties with backing members.

    public MacAddress Onu
    {
      get { return onu; }
      set
      {
        // An assignment equal to the current value returns early, so no PropertyChanged is raised.
        // Null is rejected, which keeps onu non-null for Pack, Equals and Clone.
        if (value == this.Onu) { return; }
        else if (value == null) { throw new ArgumentNullException(); }
        else
        {
          onu = value;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
        }
      }
    }

    public byte I2cDeviceAddr
    {
      get { return i2cDeviceAddr; }
      set
      {
        if (value == this.I2cDeviceAddr) { return; }
        else
        {
          i2cDeviceAddr = value;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("I2cDeviceAddr"));
        }
      }
    }

    public ushort ToWriteCount
    {
      // Outside a checked context the cast wraps modulo 65,536, so a list of 65,537 entries would
      // report 1.
      get { return (ushort)(this.ToWrite.Count); }
    }

    public BoundedList<byte> ToWrite
    {
      get { return toWrite; }
      set
      {
        // Besides null, a replacement list must have the same MinimumEntries and MaximumEntries as
        // the current one. The bounds fixed at construction therefore carry through every later
        // assignment, including the one in Clone.
        if (value == this.ToWrite) { return; }
        else if (value == null) { throw new ArgumentNullException(); }
        else if (value.MinimumEntries != toWrite.MinimumEntries ||
  value.MaximumEntries != toWrite.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
        else
        {
          toWrite = value;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ToWrite"));
        }
      }
    }


    //--------------------------------
    // Related to connecting.

    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    //--------------------------------
    // Message convenience methods.

    public void Send()
    {
      this.TrySend().ThrowErrorExceptions();
    }

    public WriteOnuI2cDeviceRequest.SendResult TrySend()
    {
      WriteOnuI2cDeviceRequest request = new WriteOnuI2cDeviceRequest();

      request.Onu = this.Onu;
      request.I2cDeviceAddr = this.I2cDeviceAddr;
      // The request's setter stores this reference, so the request and this object share one list
      // while the send runs.
      request.ToWrite = this.ToWrite;
      WriteOnuI2cDeviceRequest.SendResult result = request.TrySend(olt);
      // On success the SendResult constructor has already checked that the response Onu equals the
      // request's. This line therefore adopts the response's instance, which holds that same
      // address.
      if (result.IsSuccess)
      {
        Onu = result.Response.Onu;
      }

      return result;
    }

    //--------------------------------
    // Overridden from ICloneable.

    public WriteOnuI2cDeviceUtil Clone()
    {
      // The clone shares this connection object and takes Onu and ToWrite through their own Clone
      // methods, assigned via the setters and their checks.
      WriteOnuI2cDeviceUtil temp = new WriteOnuI2cDeviceUtil(olt);

      temp.Onu = Onu.Clone();
      temp.I2cDeviceAddr = I2cDeviceAddr;
      temp.ToWrite = ToWrite.Clone();

      return temp;
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    //--------------------------------
    // Overridden from IEquatable.

    public bool Equals(WriteOnuI2cDeviceUtil other)
    {
      if (other == null) { return false; }

      if (!Onu.Equals(other.Onu)) { return false; }
      if (!I2cDeviceAddr.Equals(other.I2cDeviceAddr)) { return false; }
      // The connection is not compared, so two utilities bound to different OLTs but with equal
      // fields are equal.
      if (!ToWrite.EntriesEqual(other.ToWrite)) { return false; }

      return true;
    }

    //--------------------------------
    // Overridden from Packable.

    public override void Pack(BinaryWriter writer)
    {
      // Layout: Onu as MacAddress packs it, one address byte, a two-byte count written
      // little-endian by BinaryWriter, then the data bytes. For three data bytes the count goes
      // out as 03 00.
      this.Onu.Pack(writer);
      writer.Write(this.I2cDeviceAddr);
      writer.Write(this.ToWriteCount);
      for (int ii = 0; ii < ToWrite.Count; ++ii) { writer.Write(ToWrite[ii]); }

    }
    public override void Unpack(BinaryReader reader)
    {
      // Any exception in a step is replaced by a MessageUnpackException naming that field, so the
      // caller learns only which field failed.
      try { this.Onu.Unpack(reader); }
      catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Onu"); }

      try { this.I2cDeviceAddr = reader.ReadByte(); }
      catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("I2cDeviceAddr"); }

      ushort toWriteCount = 0;
      try { toWriteCount = reader.ReadUInt16(); } catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("ToWriteCount"); }
      // The list is cleared first so old data is replaced. If the stream ends partway, the bytes
      // read so far stay in ToWrite and the failure is reported as ToWrite.
      try { ToWrite.Clear(); while (ToWrite.Count < toWriteCount) { byte temp = reader.ReadByte(); ToWrite.Add(temp); } }
      catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("ToWrite"); }

    }

  }


}
