/*
 * Describes message 275 to the message framework: it links the GetOltEnableDisableState request
 * and response types to that ID, supplies names, description and category, and exposes a single
 * boolean field, Enabled, read from and written to the response. Both converter lists are empty,
 * so no conversion to another message is offered. Enabled is listed among all fields and among the
 * response fields.
 */
using System;
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetOltEnableDisableStateDescriptor : MessageDescriptor
    {
        public GetOltEnableDisableStateDescriptor()
        {
        }

        public override Type RequestType
        {
            get { return typeof(GetOltEnableDisableStateRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetOltEnableDisableStateResponse); }
        }

        public override ushort MessageID
        {
            get { return 275; }
        }

        public override string ShortName
        {
            get { return "GetOltEnableDisableState"; }
        }

        public override string LongName
        {
            get { return "Get OLT Enable/Disable State"; }
        }

        public override string Description
        {
            get { return @"Gets whether or not an OLT is enabled"; }
        }

        public override ICategory Category
        {
            get { return Categories.OltManagement; }
        }

        /// <summary>
        /// Returns an empty array rather than null, so callers can enumerate it without a null
        /// check; a new array is built on each get.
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
        /// Each call builds a new field descriptor instance, so the lists returned here and by
        /// GetResponseFields never share an object.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new EnabledResponseFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new EnabledResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Accessor for the Enabled flag, which lives only on GetOltEnableDisableStateResponse; the
        /// request type is not accepted as a parent.
        /// </summary>
        private class EnabledResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get { return "Enabled"; }
            }

            public override string LongName
            {
                get { return "Enabled"; }
            }

            public override string Description
            {
                get { return @"OLT enabled status"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException before the type check, and any parent
            /// other than the response, such as the request, throws ArgumentException.
            /// </summary>
            public override bool GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOltEnableDisableStateResponse)
                    return ((GetOltEnableDisableStateResponse)parent).Enabled;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same parent checks as GetValue, then writes the value straight to the
            /// response's Enabled property.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOltEnableDisableStateResponse)
                    ((GetOltEnableDisableStateResponse)parent).Enabled = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
