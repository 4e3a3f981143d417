using System;
using System.Collections.Generic;
using System.Linq;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This is a descriptor for the SetLoopbackTimeout message
    /// </summary>
    sealed class SetLoopbackTimeoutDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Type of request this messages uses
        /// </summary>
        public override Type RequestType
        {
            // The request type is paired with the response type below under message ID 3.
            get { return typeof(SetLoopbackTimeoutRequest); }
        }

        /// <summary>
        /// Type of response this messages uses
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(SetLoopbackTimeoutResponse); }
        }

        /// <summary>
        /// ID of the message
        /// </summary>
        public override ushort MessageID
        {
            // This must equal the MessageID of SetLoopbackTimeoutRequest and
            // SetLoopbackTimeoutResponse, which is 0x0003.
            get { return 3; }
        }

        /// <summary>
        /// Short Name of the message
        /// </summary>
        public override string ShortName
        {
            get { return "SetLoopbackTimeout"; }
        }

        /// <summary>
        /// Full Name of the message
        /// </summary>
        public override string LongName
        {
            get { return "Set Loopback Timeout"; }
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
            // Uses the same category as GetLoopbackTimeout so the two are listed together.
            get { return Categories.NetworkParams; }
        }


//Generate request/response converters

        /// <summary>
        /// Get an enumerable list of request message converters
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get {
                // Offers conversion of a set request into the get-response form, for message 2. A
                // new array is built on every read.
                IMessageConverter[] converters = new IMessageConverter[]{ 
                        new MessageConverter<SetLoopbackTimeoutRequest, GetLoopbackTimeoutResponse>("To Get Loopback Timeout Response", 2, ToGetResponse) ,
                    };
                return converters;
            }
        }

        /// <summary>
        /// default message converter for the request type
        /// </summary>
        /// <param name="source">request instance</param>
        /// <returns>response created from request</returns>
        private static GetLoopbackTimeoutResponse ToGetResponse(SetLoopbackTimeoutRequest source)
        {
            // Delegates to SetLoopbackTimeoutRequest.ToGetResponse, which copies Timeout.
            return source.ToGetResponse();
        }



        /// <summary>
        /// Get an enumerable list of response message converters
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Turns the field-less acknowledgement into a field-less read request for message
                // 2.
                IMessageConverter[] converters = new IMessageConverter[]{ 
                        new MessageConverter<SetLoopbackTimeoutResponse, GetLoopbackTimeoutRequest>("To Get Loopback Timeout Request", 2, ToGetRequest) ,
                    };
                return converters;
            }
        }

        /// <summary>
        /// default message converter for the response type
        /// </summary>
        /// <param name="source">response instance</param>
        /// <returns>request created from response</returns>
        private static GetLoopbackTimeoutRequest ToGetRequest(SetLoopbackTimeoutResponse source)
        {
            // Delegates to SetLoopbackTimeoutResponse.ToGetRequest.
            return source.ToGetRequest();
        }


//Generate field descriptors

        /// <summary>
        /// Retrieve an enumerable list of all of the fields used by the message
        /// </summary>
        /// <returns>All message fields</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Timeout is the only field, and it belongs to the request. The reply carries none.
            IFieldDescriptor[] fields = new IFieldDescriptor[]{ 
                new TimeoutResponseFieldDescriptor(),
            };
            return fields;
        }

        /// <summary>
        /// Retrieve an enumerable list of all of the fields in the request
        /// </summary>
        /// <returns>Request fields</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request fields match all fields, because the response has none.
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
                // A null parent is reported as ArgumentNullException instead of a type mismatch.
                if (parent == null)
                    throw new ArgumentNullException("parent");
    
                // Accepts either message type that carries the timeout. Both are sealed, so this
                // is an exact type test.
                if (parent != null && typeof(GetLoopbackTimeoutResponse).IsAssignableFrom(parent.GetType())) return ((GetLoopbackTimeoutResponse)parent).Timeout;
                if (parent != null && typeof(SetLoopbackTimeoutRequest).IsAssignableFrom(parent.GetType())) return ((SetLoopbackTimeoutRequest)parent).Timeout;
                    
    
                

                // Any other message type is rejected.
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
    
                // Every ushort is a valid value, so no range check is needed before assigning.
                if (parent != null && typeof(GetLoopbackTimeoutResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLoopbackTimeoutResponse)parent).Timeout = value;
                    return;
                }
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
