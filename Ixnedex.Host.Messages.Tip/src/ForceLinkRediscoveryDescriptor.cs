/*
 * Describes the force-link-rediscovery message to the message framework. It names the request and
 * response types, assigns message ID 18, and gives a display name, a description and the
 * ONU-management category. It declares no converters. Its one field, the link MAC address, goes
 * through a private field descriptor that reads or writes the Link property on either a request or
 * a response object. That one descriptor therefore serves as the ID field, the request field and
 * the response field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
    
    internal sealed class ForceLinkRediscoveryDescriptor : MessageDescriptor {
        
        public override Type RequestType {
            get {
                // These request and response types are the same two that LinkIDFieldDescriptor
                // accepts; changing one list without the other makes GetValue and SetValue throw
                // ArgumentException.
                return typeof(ForceLinkRediscoveryRequest);
            }
        }
        
        public override Type ResponseType {
            get {
                return typeof(ForceLinkRediscoveryResponse);
            }
        }
        
        public override ushort MessageID {
            get {
                // The number 18 identifies this message; other descriptors use different numbers,
                // such as 19 for GetOnuInformationLegacy.
                return 18;
            }
        }
        
        public override string ShortName {
            get {
                return "ForceLinkRediscovery";
            }
        }
        
        public override string LongName {
            get {
                return "Force Link Rediscovery";
            }
        }
        
        public override string Description {
            get {
                return "Deregister link and allow it to reregister";
            }
        }
        
        public override ICategory Category {
            get {
                return Categories.OnuManagement;
            }
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                // An empty array means no converter applies in this direction, and a new array is
                // returned on each read.
                return new IMessageConverter[0];
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[0];
            }
        }
        
        /// <summary>
        /// Each of the four field lists returns a new array holding a new LinkIDFieldDescriptor.
        /// The link MAC is thus the only field overall, the only ID field, and the only field of
        /// both request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new LinkIDFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new LinkIDFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new LinkIDFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new LinkIDFieldDescriptor()};
        }
        
        /// <summary>
        /// Maps the Link field onto whichever message object is passed in, testing the request type
        /// first and then the response type.
        /// </summary>
        private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress> {
            
            public override string ShortName {
                get {
                    return "Link";
                }
            }
            
            public override string LongName {
                get {
                    return "Link";
                }
            }
            
            public override string Description {
                get {
                    return "Link to deregister";
                }
            }
            
            /// <summary>
            /// A null parent throws ArgumentNullException. An object that is neither the request
            /// nor the response type, nor derived from one of them, falls through to the
            /// ArgumentException at the end.
            /// </summary>
            public override MacAddress GetValue(object parent) {
                if ((parent == null)) {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(ForceLinkRediscoveryRequest).IsAssignableFrom(parent.GetType()))) {
                    return ((ForceLinkRediscoveryRequest)(parent)).Link;
                }
                if (((parent != null) 
                            && typeof(ForceLinkRediscoveryResponse).IsAssignableFrom(parent.GetType()))) {
                    return ((ForceLinkRediscoveryResponse)(parent)).Link;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Assigns the value straight to Link on the matched object and returns at once, so the
            /// later response test and the final throw are not reached.
            /// </summary>
            public override void SetValue(object parent, MacAddress value) {
                if ((parent == null)) {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(ForceLinkRediscoveryRequest).IsAssignableFrom(parent.GetType()))) {
                    ((ForceLinkRediscoveryRequest)(parent)).Link = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(ForceLinkRediscoveryResponse).IsAssignableFrom(parent.GetType()))) {
                    ((ForceLinkRediscoveryResponse)(parent)).Link = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
