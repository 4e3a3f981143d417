/*
 * Registers message 275 with the framework by giving its request and response types, its ID, its
 * name, title and description, and the OltManagement category. No converters are offered in either
 * direction. The only field exposed is the response's Enabled flag, which a field descriptor reads
 * and writes through the response's property.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    internal class GetOltEnableDisableStateDescriptor : MessageDescriptor
    {
        public GetOltEnableDisableStateDescriptor()
            : base(typeof(GetOltEnableDisableStateRequest), typeof(GetOltEnableDisableStateResponse), 275,
                   "GetOltEnableDisableState", "Get OLT Enable/Disable State", "Gets whether or not an OLT is enabled",
                   Categories.OltManagement)
        { }
        
        /// <summary>
        /// Both converter lists are empty, so this message cannot be turned into another message
        /// type; each get returns a new list.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new List<IMessageConverter>{ 
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new List<IMessageConverter>{ 
                };
            }
        }
        /// <summary>
        /// Enabled is the only field in both the full field list and the response list, because the
        /// request carries no fields; each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new List<IFieldDescriptor>{ 
                new GetOltEnableDisableState_Response_EnabledFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new List<IFieldDescriptor>{ 
                new GetOltEnableDisableState_Response_EnabledFieldDescriptor()
            };
        }
    }

    #region Fields

    /// <summary>
    /// Bound to GetOltEnableDisableStateResponse alone, and SetValue goes through the Enabled
    /// setter, so a change raises PropertyChanged.
    /// </summary>
    internal class GetOltEnableDisableState_Response_EnabledFieldDescriptor : FieldDescriptor<Boolean, GetOltEnableDisableStateResponse>
    {
        public GetOltEnableDisableState_Response_EnabledFieldDescriptor()
            : base("Enabled", "Enabled", "OLT enabled status")
        { }

        public override Boolean GetValue(GetOltEnableDisableStateResponse parent)
        {
            return parent.Enabled;
        }
                
        public override void SetValue(GetOltEnableDisableStateResponse parent, Boolean value)
        {
            parent.Enabled = value;
        }
    }

    #endregion
}
