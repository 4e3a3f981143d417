using System;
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
  public class DevPioTestResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DevPioTestResponse>
  {
        /// <summary>
    /// Initializes a new instance of the <see cref="DevPioTestResponse"/> class.
    /// </summary>
    public DevPioTestResponse()
      
    {
            
    }
        
        ///<summary>
    /// Gets the MessageID of this message.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get
            {
                // Must equal the request's ID 0x0146 so the reply is paired with
                // DevPioTestRequest.
                return ((ushort)0x0146);
      }
    }

    #region IEquatable Members

    public bool Equals(DevPioTestResponse other)
    {
      // With no fields, any two non-null responses are equal.
      if (object.ReferenceEquals(other, null)) return false;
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
    }

    /// <summary>
    /// Unpacks this type from the givern BinaryReader.
    /// </summary>
    /// <param name="reader"></param>
    public override void Unpack(BinaryReader reader)
    {
    }

    #endregion

    #region IPackable Members

    /// <summary>
    /// Gets the length of the packed form of this object, in bytes.  
    /// </summary>
    public virtual int GetByteLength()
    {
      // The response body is empty, so the packed length is 0 to match the empty Pack and Unpack.
      int retval = 0;
      return retval;
    }
    #endregion

    #region ICloneable Members

    public DevPioTestResponse Clone()
    {
      DevPioTestResponse retval = new DevPioTestResponse();
      return retval;
    }

    Object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion
  }
}
