using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This is a descriptor for the GetOltInformation message
    /// </summary>
    sealed class GetOltInformationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Type of request this messages uses
        /// </summary>
        public override Type RequestType
        {
            // The request type is paired with the response type below under message ID 7.
            get { return typeof(GetOltInformationRequest); }
        }

        /// <summary>
        /// Type of response this messages uses
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetOltInformationResponse); }
        }

        /// <summary>
        /// ID of the message
        /// </summary>
        public override ushort MessageID
        {
            // This must equal the MessageID reported by both GetOltInformation messages, 0x0007.
            get { return 7; }
        }

        /// <summary>
        /// Short Name of the message
        /// </summary>
        public override string ShortName
        {
            get { return "GetOltInformation"; }
        }

        /// <summary>
        /// Full Name of the message
        /// </summary>
        public override string LongName
        {
            get { return "Get OLT Information"; }
        }

        /// <summary>
        /// Description of the message
        /// </summary>
        public override string Description
        {
            get { return @"Gathers information about an OLT"; }
        }

        /// <summary>
        /// Message Category
        /// </summary>
        public override ICategory Category
        {
            // Filed under OltManagement, unlike the loopback messages, which are under
            // NetworkParams.
            get { return Categories.OltManagement; }
        }


//Generate request/response converters

        /// <summary>
        /// Get an enumerable list of request message converters
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get {
                // An empty list, because there is no set counterpart to convert to.
                IMessageConverter[] converters = new IMessageConverter[]{ 
                    };
                return converters;
            }
        }




        /// <summary>
        /// Get an enumerable list of response message converters
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // An empty list, because the information is read-only and has no set request.
                IMessageConverter[] converters = new IMessageConverter[]{ 
                    };
                return converters;
            }
        }


//Generate field descriptors

        /// <summary>
        /// Retrieve an enumerable list of all of the fields used by the message
        /// </summary>
        /// <returns>All message fields</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The single field is the whole OltInfo structure. The request contributes no fields.
            IFieldDescriptor[] fields = new IFieldDescriptor[]{ 
                new InfoResponseFieldDescriptor(),
            };
            return fields;
        }

        /// <summary>
        /// Retrieve an enumerable list of all of the fields in the response
        /// </summary>
        /// <returns>Response fields</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // These match all fields, because the request has none.
            IFieldDescriptor[] fields = new IFieldDescriptor[]{ 
                new InfoResponseFieldDescriptor(),
            };
            return fields;
        }

        /// <summary>
        /// a field descriptor for the Info field
        /// </summary>
        private class InfoResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltInfo>
        {
            /// <summary>
            /// Get the short name of the field
            /// </summary>
            public override string ShortName{get{return "Info";}}

            /// <summary>
            /// Get the Long name of the field
            /// </summary>
            public override string LongName{get{return "Info";}} 
            
            /// <summary>
            /// Get a description of the field
            /// </summary>
            public override string Description{get{return @"OLT information structure";}}
            /// <summary>
            /// Get the value of the field
            /// </summary>
            /// <param name="parent">instance with the field</param>
            /// <returns>value of the field</returns>
            public override Ixnedex.Host.Messages.Tip.Structures.OltInfo GetValue(object parent)
            {
                // A null parent is reported separately from a parent of the wrong type.
                if (parent == null)
                    throw new ArgumentNullException("parent");
    
                // Returns the live Info object, not a copy, so any change to it alters the
                // message.
                if (parent != null && typeof(GetOltInformationResponse).IsAssignableFrom(parent.GetType())) return ((GetOltInformationResponse)parent).Info;
                    
    
                

                // Only GetOltInformationResponse carries this field. Any other type is rejected.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Set the value of the field
            /// </summary>
            /// <param name="parent">instance with the field</param>
            /// <param name="value">value to set</param>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltInfo value)
            {
                // Setting on a null parent fails the same way as reading from one.
                if (parent == null)
                    throw new ArgumentNullException("parent");
    
                // The assignment goes through the Info setter, so a null value throws
                // ArgumentNullException there.
                if (parent != null && typeof(GetOltInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltInformationResponse)parent).Info = value;
                    return;
                }

                // The value is not stored anywhere when the parent type does not match.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
