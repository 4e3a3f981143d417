/*
 * Describes the Get Telbezo Link DBA message to the message framework. It binds the request and
 * response types, display texts and Telbezo category, and lists which fields belong to the ID, the
 * request and the response. TargetMac is the only ID field and the only request field; QSetsCount
 * and QSets exist only on the response. QSetsCount is read-only and is tied to the QSets list
 * through ListFieldInfo, so tools edit the list and read its length back as the count.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Read/write the DBAs (Dynamic Bandwidth Allocation) parameters for a logical link.
    /// </summary>
    class GetTelbezoLinkDbaDescriptor : MessageDescriptor
    { 
       /// <summary>
       /// 226 must match the MessageID used by GetTelbezoLinkDbaRequest and GetTelbezoLinkDbaResponse;
       /// there are no converters to a set message.
       /// </summary>
       public GetTelbezoLinkDbaDescriptor() 
            :base(typeof(GetTelbezoLinkDbaRequest), typeof(GetTelbezoLinkDbaResponse), 
            226, "GetTelbezoLinkDba", 
            "Get Telbezo Link Dba", 
            "Get/set TELBEZO DBA parameters per link", 
            Categories.Telbezo)
        {
        }

        /// <summary>
        /// Both converter lists are empty arrays rather than null, so callers can enumerate them
        /// without a null check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }


        /// <summary>
        /// Each call builds new descriptor instances, so callers cannot rely on reference identity
        /// between calls.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                 new GetTelbezoLinkDba_IDField_TargetMacFieldDescriptor(),
                 new GetTelbezoLinkDba_Response_QSetsCountFieldDescriptor(),
                 new GetTelbezoLinkDba_Response_QSetsFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetMac identifies which link's settings are read, and it is the only value the
        /// request sends.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                 new GetTelbezoLinkDba_IDField_TargetMacFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                 new GetTelbezoLinkDba_IDField_TargetMacFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                 new GetTelbezoLinkDba_IDField_TargetMacFieldDescriptor(),
                 new GetTelbezoLinkDba_Response_QSetsCountFieldDescriptor(),
                 new GetTelbezoLinkDba_Response_QSetsFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// One descriptor serves both GetTelbezoLinkDbaRequest and GetTelbezoLinkDbaResponse, reading
    /// and writing the same TargetMac property on each.
    /// </summary>
    class GetTelbezoLinkDba_IDField_TargetMacFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoLinkDbaRequest, GetTelbezoLinkDbaResponse>
    {
        public GetTelbezoLinkDba_IDField_TargetMacFieldDescriptor()
            :base("TargetMac", "Target MAC", "Target link MAC address")
        {
        }

        public override MacAddress GetValue(GetTelbezoLinkDbaRequest parent)
        {
            return parent.TargetMac;
        }
        
        public override void SetValue(GetTelbezoLinkDbaRequest parent, MacAddress value)
        {
            parent.TargetMac = value;
        }

        public override MacAddress GetValue(GetTelbezoLinkDbaResponse parent)
        {
            return parent.TargetMac;
        }
        
        public override void SetValue(GetTelbezoLinkDbaResponse parent, MacAddress value)
        {
            parent.TargetMac = value;
        }

    }

    /// <summary>
    /// Exposes the list length as a byte-wide count and offers only GetValue.
    /// </summary>
    class GetTelbezoLinkDba_Response_QSetsCountFieldDescriptor : FieldDescriptor<byte, GetTelbezoLinkDbaResponse>
    {
        public GetTelbezoLinkDba_Response_QSetsCountFieldDescriptor()
            :base("QSetsCount", "Q Sets Count", "Number of elements in Q Sets")
        {
        }


        /// <summary>
        /// Returning false tells tools to treat the count as read-only and to change it through
        /// QSets instead.
        /// </summary>
        public override bool CanSetValue
        { 
            get { return false; }
 
        }

        public override byte GetValue(GetTelbezoLinkDbaResponse parent)
        {
            return parent.QSetsCount;
        }
        
    }

    class GetTelbezoLinkDba_Response_QSetsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoDbaQueueSet>, GetTelbezoLinkDbaResponse>
    {
        public GetTelbezoLinkDba_Response_QSetsFieldDescriptor()
            :base("QSets", "Q Sets", "DBA queue sets")
        {
        }
        /// <summary>
        /// Passes the QSetsCount descriptor as the list's count field and leaves the other three
        /// slots null. A new ListFieldInfo and a new count descriptor are built on each call.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoDbaQueueSet>( 
                                        null, 
                                        null, 
                                        new GetTelbezoLinkDba_Response_QSetsCountFieldDescriptor(),
                                        null);
        }


        public override BoundedList<TelbezoDbaQueueSet> GetValue(GetTelbezoLinkDbaResponse parent)
        {
            return parent.QSets;
        }
        
        /// <summary>
        /// Replaces the response's list reference with the given list rather than copying its
        /// entries.
        /// </summary>
        public override void SetValue(GetTelbezoLinkDbaResponse parent, BoundedList<TelbezoDbaQueueSet> value)
        {
            parent.QSets = value;
        }

    }


}
