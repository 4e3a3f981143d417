using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
  using Ixnedex.Host.MessageFramework;

  /// <summary>
  /// Does not automate port specific tests.
  /// 
  /// </summary>
  public class DevPioTestRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<DevPioTestRequest>
  {
    /// <summary>
    /// Wire order is Stuff, Align, FrameLen, AddTag; Pack, Unpack and GetByteLength all depend on
    /// that order.
    /// </summary>
    private bool stuff;
    private byte align;
    private ushort frameLen;
    /// <summary>
    /// Zero means no VLAN tag is inserted; any non-zero value is the VLAN id to insert.
    /// </summary>
    private ushort addTag;

    /// <summary>
    /// Initializes a new instance of the <see cref="DevPioTestRequest"/> class.
    /// </summary>
    public DevPioTestRequest()
      
    {
            stuff = false;
      align = (byte)0;
      frameLen = (ushort)0;
      addTag = (ushort)0;
    }
        
    /// <summary>
    /// Initializes a new instance of the <see cref="DevPioTestRequest"/> class.
    /// </summary>
    /// <param name="stuff">
    /// Stuff 3711 stuffing tag?
    /// </param>
    /// <param name="align">
    /// Stuff alignment offset?
    /// </param>
    /// <param name="frameLen">
    /// Length of frame to send?
    /// </param>
    /// <param name="addTag">
    /// If non zero this is the VLAN id to insert
    /// </param>
    public DevPioTestRequest(bool stuff, byte align, ushort frameLen, ushort addTag)
      : this()
    {
      // Assigning through the properties raises change notifications only for values that differ
      // from the zero defaults set by this().
      Stuff = stuff;
      Align = align;
      FrameLen = frameLen;
      AddTag = addTag;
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
        // Setting an equal value returns early, so no PropertyChanged event fires for a no-op
        // assignment.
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

        ///<summary>
    /// Gets the MessageID of this message.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get
            {
                // Request and response share message ID 0x0146, and the descriptor registers the
                // same ID; all three must change together.
                return ((ushort)0x0146);
      }
    }

    /// <summary>
    /// Narrows the base result so callers get the typed request and response without casting.
    /// </summary>
    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
      }
      
      public new DevPioTestRequest Request
      {
        get
        {
          // The cast relies on the request passed to olt.Send being this type, which TrySend
          // always supplies.
          return (DevPioTestRequest)base.Request;
        }
      }

      public new DevPioTestResponse Response
      {
        get
        {
          return (DevPioTestResponse)base.Response;
        }
      }
    }

    /// <summary>
    /// Trys to send a request to the OLT using the default timeout for the <paramref name="olt"/>.
    /// </summary>
    /// <param name="olt"></param>
    /// <returns></returns>
    public SendResult TrySend(OltCommunication olt)
    {
      // A fresh empty response is passed each time so that a reused request never carries an
      // earlier reply.
      return new SendResult(olt.Send(this, new DevPioTestResponse()));
    }

    /// <summary>
    /// Sends a request to the OLT using the default timeout for the <paramref name="olt"/>.
    /// </summary>
    /// <param name="olt"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt)
    {
      SendResult retval = TrySend(olt);
      // Send differs from TrySend only in turning error results into exceptions; TrySend leaves
      // them for the caller to inspect.
      retval.ThrowErrorExceptions();
      return retval;
    }

    /// <summary>
    /// Trys to send a request to the OLT using the specified <paramref name="timeout"/>.
    /// <para>Note: When\If a response is received the <paramref name="timeout"/> is reused (it is not scaled for large messages).
    /// That could cause successive messages (that are large) a problem.  To scale the timeout pass
    /// the TimeSpan timeout overload to Send.</para>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new DevPioTestResponse(), timeout));
    }

    /// <summary>
    /// Sends a request to the OLT using the specified <paramref name="timeout"/>.
    /// <para>Note: When\If a response is received the <paramref name="timeout"/> is reused (it is not scaled for large messages).
    /// That could cause successive messages (that are large) a problem.  To scale the timeout pass
    /// the TimeSpan timeout overload to Send.</para>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult retval = TrySend(olt, timeout);
      retval.ThrowErrorExceptions();
      return retval;
    }

    /// <summary>
    /// Trys to send a request to the OLT using the specified <paramref name="timeoutMs"/>.
    /// <para>Note: When\If a response is received the <paramref name="timeoutMs"/> is reused (it is not scaled for large messages).
    /// That could cause successive messages (that are large) a problem.  To scale the timeout pass
    /// the TimeSpan timeout overload to Send.</para>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeoutMs"></param>
    /// <returns></returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new DevPioTestResponse(), timeoutMs));
    }

    /// <summary>
    /// Sends a request to the OLT using the specified <paramref name="timeoutMs"/>.
    /// <para>Note: When\If a response is received the <paramref name="timeoutMs"/> is reused (it is not scaled for large messages).
    /// That could cause successive messages (that are large) a problem.  To scale the timeout pass
    /// the TimeSpan timeout overload to Send.</para>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeoutMs"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult retval = TrySend(olt, timeoutMs);
      retval.ThrowErrorExceptions();
      return retval;
    }

    #region IEquatable Members

    /// <summary>
    /// All four fields take part, so two requests are equal exactly when they would pack to the
    /// same bytes.
    /// </summary>
    public bool Equals(DevPioTestRequest other)
    {
      if (object.ReferenceEquals(other, null)) return false;
      if (!(this.Stuff.Equals(other.Stuff))) return false;
      if (!(this.Align.Equals(other.Align))) return false;
      if (!(this.FrameLen.Equals(other.FrameLen))) return false;
      if (!(this.AddTag.Equals(other.AddTag))) return false;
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
      // BinaryWriter writes bool as 1 byte and ushort as 2 little-endian bytes, giving 1+1+2+2 = 6
      // bytes.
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
      // Each field is read in its own try so the exception names the field that ran out of data;
      // earlier fields stay already assigned.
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

    #region IPackable Members

    /// <summary>
    /// Gets the length of the packed form of this object, in bytes.  
    /// </summary>
    public virtual int GetByteLength()
    {
      // Must match Pack: 1 (bool) + 1 (byte) + 2 + 2 (ushort) = 6 bytes.
      int retval = 0;
            retval += 1;
      retval += 1;
      retval += 2;
      retval += 2;
      return retval;
    }
    #endregion

    #region ICloneable Members

    public DevPioTestRequest Clone()
    {
      // All fields are value types, so copying them gives a fully independent copy.
      DevPioTestRequest retval = new DevPioTestRequest();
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
  }
}
