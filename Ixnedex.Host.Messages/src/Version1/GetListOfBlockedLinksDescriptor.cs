/*
 * Registers message 69, "GetListOfBlockedLinks", with its request and response types, display
 * names, description and the OnuManagement category. It declares no converters. Its only field is
 * the response's LinkMacs list.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    internal class GetListOfBlockedLinksDescriptor : MessageDescriptor {
        public GetListOfBlockedLinksDescriptor()
          : base(typeof (GetListOfBlockedLinksRequest), typeof (GetListOfBlockedLinksResponse), (ushort) 69, "GetListOfBlockedLinks", "Get List of Blocked Links", "Gets a list of links currently blocked by the OLT", Categories.OnuManagement) {
        }

        /// <summary>
        /// Each call returns a new empty array, so there are no request converters to run.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[0];
            }
        }

        /// <summary>
        /// The request carries no fields, so the full field list is just the response's LinkMacs
        /// descriptor. Each call creates a new descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[1]
            {
        (IFieldDescriptor) new GetListOfBlockedLinks_Response_LinkMacsFieldDescriptor()
            };
        }

        /// <summary>
        /// This list has the same single field as GetAllFields, because LinkMacs is the only
        /// response field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[1]
            {
        (IFieldDescriptor) new GetListOfBlockedLinks_Response_LinkMacsFieldDescriptor()
            };
        }
    }
}
