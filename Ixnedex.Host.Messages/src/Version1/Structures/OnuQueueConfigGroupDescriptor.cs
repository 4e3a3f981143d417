/*
 * Describes the OnuQueueConfigGroup structure to the framework as two fields in wire order: the
 * count, then the list of queue sizes. The count field is read-only because the structure computes
 * it from the list. The list field names a new count descriptor as its length field, which links
 * the two fields.
 */
#region Using Directives
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.Constants;
#endregion

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class OnuQueueConfigGroupDescriptor : StructureDescriptor<OnuQueueConfigGroup>
    {
        #region Constructors
	    public OnuQueueConfigGroupDescriptor() : base("OnuQueueConfigGroup", "ONU Queue Config Group", "Queue sizes per link or port", Ixnedex.Host.Messages.Version1.Constants.Categories.OnuManagement, (ILengthFieldInfo)null)
	    {
	    }
	    #endregion
	    public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields() 
	    {
		    return (new IFieldDescriptor[]
		    {
		     new OnuQueueConfigGroup_QueueSizesCountFieldDescriptor()
		    ,new OnuQueueConfigGroup_QueueSizesFieldDescriptor()
		    }
		    );
	    }
    }
    internal class OnuQueueConfigGroup_QueueSizesCountFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte, OnuQueueConfigGroup>
    {
        #region Constructors
	    public OnuQueueConfigGroup_QueueSizesCountFieldDescriptor() : base("QueueSizesCount", "Queue Sizes Count", "Number of elements in Queue Sizes")
	    {
	    }
	    #endregion
		    /// <summary>
		    /// Setting is turned off and no SetValue is overridden, because QueueSizesCount has no
		    /// setter on the structure.
		    /// </summary>
		    public override bool CanSetValue { get { return false; } }
		    public override byte GetValue(OnuQueueConfigGroup parent) { return parent.QueueSizesCount; }
    }
    internal class OnuQueueConfigGroup_QueueSizesFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<BoundedList<byte>, OnuQueueConfigGroup>
    {
        #region Constructors
	    public OnuQueueConfigGroup_QueueSizesFieldDescriptor() : base("QueueSizes", "Queue Sizes", "The size of each queue")
	    {
	    }
	    #endregion
		    /// <summary>
		    /// The 17 matches the upper bound given to the list in OnuQueueConfigGroup's
		    /// constructor. The count descriptor passed last is the field that Pack writes ahead of
		    /// the entries.
		    /// </summary>
		    public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(null, 17, new OnuQueueConfigGroup_QueueSizesCountFieldDescriptor()); }
		    public override BoundedList<byte> GetValue(OnuQueueConfigGroup parent) { return parent.QueueSizes; }
		    public override void SetValue(OnuQueueConfigGroup parent, BoundedList<byte> value) { parent.QueueSizes = value; }
    }
}
