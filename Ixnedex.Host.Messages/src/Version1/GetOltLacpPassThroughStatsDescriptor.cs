/*
 * Describes message 0x00F8 to the message framework: its request and response types, a name, a
 * display name, a description and the Orphan category. The field lists share descriptor types.
 * Target appears in the full, ID, request and response lists, ResetOnRead only in the request list
 * and Param only in the response list. Each call returns new descriptor instances.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
  #region Message Description Record Class
  internal class GetOltLacpPassThroughStatsDescriptor : MessageDescriptor
  {

    #region Constructor
    public GetOltLacpPassThroughStatsDescriptor()
      :
      base(typeof(GetOltLacpPassThroughStatsRequest), 
        typeof(GetOltLacpPassThroughStatsResponse), 0x00F8, 
        "GetOltLacpPassThroughStats", "Get OLT LACP Pass Through Stats", 
        "OLT port LACP pass-through statistics", MessageFramework.Categories.Orphan)
    { }
    #endregion

    #region Abstract Implementations

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      // Returns an empty array rather than null, so callers can enumerate without a null check.
      get { return new IMessageConverter[] { }; }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get { return new IMessageConverter[] { }; }
    }

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // Target comes first, followed by the request-only field and then the response-only field.
      return new IFieldDescriptor[] {
      new GetOltLacpPassThroughStats_IDField_TargetFieldDescriptor(),
      new GetOltLacpPassThroughStats_Request_ResetOnReadFieldDescriptor(),
		  new GetOltLacpPassThroughStats_Response_ParamFieldDescriptor()};
    }

    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      // Target is the sole ID field, and it is the value that the request's SendResult checks
      // against the response.
      return new IFieldDescriptor[] {
      new GetOltLacpPassThroughStats_IDField_TargetFieldDescriptor()};
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
      new GetOltLacpPassThroughStats_IDField_TargetFieldDescriptor(),
      new GetOltLacpPassThroughStats_Request_ResetOnReadFieldDescriptor()};
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] {
      new GetOltLacpPassThroughStats_IDField_TargetFieldDescriptor(),
		  new GetOltLacpPassThroughStats_Response_ParamFieldDescriptor()};
    }
    #endregion
  }
  #endregion
}
