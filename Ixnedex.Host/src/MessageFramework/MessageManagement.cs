using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a set of messages to use.
    /// </summary>
    public class MessageManagement
    {
        #region Constructors

        /// <summary>
        /// The message set is required; all descriptor tables are built once here and never change
        /// afterwards.
        /// </summary>
        public MessageManagement(IMessageSet messageSet)
        {
            // The exception carries no parameter name.
            if (messageSet == null)
                throw new ArgumentNullException();

            MessageSet = messageSet;
            Initialize();
        }

        #endregion Constructors

        #region Private Members

        /// <summary>
        /// Initializes the storage system.
        /// </summary>
        void Initialize()
        {
            // First, populate our internal list with the primitive types
            // that must be recognized by all message sets.
            foreach (var type in WellKnownTypeDescriptors.GetAllTypes())
            {
                // Well-known types go in first so that a message set supplying a descriptor for
                // the same type replaces them below.
                customTypeDescriptors[type] = (ICustomTypeDescriptor)WellKnownTypeDescriptors.GetDescriptor(type);
            }

            // Next, populate our internal list with the message descriptors
            // from the given message set.
            foreach (var msg in MessageSet.GetMessages())
            {
                // A later message with a duplicate ID silently replaces the earlier one; the
                // sorted dictionary keeps IDs in ascending order.
                msgDescriptors[msg.MessageID] = msg;
            }

            // Finally, populate our internal list with the custom type descriptors
            // from the given message set.
            foreach (var type in MessageSet.GetCustomTypes())
            {
                // Runs last, so custom types override well-known descriptors keyed by the same
                // .NET type.
                customTypeDescriptors[type.Type] = type;
            }
        }

        #endregion Private members

        #region Public Members

        /// <summary>
        /// Gets all of our message IDs.
        /// </summary>
        /// <returns>
        /// An enumerable that allows us to iterate through all of the message IDs.
        /// </returns>
        public IEnumerable<ushort> GetAllMessageIDs()
        {
            // Keys come back in ascending ID order.
            return msgDescriptors.Keys;
        }

        /// <summary>
        /// Gets the message descriptor for the given message ID.
        /// </summary>
        /// <param name="messageID">The message ID.</param>
        /// <returns>The message descriptor or null if we don't have one.</returns>
        public IMessageDescriptor GetMessageDescriptor(ushort messageID)
        {
            // Returns null rather than throwing for an unknown ID.
            return msgDescriptors.ContainsKey(messageID) ? msgDescriptors[messageID] : null;
        }

        /// <summary>
        /// Gets the descriptor for a custom type.
        /// </summary>
        /// <param name="dotNetType">The .NET equivalent custom type to search for.</param>
        /// <returns>The descriptor of the requested type, or null if the type can't be found.</returns>
        public ICustomTypeDescriptor GetCustomTypeDescriptor(Type dotNetType)
        {
            return customTypeDescriptors.ContainsKey(dotNetType) ? customTypeDescriptors[dotNetType] : null;
        }

        public string GetMessageName(ushort messageID)
        {
            var desc = GetMessageDescriptor(messageID);
            // Unknown IDs get the fixed text "Unknown" instead of null, for display use.
            return desc != null ? desc.LongName : "Unknown";
        }
        
        #endregion Public Members

        #region Public Properties

        public IMessageSet MessageSet { get; private set; }

        #endregion Public Properties

        #region Private Members

        // A dictionary that contains message descriptors.
        SortedDictionary<ushort, IMessageDescriptor> msgDescriptors = new SortedDictionary<ushort, IMessageDescriptor>();

        // A dictionary that contains custom type descriptors.
        Dictionary<Type, ICustomTypeDescriptor> customTypeDescriptors = new Dictionary<Type, ICustomTypeDescriptor>();

        #endregion Private Members
    }
}
