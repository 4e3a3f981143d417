/*
 * Registers message 54, which pairs ClearOnuDynamicMacTableRequest with
 * ClearOnuDynamicMacTableResponse, and describes its single field. PortToClear is the only entry
 * in every list: all fields, ID fields, request fields and response fields. The field descriptor
 * class reads and writes PortToClear on either message type.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class ClearOnuDynamicMacTableDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 54 passed here matches the MessageID that both message parts return, so these values
        /// must change together.
        /// </summary>
        public ClearOnuDynamicMacTableDescriptor()
            : base(
                typeof(ClearOnuDynamicMacTableRequest),
                typeof(ClearOnuDynamicMacTableResponse),
                54,
                "ClearOnuDynamicMacTable",
                "Clear ONU Dynamic MAC Table",
                "Clear all dynamic bridging entries from ONU",
                Categories.Classification)
        {
        }
        
        /// <summary>
        /// Both converter lists are empty, so this message cannot be converted into any other
        /// message type.
        /// </summary>
        public override IEnumerable<IMessageConverter>
            RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        
        public override IEnumerable<IMessageConverter>
            ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor(),
            };
        }

        /// <summary>
        /// PortToClear is the ID field. The request's SendResult throws IDFieldMismatchException if
        /// a successful response carries a different PortToClear.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor(),
            };
        }
    }
    
    /// <summary>
    /// Gives typed access to PortToClear on both the request and the response, with one GetValue
    /// and one SetValue overload for each type.
    /// </summary>
    internal class ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor :
        FieldDescriptor<PortLabel, ClearOnuDynamicMacTableRequest, ClearOnuDynamicMacTableResponse>
    {
        public ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor()
            : base(
                "PortToClear",
                "Port To Clear",
                "ONU port to clear learned entries from")
        {
        }

        public override PortLabel GetValue(
            ClearOnuDynamicMacTableRequest parent)
        {
            return parent.PortToClear;
        }

        /// <summary>
        /// Writes go through the PortToClear property, so a null value throws ArgumentNullException
        /// and an equal value raises no PropertyChanged.
        /// </summary>
        public override void SetValue(
            ClearOnuDynamicMacTableRequest parent,
            PortLabel value)
        {
            parent.PortToClear = value;
        }
        
        public override PortLabel GetValue(
            ClearOnuDynamicMacTableResponse parent)
        {
            return parent.PortToClear;
        }

        public override void SetValue(
            ClearOnuDynamicMacTableResponse parent,
            PortLabel value)
        {
            parent.PortToClear = value;
        }
    }
}
