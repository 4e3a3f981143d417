/*
 * Registers the TELBEZO 2.1 reset-card message with the framework, pairing
 * Telbezo21ResetCardRequest with Telbezo21ResetCardResponse under message ID 0x25c, the same ID
 * both classes return. TargetPort is the message's only field, so each field list holds just its
 * descriptor. That descriptor reads and writes the port on either the request or the response.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class Telbezo21ResetCardDescriptor : MessageDescriptor
    {
        public Telbezo21ResetCardDescriptor()
            : base(typeof(Telbezo21ResetCardRequest), typeof(Telbezo21ResetCardResponse),0x25c, "Telbezo21ResetCard", "TELBEZO 2.1 Reset Card", "TELBEZO 2.1 Reset Card", Categories.Telbezo)
        {
        }

        /// <summary>
        /// No converters are registered for the request or the response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                };
            }
        }

        /// <summary>
        /// Each list call builds a new descriptor instance rather than sharing one.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] returnMe = new IFieldDescriptor[]{
                new Telbezo21ResetCard_IDField_TargetPortFieldDescriptor(),                                               
            };
            return returnMe;
        }

        /// <summary>
        /// TargetPort is listed as an ID field; the request's SendResult throws
        /// IDFieldMismatchException when the response's port differs from the one sent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] returnMe = new IFieldDescriptor[]{
                new Telbezo21ResetCard_IDField_TargetPortFieldDescriptor(),                                        
            };
            return returnMe;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] returnMe = new IFieldDescriptor[]{
                new Telbezo21ResetCard_IDField_TargetPortFieldDescriptor(),                                        
            };
            return returnMe;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] returnMe = new IFieldDescriptor[]{
                new Telbezo21ResetCard_IDField_TargetPortFieldDescriptor(),                                         
            };
            return returnMe;
        }
    }

    #region Common Descriptors
    /// <summary>
    /// One descriptor serves both directions through separate overloads for request and response.
    /// Each overload goes through that object's TargetPort setter, which rejects null.
    /// </summary>
    internal class Telbezo21ResetCard_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, Telbezo21ResetCardRequest, Telbezo21ResetCardResponse>
    {
        public Telbezo21ResetCard_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target TELBEZO 2.1 ONU port label")
        {
        }

        public override TelbezoOnuPortLabelBase GetValue(Telbezo21ResetCardRequest parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(Telbezo21ResetCardRequest parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

        public override TelbezoOnuPortLabelBase GetValue(Telbezo21ResetCardResponse parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(Telbezo21ResetCardResponse parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
    }
    #endregion
}
