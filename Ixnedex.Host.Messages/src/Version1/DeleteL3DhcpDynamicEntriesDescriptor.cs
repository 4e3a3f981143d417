/*
 * Declares the message with number 175, which pairs DeleteL3DhcpDynamicEntriesRequest with
 * DeleteL3DhcpDynamicEntriesResponse, and lists the single Target field that both sides carry. The
 * field list methods build a fresh descriptor array on each call. No request or response
 * converters are offered, so this message cannot be turned into another message type. Target is
 * the ID field and also appears in the all, request and response lists.
 */
using System.Collections.Generic;

using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Describes version 1 of the L3 Delete DHCP Dynamic Entries messag
    /// </summary>
    
    // Category: Layer3
    class DeleteL3DhcpDynamicEntriesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 175 passed here must match the MessageID that both the request and response classes
        /// return. Otherwise the descriptor and the packed parts would name different messages.
        /// </summary>
        public DeleteL3DhcpDynamicEntriesDescriptor()
            : base(
            typeof(DeleteL3DhcpDynamicEntriesRequest),
            typeof(DeleteL3DhcpDynamicEntriesResponse),
            175,
            "DeleteL3DhcpDynamicEntries",
            "L3 Delete DHCP Dynamic Entries",
            "Clear OLT L3 dynamic entries",
            Categories.Layer3
            )
        {
        }
        
        /// <summary>
        /// Returns an empty array rather than null, so callers can enumerate it without a null
        /// check. The same holds for ResponseConverters.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] messageConverters = 
                { 

          };
                return messageConverters;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] messageConverters = 
                { 

          };
                return messageConverters;
            }
        }

        
        /// <summary>
        /// Each of the four field list methods returns the same single Target descriptor, because
        /// Target is the only field and it identifies the exchange.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            { 
                new DeleteL3DhcpDynamicEntries_IDField_TargetFieldDescriptor(),
          };
            return fieldDescriptors;
        }

    
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            {
                new DeleteL3DhcpDynamicEntries_IDField_TargetFieldDescriptor(),
            };
            return fieldDescriptors;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            { 
                new DeleteL3DhcpDynamicEntries_IDField_TargetFieldDescriptor(),
          };
            return fieldDescriptors;
        }
            
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            {
                new DeleteL3DhcpDynamicEntries_IDField_TargetFieldDescriptor(),
            };
            return fieldDescriptors;
        }
    }
}
