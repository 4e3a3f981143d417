using System.Collections.Generic;
using Ixnedex.Host.HostLibs;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Base implementation of a message descriptor containing the basic information required
    /// for all messages. This implementation of a message descriptor can be overridden to 
    /// allow message groups to specify additional information such as default request field
    /// values, or how a message should handled, etc.
    /// 
    /// Message converters can be tied to a base class, and specific overrides used to alter the
    /// behavior of a message.
    /// </summary>
    public abstract class MessageDescriptor : IMessageDescriptor
    {
        public virtual System.Type RequestType { get; private set; }
        public virtual System.Type ResponseType { get; private set; }
        public virtual ushort MessageID { get; private set; }
        public virtual string ShortName { get; private set; }
        public virtual string LongName { get; private set; }
        public virtual string Description { get; private set; }
        public virtual ICategory Category { get; private set; }

        /// <summary>
        /// Subclasses override these to add options or converters; by default they are empty
        /// sequences.
        /// </summary>
        public virtual MessageOptions Options { get { return MessageOptions.None; } }
        public virtual IEnumerable<IMessageConverter> RequestConverters { get { yield break; } }
        public virtual IEnumerable<IMessageConverter> ResponseConverters { get { yield break; } }

        /// <summary>
        /// Every value is stored as given without checks, so null types or names pass through
        /// unchanged.
        /// </summary>
        public MessageDescriptor(System.Type requestType, System.Type responseType, ushort messageID, string shortName, string longName, string description, ICategory category)
        {
            RequestType = requestType;
            ResponseType = responseType;
            MessageID = messageID;
            ShortName = shortName;
            LongName = longName;
            Description = description;
            Category = category;
        }

        /// <summary>
        /// For descriptors that override the properties above instead of passing their values.
        /// </summary>
        protected MessageDescriptor()
        {
        }

        /// <summary>
        /// The field lists are empty by default, and a subclass must override them to describe its
        /// message's fields.
        /// </summary>
        public virtual IEnumerable<IFieldDescriptor> GetAllFields() { yield break; }
        public virtual IEnumerable<IFieldDescriptor> GetIDFields() { yield break; }
        public virtual IEnumerable<IFieldDescriptor> GetRequestFields() { yield break; }
        public virtual IEnumerable<IFieldDescriptor> GetResponseFields() { yield break; }
    }
}
