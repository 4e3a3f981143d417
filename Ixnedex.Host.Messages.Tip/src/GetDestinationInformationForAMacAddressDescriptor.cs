/*
 * Describes message 530 to the message framework. The request names a MAC address, and the
 * response repeats that MAC and adds a domain ID and a destination ID. The field descriptors read
 * and write these values on objects passed in as Object, checking each object's type before
 * casting it. Mac is on both the request and the response and is the only ID field, which the
 * request's SendResult uses to match a reply to its request. DomainID and DestID exist only on the
 * response, so the request's field list holds Mac alone. No converters are given for either
 * direction.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class GetDestinationInformationForAMacAddressDescriptor : MessageDescriptor
    {

        public override Type RequestType { get { return typeof(GetDestinationInformationForAMacAddressRequest); } }
        public override Type ResponseType { get { return typeof(GetDestinationInformationForAMacAddressResponse); } }

        public override UInt16 MessageID
        {
            get { return 530; }
        }

        public override String ShortName
        {
            get { return "GetDestinationInformationForAMacAddress"; }
        }

        public override String LongName
        {
            get { return "Get Destination Information for a MAC Address"; }
        }

        public override String Description
        {
            get { return "Gathers destination info for a given learned MAC address"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[]{
			}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]{
			}; }
        }

        /// <summary>
        /// Lists all three fields in the order Mac, DomainID, DestID, which is also the order the
        /// response's Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
				new MacIDFieldDescriptor(), 
				new DomainIDResponseFieldDescriptor(), 
				new DestIDResponseFieldDescriptor()
			};
        }

        /// <summary>
        /// Mac is what links a reply to its request; DomainID and DestID are results, not keys.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
				new MacIDFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
				new MacIDFieldDescriptor()
			};
        }

        /// <summary>
        /// The response repeats Mac, so this list holds the same three fields as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new MacIDFieldDescriptor(),
                new DomainIDResponseFieldDescriptor(), 
				new DestIDResponseFieldDescriptor()
			};
        }
        /// <summary>
        /// Works on both the request and the response, so one descriptor can read the ID from
        /// either side when they are matched.
        /// </summary>
        private class MacIDFieldDescriptor : FieldDescriptor<MacAddress>
        {

            public override String ShortName
            {
                get { return "Mac"; }
            }

            public override String LongName
            {
                get { return "MAC"; }
            }

            public override String Description
            {
                get { return "Target learned MAC address"; }
            }
            public override MacAddress GetValue(Object parent)
            {
                // Null is rejected first. Then the request type and the response type are tried in
                // turn, and any other object gets an ArgumentException.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetDestinationInformationForAMacAddressRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDestinationInformationForAMacAddressRequest)parent).Mac;
                }
                else if (parent != null && typeof(GetDestinationInformationForAMacAddressResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDestinationInformationForAMacAddressResponse)parent).Mac;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The given MacAddress goes through the Mac property, whose setter on both types
            /// throws ArgumentNullException for null.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetDestinationInformationForAMacAddressRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDestinationInformationForAMacAddressRequest)parent).Mac = value;;
                }
                else if (parent != null && typeof(GetDestinationInformationForAMacAddressResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDestinationInformationForAMacAddressResponse)parent).Mac = value;;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

        }
        /// <summary>
        /// A response-only field: only the response has DomainID, so passing a request to GetValue
        /// or SetValue ends in ArgumentException.
        /// </summary>
        private class DomainIDResponseFieldDescriptor : FieldDescriptor<UInt16>
        {

            public override String ShortName
            {
                get { return "DomainID"; }
            }

            public override String LongName
            {
                get { return "Domain I D"; }
            }

            public override String Description
            {
                get { return "Corresponding domain ID"; }
            }
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetDestinationInformationForAMacAddressResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDestinationInformationForAMacAddressResponse)parent).DomainID;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetDestinationInformationForAMacAddressResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDestinationInformationForAMacAddressResponse)parent).DomainID = value;;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

        }
        /// <summary>
        /// Shaped like the DomainID descriptor but reads the response's DestID. Unlike the DestID
        /// field of message 529, it is not an ID field and does not apply to the request.
        /// </summary>
        private class DestIDResponseFieldDescriptor : FieldDescriptor<UInt16>
        {

            public override String ShortName
            {
                get { return "DestID"; }
            }

            public override String LongName
            {
                get { return "Dest I D"; }
            }

            public override String Description
            {
                get { return "Corresponding destination ID"; }
            }
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetDestinationInformationForAMacAddressResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDestinationInformationForAMacAddressResponse)parent).DestID;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Sets DestID on a response; a request object gets an ArgumentException.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetDestinationInformationForAMacAddressResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDestinationInformationForAMacAddressResponse)parent).DestID = value;;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

        }
    }
}
