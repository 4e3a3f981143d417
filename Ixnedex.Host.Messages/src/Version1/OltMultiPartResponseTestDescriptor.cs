/*
 * Describes message 223 to the message framework. It ties the OltMultiPartResponseTestRequest and
 * OltMultiPartResponseTestResponse types to that number, a display name, a description and the
 * Developer category, and marks the message with the Debug option. Neither direction has
 * converters. Three field lookups build new field descriptor instances on each call, so the
 * request field appears both in the full list and in the request list, and the response field does
 * too. The request's single field is exposed through a descriptor that reads and writes the
 * request's ResponseLengths list.
 */
#region Using Directives
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.Constants;
#endregion

namespace Ixnedex.Host.Messages.Version1
{
    internal class OltMultiPartResponseTestDescriptor : MessageDescriptor
    {
	    #region Constructors
	    /// <summary>
	    /// The message number here must equal the MessageID 223 that both the request and response
	    /// classes report.
	    /// </summary>
	    public OltMultiPartResponseTestDescriptor() : base(
	    typeof(OltMultiPartResponseTestRequest),
	    typeof(OltMultiPartResponseTestResponse),
	    223,
	    "OltMultiPartResponseTest",
	    "OLT Multi Part Response Test",
	    "Test OLT multi-part message responses",
	    Categories.Developer)
	    {
	    }
	    #endregion
	    public override MessageFramework.MessageOptions Options { get { return MessageOptions.Debug; } }
	    public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
	    public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }
	    public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields() 
	    {
		    // Lists the request field before the response field; each call returns fresh
		    // descriptor objects.
		    return (new IFieldDescriptor[]
		    {
		     new OltMultiPartResponseTest_Request_ResponseLengthsFieldDescriptor()
		    ,new OltMultiPartResponseTest_Response_RecDataFieldDescriptor()
		    }
		    );
	    }
	    public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields() 
	    {
		    return (new IFieldDescriptor[]
		    {
		     new OltMultiPartResponseTest_Request_ResponseLengthsFieldDescriptor()
		    }
		    );
	    }
	    public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields() 
	    {
		    return (new IFieldDescriptor[]
		    {
		     new OltMultiPartResponseTest_Response_RecDataFieldDescriptor()
		    }
		    );
	    }
    }
    
    internal class OltMultiPartResponseTest_Request_ResponseLengthsFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<BoundedList<ushort>, OltMultiPartResponseTestRequest>
    {
        #region Constructors
	    public OltMultiPartResponseTest_Request_ResponseLengthsFieldDescriptor() : base("ResponseLengths", "Response Lengths", "The total size of the message to be split up and returned (the sum of these values)")
	    {
	    }
	    #endregion
		    /// <summary>
		    /// All three arguments are null: the request's constructor builds its list without any
		    /// bounds, and Pack writes no count ahead of the entries.
		    /// </summary>
		    public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo() { return new ListFieldInfo<ushort>(null, null, null); }
		    public override BoundedList<ushort> GetValue(OltMultiPartResponseTestRequest parent) { return parent.ResponseLengths; }
		    public override void SetValue(OltMultiPartResponseTestRequest parent, BoundedList<ushort> value) { parent.ResponseLengths = value; }
    }
}
