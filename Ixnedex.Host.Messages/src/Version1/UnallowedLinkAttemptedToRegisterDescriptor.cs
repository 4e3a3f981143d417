/*
 * Registers UnallowedLinkAttemptedToRegisterMessage under message ID 0x8014, with response fields
 * only. Its single field is the list of link MAC addresses.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
    internal class UnallowedLinkAttemptedToRegisterDescriptor : MessageDescriptor
    {
        public UnallowedLinkAttemptedToRegisterDescriptor() : base(null, typeof(UnallowedLinkAttemptedToRegisterMessage), (ushort)0x8014, "UnallowedLinkAttemptedToRegister", "Unallowed Link Attempted to Register", "Sent by the OLT when one or more links try to register but are not on the list of allowed links", Categories.Telbezo) { }

        /// <summary>
        /// No converters are offered in either direction, so both properties yield an empty
        /// sequence.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { yield break; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { yield break; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
			// The full field list and the response field list contain the same single LinkMacs
			// entry.
			yield return new UnallowedLinkAttemptedToRegister_Response_LinkMacsFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
			yield return new UnallowedLinkAttemptedToRegister_Response_LinkMacsFieldDescriptor();
        }

    }
}
