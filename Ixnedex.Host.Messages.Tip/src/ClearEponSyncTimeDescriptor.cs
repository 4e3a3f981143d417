/*
 * Describes message 0x0221 to the message framework: which request and response types carry it,
 * its names and description, its category, and its single field. That field, Target, holds a
 * PortLabel. It is read and written through a nested field descriptor that works on either the
 * request or the response object. Neither direction has converters. The same Target field appears
 * in all four field lists, so it is both the identifying field and the only request and response
 * field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class ClearEponSyncTimeDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(ClearEponSyncTimeRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(ClearEponSyncTimeResponse); }
        }

        public override ushort MessageID
        {
            get { return 0x0221; }
        }

        public override string ShortName
        {
            get { return "ClearEponSyncTime"; }
        }

        public override string LongName
        {
            get { return "Clear EPON Sync Time"; }
        }

        public override string Description
        {
            get { return "Clear OLT EPON port sync time to personality defaults"; }
        }

        public override ICategory Category
        {
            get { return Categories.NetworkParams; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // An empty array rather than null, so callers can enumerate it and find no conversion
            // steps; the response list below behaves the same way.
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Gives the framework get/set access to Target without it knowing the concrete message
        /// type, by dispatching on the runtime type of the parent passed in.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "Target"; }
            }

            public override string LongName
            {
                get { return "Target"; }
            }

            public override string Description
            {
                get { return "Target OLT EPON port"; }
            }

            public override PortLabel GetValue(object parent)
            {
                // A null parent throws ArgumentNullException. Any other object that is neither a
                // request nor a response falls through to the ArgumentException at the end.
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // IsAssignableFrom also accepts subtypes. The request type is tested first, then
                // the response type.
                if (parent != null && typeof(ClearEponSyncTimeRequest).IsAssignableFrom(parent.GetType()))
                    return ((ClearEponSyncTimeRequest)parent).Target;
                if (parent != null && typeof(ClearEponSyncTimeResponse).IsAssignableFrom(parent.GetType()))
                    return ((ClearEponSyncTimeResponse)parent).Target;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue: the same type tests in the same order, raising the same
            /// exceptions.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(ClearEponSyncTimeRequest).IsAssignableFrom(parent.GetType()))
                    ((ClearEponSyncTimeRequest)parent).Target = value;
                else if (parent != null && typeof(ClearEponSyncTimeResponse).IsAssignableFrom(parent.GetType()))
                    ((ClearEponSyncTimeResponse)parent).Target = value;
                else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }

        /// <summary>
        /// Each call builds new descriptor instances, so a caller receives a fresh array every
        /// time.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Target is the only ID field, so the port label alone identifies which instance of this
        /// message a request or response refers to.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }
    }
}
