/*
 * Declares message 23, which pairs DisablePortRequest with DisablePortResponse and has no
 * converters. It also defines the field descriptor that reads and writes PortToDisable on either
 * class. Every field list returns that one descriptor, created anew on each call, because the port
 * is the only field and it also serves as the ID matched between request and response.
 */
using System.Collections.Generic;

using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Describes version 1 of the Disable Port messag
    /// </summary>
    
    // Category: Port Management
    class DisablePortDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 23 must equal the MessageID that DisablePortResponse returns.
        /// </summary>
        public DisablePortDescriptor()
            : base(
            typeof(DisablePortRequest),
            typeof(DisablePortResponse),
            23,
            "DisablePort",
            "Disable Port",
            "Disable port",
            Categories.PortManagement
            )
        {
        }
        
        /// <summary>
        /// Both converter lists are empty arrays, so callers can enumerate them but will get no
        /// conversions.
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
        /// All four lists hold the single PortToDisable descriptor, used as the ID field and as the
        /// request and response payload.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            { 
                new DisablePort_IDField_PortToDisableFieldDescriptor(),
          };
            return fieldDescriptors;
        }

    
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            {
                new DisablePort_IDField_PortToDisableFieldDescriptor(),
            };
            return fieldDescriptors;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            { 
                new DisablePort_IDField_PortToDisableFieldDescriptor(),
          };
            return fieldDescriptors;
        }
            
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            {
                new DisablePort_IDField_PortToDisableFieldDescriptor(),
            };
            return fieldDescriptors;
        }
    }
    
    /// <summary>
    /// Describes how to access the PortToDisable field of DisablePortRequest and DisablePortResponse
    /// </summary>
    
    // Category: Port Management
    class DisablePort_IDField_PortToDisableFieldDescriptor
        : FieldDescriptor<PortLabel, DisablePortRequest, DisablePortResponse>
    {
        /// <summary>
        /// The three strings give the field's name, display name and description. The overloads
        /// below route get and set to the matching message class.
        /// </summary>
        public DisablePort_IDField_PortToDisableFieldDescriptor()
            : base("PortToDisable", "Port To Disable", "Port to disable")
        {
        }
        
        public override PortLabel GetValue(DisablePortRequest parent)
        {
            return parent.PortToDisable;
        }
        
        /// <summary>
        /// Assigns through the PortToDisable property, so the class's setter rules apply. On
        /// DisablePortResponse a null value throws ArgumentNullException, and an equal value raises
        /// no PropertyChanged.
        /// </summary>
        public override void SetValue(DisablePortRequest parent, PortLabel value)
        {
            parent.PortToDisable = value;
        }
        
        public override PortLabel GetValue(DisablePortResponse parent)
        {
            return parent.PortToDisable;
        }
        
        public override void SetValue(DisablePortResponse parent, PortLabel value)
        {
            parent.PortToDisable = value;
        }
    }
}
