using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace SharedControls.MessageMutator
{
    /// <summary>
    /// Finds the messages related to a message of the TIP message set: those its converters lead
    /// to, and the Get/Set/Add/Delete messages on the same object (same name after the verb, e.g.
    /// "Get Olt Vlan" and "Set Olt Vlan").
    /// </summary>
    internal static class MessageLinks
    {
        private static readonly string[] Verbs = { "Get", "Set", "Add", "Delete" };

        private static readonly Lazy<MessageManagement> management =
            new Lazy<MessageManagement>(() => new MessageManagement(new MessageSet()));

        /// <summary>
        /// The related messages, without the message itself; the links point at requests unless
        /// isResponse is set.
        /// </summary>
        public static MessageLink[] GetLinks(ushort messageId, bool isResponse)
        {
            MessageManagement mgmt = management.Value;
            IMessageDescriptor desc = mgmt.GetMessageDescriptor(messageId);
            if (desc == null)
                return new MessageLink[0];

            List<ushort> ids = new List<ushort>();
            IEnumerable<IMessageConverter> converters = isResponse ? desc.ResponseConverters : desc.RequestConverters;
            foreach (IMessageConverter converter in converters ?? Enumerable.Empty<IMessageConverter>())
                ids.Add(converter.LinkedMessageID);

            string subject = GetSubject(mgmt.GetMessageName(messageId));
            if (subject != null)
            {
                foreach (ushort id in mgmt.GetAllMessageIDs())
                {
                    if (id != messageId && GetSubject(mgmt.GetMessageName(id)) == subject)
                        ids.Add(id);
                }
            }

            return ids.Where(id => id != messageId).Distinct().Select(id => new MessageLink(id, isResponse)).ToArray();
        }

        /// <summary>
        /// The name without its verb, in lower case and without spaces; null for a name that does
        /// not start with a verb.
        /// </summary>
        private static string GetSubject(string name)
        {
            if (name == null)
                return null;
            foreach (string verb in Verbs)
            {
                if (name.StartsWith(verb, StringComparison.Ordinal) && name.Length > verb.Length)
                    return name.Substring(verb.Length).Replace(" ", "").ToLowerInvariant();
            }
            return null;
        }
    }
}
