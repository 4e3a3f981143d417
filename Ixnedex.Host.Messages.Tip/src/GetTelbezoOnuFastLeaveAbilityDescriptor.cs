/*
 * Describes message 300 to the message framework: its request and response types, its names and
 * category, and which fields each side carries. The field lists are iterators, so every
 * enumeration yields new field descriptor objects. Each nested field descriptor reads or writes
 * one property after checking the runtime type of the parent. A null parent throws
 * ArgumentNullException, and a parent of any other type throws ArgumentException. TargetOnu is the
 * ID field and exists on both request and response, while AbilityBitmap exists only on the
 * response.
 */
using System;
using System.Collections.Generic;
using MessageFramework = Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
//Auto Generate Message Descriptor for GetTelbezoOnuFastLeaveAbility
    internal sealed class GetTelbezoOnuFastLeaveAbilityDescriptor : MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// The field descriptors below cast the parent to these same two types, so they must stay
        /// in step with RequestType and ResponseType.
        /// </summary>
        public override Type RequestType { get { return typeof(GetTelbezoOnuFastLeaveAbilityRequest); } }
        public override Type ResponseType { get { return typeof(GetTelbezoOnuFastLeaveAbilityResponse); } }
        /// <summary>
        /// Must equal the 300 reported by GetTelbezoOnuFastLeaveAbilityRequest and
        /// GetTelbezoOnuFastLeaveAbilityResponse.
        /// </summary>
        public override UInt16 MessageID { get { return 300; } }
        public override String ShortName { get { return "GetTelbezoOnuFastLeaveAbility"; } }
        public override String LongName { get { return "TELBEZO Get ONU Fast Leave Ability"; } }
        public override String Description { get { return "Get TELBEZO ONU fast leave ability"; } }
        /// <summary>
        /// Shares Categories.Telbezo with the SetTelbezoEthernetPort descriptor.
        /// </summary>
        public override MessageFramework.ICategory Category { get { return Categories.Telbezo; } }
        /// <summary>
        /// No converters are given in either direction, and each read of these properties allocates
        /// a new empty array.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters { get { return new MessageFramework.IMessageConverter[]{}; } }
        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters { get { return new MessageFramework.IMessageConverter[]{}; } }
        /// <summary>
        /// The union of request and response fields, with TargetOnu first; AbilityBitmap appears
        /// only here and in GetResponseFields.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            yield return new TargetOnuIDFieldDescriptor();
            yield return new AbilityBitmapResponseFieldDescriptor();
        }

        /// <summary>
        /// TargetOnu alone identifies the target. GetTelbezoOnuFastLeaveAbilityRequest.SendResult
        /// checks that the response echoes this same value.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
        {
            yield return new TargetOnuIDFieldDescriptor();
        }

        /// <summary>
        /// The request carries only TargetOnu, which matches the 6 bytes its Pack writes.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            yield return new TargetOnuIDFieldDescriptor();
        }

        /// <summary>
        /// Listed in the order the response packs them: TargetOnu, then AbilityBitmap.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            yield return new TargetOnuIDFieldDescriptor();
            yield return new AbilityBitmapResponseFieldDescriptor();
        }

        public GetTelbezoOnuFastLeaveAbilityDescriptor()
        {
        }
        
        // Auto Generated for TargetOnuID
        class TargetOnuIDFieldDescriptor : MessageFramework.FieldDescriptor<MacAddress>
        {
            public override String ShortName { get { return "TargetOnu"; } }
            public override String LongName { get { return "Target ONU"; } }
            public override String Description { get { return "Target ONU MAC address"; } }
            /// <summary>
            /// Tries the request type, then the response type. IsAssignableFrom would also accept
            /// subclasses, but both classes are sealed. Example: a
            /// GetTelbezoOnuFastLeaveAbilityResponse parent returns its TargetOnu, while a string
            /// parent throws ArgumentException.
            /// </summary>
            public override MacAddress GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuFastLeaveAbilityRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuFastLeaveAbilityRequest)parent).TargetOnu;
                }

                if (parent != null && typeof(GetTelbezoOnuFastLeaveAbilityResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuFastLeaveAbilityResponse)parent).TargetOnu;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the TargetOnu setter, so a null MacAddress value throws
            /// ArgumentNullException from the property rather than from this method.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuFastLeaveAbilityRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuFastLeaveAbilityRequest)parent).TargetOnu = value;
                    return;
                }

                if (parent != null && typeof(GetTelbezoOnuFastLeaveAbilityResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuFastLeaveAbilityResponse)parent).TargetOnu = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Auto Generated for ResponseAbilityBitmap
        class AbilityBitmapResponseFieldDescriptor : MessageFramework.FieldDescriptor<TelbezoFastLeaveAbilityBitmap>
        {
            public override String ShortName { get { return "AbilityBitmap"; } }
            public override String LongName { get { return "Ability Bitmap"; } }
            public override String Description { get { return "Ability bitmap"; } }
            /// <summary>
            /// Accepts only the response. A request parent throws ArgumentException because the
            /// request has no AbilityBitmap.
            /// </summary>
            public override TelbezoFastLeaveAbilityBitmap GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuFastLeaveAbilityResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuFastLeaveAbilityResponse)parent).AbilityBitmap;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the value through the AbilityBitmap setter, which does no range check.
            /// </summary>
            public override void SetValue(Object parent, TelbezoFastLeaveAbilityBitmap value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuFastLeaveAbilityResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuFastLeaveAbilityResponse)parent).AbilityBitmap = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
