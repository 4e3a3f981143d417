/*
 * Registers SetFecConfigurationRequest and SetFecConfigurationResponse as message 579 and exposes
 * their fields through descriptors. Converters turn a set request into a
 * GetFecConfigurationResponse and a set response into a GetFecConfigurationRequest, each by
 * calling the source object's own conversion method. The field descriptors are shared with the Get
 * FEC classes. EponPort is read and written on all four request and response types, while the two
 * allowed-bit-error values are handled only on the set request and the get response.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetFecConfigurationDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetFecConfigurationRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetFecConfigurationResponse); }
        }

        public override ushort MessageID
        {
            get { return 579; }
        }

        public override string ShortName
        {
            get { return @"SetFecConfiguration"; }
        }

        public override string LongName
        {
            get { return @"Set FEC Configuration"; }
        }

        public override string Description
        {
            get { return @"Setup FEC configuration for an EPON port"; }
        }

        public override ICategory Category
        {
            get { return Categories.NetworkParams; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A single converter from the set request to a GetFecConfigurationResponse,
                // labelled and given 578. The work is done by ToGetResponse.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetFecConfigurationRequest, GetFecConfigurationResponse>(@"To Get FEC Configuration Response", 578, 
                       new MessagePartConverter<SetFecConfigurationRequest,GetFecConfigurationResponse>(
                         ToGetResponse
                       ) 
                    ),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirror of the request converter: the set response becomes a
                // GetFecConfigurationRequest through ToGetRequest, also given 578.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetFecConfigurationResponse, GetFecConfigurationRequest>(@"To Get FEC Configuration Request", 578, 
                       new MessagePartConverter<SetFecConfigurationResponse,GetFecConfigurationRequest>(
                         ToGetRequest
                       ) 
                    ),
                };
            }
        }

        /// <summary>
        /// These static adapters give MessagePartConverter a delegate. Each one just calls the
        /// conversion method on the source object, so the field mapping is done by that method.
        /// </summary>
        static GetFecConfigurationResponse ToGetResponse(SetFecConfigurationRequest source)
        { return source.ToGetResponse(); }

        static GetFecConfigurationRequest ToGetRequest(SetFecConfigurationResponse source)
        { return source.ToGetRequest(); }


        /// <summary>
        /// Lists every field once: the port plus the two bit-error settings.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new EponPortIDFieldDescriptor(),
                new SfecAllowedBitErrorsResponseFieldDescriptor(),
                new TfecAllowedBitErrorsResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// EponPort is the only identifying field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
            { 
                new EponPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries all three fields: the target port and both allowed-bit-error values.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            { 
                new EponPortIDFieldDescriptor(),
                new SfecAllowedBitErrorsResponseFieldDescriptor(),
                new TfecAllowedBitErrorsResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// The response exposes only EponPort, not the bit-error values.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            { 
                new EponPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// One descriptor covers EponPort on the get and set request and response types. A parent
        /// of any other type throws ArgumentException, and a null parent throws
        /// ArgumentNullException.
        /// </summary>
        private class EponPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return @"EponPort"; }
            }

            public override string LongName
            {
                get { return @"EPON Port"; }
            }

            public override string Description
            {
                get { return @"Target OLT EPON port"; }
            }

            public override PortLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                // Types are tested in a fixed order and the first match supplies the value, so the
                // order matters only if a parent matches more than one.
                if (parent != null && typeof(GetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
                { return ((GetFecConfigurationRequest)parent).EponPort; }
                if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetFecConfigurationResponse)parent).EponPort; }
                if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
                { return ((SetFecConfigurationRequest)parent).EponPort; }
                if (parent != null && typeof(SetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
                { return ((SetFecConfigurationResponse)parent).EponPort; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                // SetValue checks the same four types in the same order as GetValue, so any type
                // readable here is also writable.
                if (parent != null && typeof(GetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
                { ((GetFecConfigurationRequest)parent).EponPort = value; return; }
                if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
                { ((GetFecConfigurationResponse)parent).EponPort = value; return; }
                if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
                { ((SetFecConfigurationRequest)parent).EponPort = value; return; }
                if (parent != null && typeof(SetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
                { ((SetFecConfigurationResponse)parent).EponPort = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Handles SfecAllowedBitErrors on GetFecConfigurationResponse and
        /// SetFecConfigurationRequest only. A get request or a set response passed as parent throws
        /// ArgumentException.
        /// </summary>
        private class SfecAllowedBitErrorsResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return @"SfecAllowedBitErrors"; }
            }

            public override string LongName
            {
                get { return @"Sfec Allowed Bit Errors"; }
            }

            public override string Description
            {
                get { return @"SFEC allowed bit errors"; }
            }

            /// <summary>
            /// Returns the byte as stored; no range is enforced at this level.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetFecConfigurationResponse)parent).SfecAllowedBitErrors; }
                if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
                { return ((SetFecConfigurationRequest)parent).SfecAllowedBitErrors; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any byte value from 0 to 255 is passed straight to the property.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
                { ((GetFecConfigurationResponse)parent).SfecAllowedBitErrors = value; return; }
                if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
                { ((SetFecConfigurationRequest)parent).SfecAllowedBitErrors = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Same pattern as the Sfec descriptor, for TfecAllowedBitErrors on the same two types.
        /// </summary>
        private class TfecAllowedBitErrorsResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return @"TfecAllowedBitErrors"; }
            }

            public override string LongName
            {
                get { return @"Tfec Allowed Bit Errors"; }
            }

            public override string Description
            {
                get { return @"TFEC allowed bit errors"; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetFecConfigurationResponse)parent).TfecAllowedBitErrors; }
                if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
                { return ((SetFecConfigurationRequest)parent).TfecAllowedBitErrors; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The get response is checked before the set request, in the same order as GetValue.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
                { ((GetFecConfigurationResponse)parent).TfecAllowedBitErrors = value; return; }
                if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
                { ((SetFecConfigurationRequest)parent).TfecAllowedBitErrors = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
