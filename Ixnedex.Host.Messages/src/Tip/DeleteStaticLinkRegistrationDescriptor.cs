/*
 * Describes message 0x0233, pairing DeleteStaticLinkRegistrationRequest with its response type
 * under the protection-switching category. Both messages carry only the six-byte link MAC. So the
 * one field descriptor is listed as the whole field set, the ID set, the request set and the
 * response set.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class DeleteStaticLinkRegistrationDescriptor : MessageDescriptor
    {
        public DeleteStaticLinkRegistrationDescriptor()
            : base(
                typeof(DeleteStaticLinkRegistrationRequest), typeof(DeleteStaticLinkRegistrationResponse),
                0x0233, "DeleteStaticLinkRegistration", "Delete Static Link Registration", "Clear static logical link registration", Categories.ProtectionSwitching
            )
        {
        }

        /// <summary>
        /// Empty, so this message offers no conversion of a request into another message type;
        /// ResponseConverters is likewise empty.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                           {
                           };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                           {
                           };
            }
        }

        /// <summary>
        /// Each call builds new descriptor instances, so callers get fresh objects rather than
        /// shared ones.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DeleteStaticLinkRegistration_IDField_LinkMacFieldDescriptor()
                       };
        }

        /// <summary>
        /// LinkMac is the ID field. A successful send whose response LinkMac differs from the
        /// request's makes SendResult throw IDFieldMismatchException.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DeleteStaticLinkRegistration_IDField_LinkMacFieldDescriptor()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DeleteStaticLinkRegistration_IDField_LinkMacFieldDescriptor()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DeleteStaticLinkRegistration_IDField_LinkMacFieldDescriptor()
                       };
        }
    }
}
