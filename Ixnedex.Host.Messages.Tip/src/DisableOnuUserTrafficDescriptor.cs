/*
 * Describes message 147 to the message framework: its request and response types, names, category,
 * and a single field, the ONU MAC, that is read and written on either message type through
 * reflection-free type checks. The four field-list methods each return a new one-element array
 * holding a fresh OnuMacIDFieldDescriptor, so the MAC is at once the whole field set, the ID
 * field, the only request field and the only response field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sealed descriptor; each property returns a constant, so the values are the same on every
    /// call.
    /// </summary>
    internal sealed class DisableOnuUserTrafficDescriptor :
        MessageDescriptor
    {
        public override System.Type RequestType
        { get { return typeof(DisableOnuUserTrafficRequest); } }

        public override System.Type ResponseType
        { get { return typeof(DisableOnuUserTrafficResponse); } }

        public override UInt16 MessageID
        { get { return 147; } }

        public override string ShortName
        { get { return "DisableOnuUserTraffic"; } }

        public override string LongName
        { get { return "Disable ONU User Traffic"; } }

        public override string Description
        { get { return "Disallow user traffic for an ONU"; } }

        public override ICategory Category
        { get { return Categories.OnuManagement; } }

        /// <summary>
        /// No converters in either direction, so neither message can be turned into another message
        /// type here.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        { get { return new IMessageConverter[] {}; } }

        public override IEnumerable<IMessageConverter> ResponseConverters
        { get { return new IMessageConverter[] {}; } }


        /// <summary>
        /// Each call builds a new array and a new field descriptor instance rather than sharing
        /// one.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor()
            };
        }


        /// <summary>
        /// Reads and writes OnuMac on a DisableOnuUserTrafficRequest or a
        /// DisableOnuUserTrafficResponse; subclasses of either also pass, since IsAssignableFrom is
        /// used.
        /// </summary>
        private class OnuMacIDFieldDescriptor :
            FieldDescriptor<MacAddress>
        {
            public override string ShortName
            { get { return "OnuMac"; } }

            public override string LongName
            { get { return "ONU MAC"; } }

            public override string Description
            { get { return "ONU to affect" ; } }

            /// <summary>
            /// A null parent throws ArgumentNullException; a non-null parent of any other type
            /// throws ArgumentException. The request type is checked first.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");

                if (parent != null && typeof(DisableOnuUserTrafficRequest).IsAssignableFrom(parent.GetType()))
                    return ((DisableOnuUserTrafficRequest)parent).OnuMac;
                if (parent != null && typeof(DisableOnuUserTrafficResponse).IsAssignableFrom(parent.GetType()))
                    return ((DisableOnuUserTrafficResponse)parent).OnuMac;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Same type checks and exceptions as GetValue; only the matching branch's OnuMac is
            /// assigned.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");

                if (parent != null && typeof(DisableOnuUserTrafficRequest).IsAssignableFrom(parent.GetType()))
                    ((DisableOnuUserTrafficRequest)parent).OnuMac = value;
                else if (parent != null && typeof(DisableOnuUserTrafficResponse).IsAssignableFrom(parent.GetType()))
                    ((DisableOnuUserTrafficResponse)parent).OnuMac = value;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
