/*
 * Describes message 659 to the message framework. It binds the request and response types under a
 * name, a display name, an empty description and the developer category. Neither direction has
 * converters. The only field listed is one on the response.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
  internal class LueUserInfoStringsDescriptor : MessageDescriptor
  {
    public LueUserInfoStringsDescriptor(): base(typeof(LueUserInfoStringsRequest), typeof(LueUserInfoStringsResponse), (ushort)659, "LueUserInfoStrings", "Lue User Info Strings", "", Categories.Developer)
    {}
    /// <summary>
    /// An empty array means no request converters are applied. ResponseConverters below does the
    /// same for responses.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get { return new IMessageConverter[0]; }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get { return new IMessageConverter[0]; }
    }
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
        {
          new LueUserInfoStrings_Response_UsersFieldDescriptor()
        };
    }
    /// <summary>
    /// Returns the same single descriptor as GetAllFields, because the request side has no fields
    /// at all.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
        {
          new LueUserInfoStrings_Response_UsersFieldDescriptor()
        };
    }
  }
}
