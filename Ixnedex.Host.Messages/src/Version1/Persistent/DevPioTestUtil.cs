using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
  using Ixnedex.Host.MessageFramework;

  /// <summary>
  /// Does not automate port specific tests.
  /// 
  /// </summary>
  public class DevPioTestUtil : PackableNotifyBase, ICloneable, IEquatable<DevPioTestUtil>
  {
    /// <summary>
    /// May be null when built with the parameterless constructor; ReInitializeOltConnection must
    /// set it before Send.
    /// </summary>
    private OltCommunication olt;
    private bool stuff;
    private byte align;
    private ushort frameLen;
    private ushort addTag;

    /// <summary>
    /// Initializes a new utility instance.    
    /// </summary>
    public DevPioTestUtil(OltCommunication olt)
    {
      // Stores the connection without checking it, so a null olt is accepted here and only fails
      // at send time.
      this.ReInitializeOltConnection(olt);
      this.stuff = false;
      this.align = (byte)0;
      this.frameLen = (ushort)0;
      this.addTag = (ushort)0;

    }

    /// <summary>
    /// Initializes a new utility instance.
    /// <para>Note: You will need to manually call ReInitializeOltConnection before calling Send!</para>
    /// </summary>
    public DevPioTestUtil()
      : this(null)
    {
    }

         
    /// <summary>
    /// Gets or sets Stuff 3711 stuffing tag?    
    /// </summary>
    public bool Stuff
    {
      get
      {
        return this.stuff;
      }
      set
      {
        if (value == this.Stuff) return;

        this.stuff = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Stuff"));
      }
    }

    /// <summary>
    /// Gets or sets Stuff alignment offset?    
    /// </summary>
    public byte Align
    {
      get
      {
        return this.align;
      }
      set
      {
        if (value == this.Align) return;

        this.align = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Align"));
      }
    }

    /// <summary>
    /// Gets or sets Length of frame to send?    
    /// </summary>
    public ushort FrameLen
    {
      get
      {
        return this.frameLen;
      }
      set
      {
        if (value == this.FrameLen) return;

        this.frameLen = value;
        OnPropertyChanged(new PropertyChangedEventArgs("FrameLen"));
      }
    }

    /// <summary>
    /// Gets or sets If non zero this is the VLAN id to insert    
    /// </summary>
    public ushort AddTag
    {
      get
      {
        return this.addTag;
      }
      set
      {
        if (value == this.AddTag) return;

        this.addTag = value;
        OnPropertyChanged(new PropertyChangedEventArgs("AddTag"));
      }
    }

        #region Init/Reinit methods

    /// <summary>
    /// Changes the value of OltCommunication for subsequent operations.
    /// </summary>
    /// <param name="olt"></param>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
      // Replaces the connection for later sends; a clone made earlier keeps the old one.
      this.olt = olt;      
    }

    #endregion

    #region Ops
    /// <summary>
    /// Sends the messages to the OLT.
    /// </summary>
    public void Send()
    {
      // Throws on error results; use TrySend to inspect failures instead.
      TrySend().ThrowErrorExceptions();
    }

    /// <summary>
    /// Sends the messages to the OLT, returning information about the send when finished.
    /// </summary>
    /// <returns></returns>
    public DevPioTestRequest.SendResult TrySend()
    {
      // A new request is built on every send, so later changes to this utility never affect a
      // request already sent.
      DevPioTestRequest utop = new DevPioTestRequest();
      utop.Stuff = this.Stuff;
      utop.Align = this.Align;
      utop.FrameLen = this.FrameLen;
      utop.AddTag = this.AddTag;
      // With a null olt this call fails, because TrySend dereferences the connection.
      DevPioTestRequest.SendResult result = utop.TrySend(this.olt);
      return result;
    }
    #endregion

    #region ICloneable Members

    public DevPioTestUtil Clone()
    {
      // The clone shares the same OltCommunication reference; only the field values are copied.
      DevPioTestUtil retval = new DevPioTestUtil(this.olt);
      retval.Stuff = this.Stuff;
      retval.Align = this.Align;
      retval.FrameLen = this.FrameLen;
      retval.AddTag = this.AddTag;
      return retval;
    }

    Object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion

    #region IEquatable Members

    /// <summary>
    /// The connection is left out, so utilities bound to different OLTs still compare equal.
    /// </summary>
    public bool Equals(DevPioTestUtil other)
    {
      if (object.ReferenceEquals(other, null)) return false;
      if (this.Stuff != other.Stuff) return false;
      if (this.Align != other.Align) return false;
      if (this.FrameLen != other.FrameLen) return false;
      if (this.AddTag != other.AddTag) return false;
      return true;
    }

    #endregion

    #region IBinaryPackable Members

    /// <summary>
    /// Packs the type into the given BinaryWriter.
    /// </summary>
    /// <param name="writer"></param>
    public override void Pack(BinaryWriter writer)
    {
      // Same 6-byte layout and order as DevPioTestRequest.Pack.
      writer.Write(this.Stuff);
      writer.Write(this.Align);
      writer.Write(this.FrameLen);
      writer.Write(this.AddTag);
    }

    /// <summary>
    /// Unpacks this type from the givern BinaryReader.
    /// </summary>
    /// <param name="reader"></param>
    public override void Unpack(BinaryReader reader)
    {
      // Reads mirror Pack order; a short stream fails on the first field that is missing.
      try
      {
        this.Stuff = reader.ReadBoolean();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Stuff");
      }
      try
      {
        this.Align = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Align");
      }
      try
      {
        this.FrameLen = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("FrameLen");
      }
      try
      {
        this.AddTag = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("AddTag");
      }
    }
    #endregion
  }
}
