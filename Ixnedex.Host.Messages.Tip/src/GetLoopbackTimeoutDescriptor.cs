using System;
using System.Collections.Generic;
using System.Linq;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This is a descriptor for the GetLoopbackTimeout message
    /// </summary>
    sealed class GetLoopbackTimeoutDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Type of request this messages uses
        /// </summary>
        public override Type RequestType
        {
            // The request type is paired with the response type below under message ID 2.
            get { return typeof(GetLoopbackTimeoutRequest); }
        }

        /// <summary>
        /// Type of response this messages uses
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetLoopbackTimeoutResponse); }
        }

        /// <summary>
        /// ID of the message
        /// </summary>
        public override ushort MessageID
        {
            // This must equal the MessageID that GetLoopbackTimeoutResponse reports, 0x0002.
            get { return 2; }
        }

        /// <summary>
        /// Short Name of the message
        /// </summary>
        public override string ShortName
        {
            get { return "GetLoopbackTimeout"; }
        }

        /// <summary>
        /// Full Name of the message
        /// </summary>
        public override string LongName
        {
            get { return "Get Loopback Timeout"; }
        }

        /// <summary>
        /// Description of the message
        /// </summary>
        public override string Description
        {
            get { return @"This command gets and sets the loopback failsafe timeout value"; }
        }

        /// <summary>
        /// Message Category
        /// </summary>
        public override ICategory Category
        {
            // Both loopback timeout messages are listed under NetworkParams.
            get { return Categories.NetworkParams; }
        }


//Generate request/response converters

        /// <summary>
        /// Get an enumerable list of request message converters
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get {
                // A new array is built on each read, so callers cannot change a shared list. The
                // number 3 is the message ID of the target SetLoopbackTimeout message.
                IMessageConverter[] converters = new IMessageConverter[]{ 
                        new MessageConverter<GetLoopbackTimeoutRequest, SetLoopbackTimeoutResponse>("To Set Loopback Timeout Response", 3, ToSetResponse) ,
                    };
                return converters;
            }
        }

        /// <summary>
        /// default message converter for the request type
        /// </summary>
        /// <param name="source">request instance</param>
        /// <returns>response created from request</returns>
        private static SetLoopbackTimeoutResponse ToSetResponse(GetLoopbackTimeoutRequest source)
        {
            // Delegates to the request's own conversion, so the mapping is defined in one place.
            return source.ToSetResponse();
        }



        /// <summary>
        /// Get an enumerable list of response message converters
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Offers conversion of a read timeout into a set request for message 3, which
                // carries the same Timeout value.
                IMessageConverter[] converters = new IMessageConverter[]{ 
                        new MessageConverter<GetLoopbackTimeoutResponse, SetLoopbackTimeoutRequest>("To Set Loopback Timeout Request", 3, ToSetRequest) ,
                    };
                return converters;
            }
        }

        /// <summary>
        /// default message converter for the response type
        /// </summary>
        /// <param name="source">response instance</param>
        /// <returns>request created from response</returns>
        private static SetLoopbackTimeoutRequest ToSetRequest(GetLoopbackTimeoutResponse source)
        {
            // Delegates to GetLoopbackTimeoutResponse.ToSetRequest, which copies Timeout.
            return source.ToSetRequest();
        }


//Generate field descriptors

        /// <summary>
        /// Retrieve an enumerable list of all of the fields used by the message
        /// </summary>
        /// <returns>All message fields</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The only field is Timeout. The same descriptor serves both the response and the
            // matching set request.
            IFieldDescriptor[] fields = new IFieldDescriptor[]{ 
                new TimeoutResponseFieldDescriptor(),
            };
            return fields;
        }

        /// <summary>
        /// Retrieve an enumerable list of all of the fields in the response
        /// </summary>
        /// <returns>Response fields</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The request has no fields, so the response fields are the same as all fields.
            IFieldDescriptor[] fields = new IFieldDescriptor[]{ 
                new TimeoutResponseFieldDescriptor(),
            };
            return fields;
        }

        /// <summary>
        /// a field descriptor for the Timeout field
        /// </summary>
        private class TimeoutResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            /// <summary>
            /// Get the short name of the field
            /// </summary>
            public override string ShortName{get{return "Timeout";}}

            /// <summary>
            /// Get the Long name of the field
            /// </summary>
            public override string LongName{get{return "Timeout";}} 
            
            /// <summary>
            /// Get a description of the field
            /// </summary>
            public override string Description{get{return @"Time to wait before automatically disabling loopback. Units of 100ms";}}
            /// <summary>
            /// Get the value of the field
            /// </summary>
            /// <param name="parent">instance with the field</param>
            /// <returns>value of the field</returns>
            public override ushort GetValue(object parent)
            {
                // A null parent is reported as ArgumentNullException, separately from a parent of
                // the wrong type.
                if (parent == null)
                    throw new ArgumentNullException("parent");
    
                // Both message types are sealed, so this type test amounts to an exact type match.
                // The response is checked first.
                if (parent != null && typeof(GetLoopbackTimeoutResponse).IsAssignableFrom(parent.GetType())) return ((GetLoopbackTimeoutResponse)parent).Timeout;
                // The same field descriptor also reads SetLoopbackTimeoutRequest, because that
                // type has a Timeout of the same meaning and units.
                if (parent != null && typeof(SetLoopbackTimeoutRequest).IsAssignableFrom(parent.GetType())) return ((SetLoopbackTimeoutRequest)parent).Timeout;
                    
    
                

                // Any other message type is rejected instead of returning a default value.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Set the value of the field
            /// </summary>
            /// <param name="parent">instance with the field</param>
            /// <param name="value">value to set</param>
            public override void SetValue(object parent, ushort value)
            {
                // Setting on a null parent fails the same way as reading from one.
                if (parent == null)
                    throw new ArgumentNullException("parent");
    
                // Writes straight to the property. No range check is needed, because every ushort
                // is a valid count of 100 ms units.
                if (parent != null && typeof(GetLoopbackTimeoutResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLoopbackTimeoutResponse)parent).Timeout = value;
                    return;
                }
                // Lets a generic editor set the timeout on an outgoing set request through the
                // same descriptor.
                if (parent != null && typeof(SetLoopbackTimeoutRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLoopbackTimeoutRequest)parent).Timeout = value;
                    return;
                }

                // The value is not stored anywhere when the parent type does not match.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
