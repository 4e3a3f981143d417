/*
 * Registers the DevPioTest message in the Developer category under ID 0x0146 and lists its four
 * request fields. The response carries no data, since DevPioTestResponse packs zero bytes.
 * GetResponseFields and GetIDFields are not overridden here.
 */
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
  using Ixnedex.Host.MessageFramework;

  /// <summary>
  /// Does not automate port specific tests.
  /// 
  /// </summary>
  internal class DevPioTestDescriptor : MessageDescriptor
  {
    public DevPioTestDescriptor()
      : base(typeof(DevPioTestRequest), typeof(DevPioTestResponse), 0x0146, 
            "DevPioTest", 
            "Dev Pio Test",
            "PIO test",
            Categories.Developer)
    {
    }
    
    /// <summary>
    /// Marks the message as accepting a caller-supplied timeout, matching the timeout overloads of
    /// DevPioTestRequest.Send and TrySend.
    /// </summary>
    public override MessageOptions Options
    {
      get 
      {
        return MessageOptions.SupportsTimeout;
      }
    }
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Neither direction uses converters, and an empty array is returned.
        return new IMessageConverter[] { };
      }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[] { };
      }
    }
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // The fields are listed in the order DevPioTestRequest.Pack writes them: Stuff (1 byte),
      // Align (1), FrameLen (2) and AddTag (2). That makes 6 bytes, the value GetByteLength
      // returns.
      return new IFieldDescriptor[] 
      {
                new DevPioTest_Request_StuffFieldDescriptor(),
                new DevPioTest_Request_AlignFieldDescriptor(),
                new DevPioTest_Request_FrameLenFieldDescriptor(),
                new DevPioTest_Request_AddTagFieldDescriptor(),
      };
    }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] 
      {
                new DevPioTest_Request_StuffFieldDescriptor(),
                new DevPioTest_Request_AlignFieldDescriptor(),
                new DevPioTest_Request_FrameLenFieldDescriptor(),
                new DevPioTest_Request_AddTagFieldDescriptor(),
      };
    }
  }
}
