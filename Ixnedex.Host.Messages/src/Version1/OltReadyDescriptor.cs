/*
 * Describes message 32768 to the message framework as an OltReadyMessage that has no request. The
 * request type is null, there are no converters, and the only field is Info. Options and
 * GetRequestFields are left to the base class.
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
    internal class OltReadyDescriptor : MessageDescriptor
    {
	    #region Constructors
	    /// <summary>
	    /// No request type is given, and 32768 must equal the MessageID reported by
	    /// OltReadyMessage.
	    /// </summary>
	    public OltReadyDescriptor() : base(
	    null,
	    typeof(OltReadyMessage),
	    32768,
	    "OltReady",
	    "OLT Ready",
	    "Sent by the OLT when it is ready",
	    Categories.OltManagement)
	    {
	    }
	    #endregion
	    public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
	    public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }
	    public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields() 
	    {
		    // Info is the only field, so the full list and the response list are the same.
		    return (new IFieldDescriptor[]
		    {
		     new OltReady_Response_InfoFieldDescriptor()
		    }
		    );
	    }
	    public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields() 
	    {
		    return (new IFieldDescriptor[]
		    {
		     new OltReady_Response_InfoFieldDescriptor()
		    }
		    );
	    }
    }
    
    internal class OltReady_Response_InfoFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<OltInfo, OltReadyMessage>
    {
        #region Constructors
	    /// <summary>
	    /// The description argument is empty. Get and set go straight to the message's Info
	    /// property, so setting null raises that setter's ArgumentNullException.
	    /// </summary>
	    public OltReady_Response_InfoFieldDescriptor() : base("Info", "Info", "")
	    {
	    }
	    #endregion
		    
		    
		    public override OltInfo GetValue(OltReadyMessage parent) { return parent.Info; }
		    public override void SetValue(OltReadyMessage parent, OltInfo value) { parent.Info = value; }
    }
}
