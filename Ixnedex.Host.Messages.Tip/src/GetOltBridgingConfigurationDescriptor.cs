/*
 * Describes message 79 (Get OLT Bridging Configuration) to the message framework: its request and
 * response types, display names, category, converters and seven field descriptors. Each converter
 * turns a Get message into its Set counterpart, which reports message ID 80, by calling a method
 * on the source object. The nested field descriptors read and write one value on either a
 * GetOltBridgingConfigurationResponse or a SetOltBridgingConfigurationRequest. The parent type is
 * checked at run time, so one descriptor serves both message kinds that carry the bridging values.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state: every property returns a constant or a new object. Callers can therefore
    /// query any member in any order, as often as they like.
    /// </summary>
    internal sealed class GetOltBridgingConfigurationDescriptor : MessageDescriptor
    {

        /// <summary>
        /// The request type carries none of the fields listed below. Passing a
        /// GetOltBridgingConfigurationRequest as the parent to any field descriptor ends in an
        /// ArgumentException.
        /// </summary>
        public override Type RequestType 
        { 
            get 
            { 
                return typeof(GetOltBridgingConfigurationRequest); 
            } 
        }

        /// <summary>
        /// The response type is one of the two parent types the nested field descriptors accept.
        /// </summary>
        public override Type ResponseType 
        { 
            get 
            { 
                return typeof(GetOltBridgingConfigurationResponse); 
            } 
        }

        /// <summary>
        /// This ID is 79, while the converters below pass 80. SetOltBridgingConfigurationRequest
        /// and SetOltBridgingConfigurationResponse both report 80 as their own MessageID.
        /// </summary>
        public override UInt16 MessageID 
        { 
            get
            {
                return 79;
            }
        }

        public override String ShortName
        {
            get
            {
                return "GetOltBridgingConfiguration";
            }
        }

        public override String LongName
        {
            get
            {
                return "Get OLT Bridging Configuration";
            }
        }

        public override String  Description 
        { 
            get 
            { 
                return "Manage OLT global bridging configuration parameters"; 
            } 
        }

        /// <summary>
        /// The category is Classification, not a bridging-specific category; any grouping of
        /// messages by category depends on this value.
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }



        /// <summary>
        /// Each read builds a new one-element array and a new converter. The converter is labelled
        /// for display, targets message 80 and delegates the conversion to ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<GetOltBridgingConfigurationRequest, SetOltBridgingConfigurationResponse>("To Set OLT Bridging Configuration Response", 80, ToSetResponse) };
            } 
        }

        /// <summary>
        /// Only forwards to the request's own ToSetResponse. A null source therefore throws a
        /// NullReferenceException at the call, not an ArgumentNullException.
        /// </summary>
        private static SetOltBridgingConfigurationResponse ToSetResponse(GetOltBridgingConfigurationRequest source)
        {
            return source.ToSetResponse();
        }


        /// <summary>
        /// Mirrors RequestConverters in the other direction: a Get response becomes a Set request
        /// for message 80. A new array is built on every read.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<GetOltBridgingConfigurationResponse, SetOltBridgingConfigurationRequest>("To Set OLT Bridging Configuration Request", 80, ToSetRequest) };
            } 
        }

        /// <summary>
        /// Forwards to the response's ToSetRequest. That method is what copies the bridging values,
        /// if any are copied.
        /// </summary>
        private static SetOltBridgingConfigurationRequest ToSetRequest(GetOltBridgingConfigurationResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Returns new descriptor instances on each call. The order matches the order in which
        /// SetOltBridgingConfigurationRequest packs its fields: AgeTimeMs, DownFramesResetAgeTime,
        /// NumSharedVlans, AllowSimpleBridge, MacOverwrite, DiscardUnlearned, Flags.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                    new AgeTimeMsResponseFieldDescriptor(), 
                    new DownFramesResetAgeTimeResponseFieldDescriptor(), 
                    new NumSharedVlansResponseFieldDescriptor(), 
                    new AllowSimpleBridgeResponseFieldDescriptor(), 
                    new MacOverwriteResponseFieldDescriptor(), 
                    new DiscardUnlearnedResponseFieldDescriptor(), 
                    new FlagsResponseFieldDescriptor() 
                };
        }

        /// <summary>
        /// Builds the same seven descriptors as GetAllFields, but as a separate list. A field added
        /// to only one of the two methods will not appear through the other.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
                    new AgeTimeMsResponseFieldDescriptor(), 
                    new DownFramesResetAgeTimeResponseFieldDescriptor(), 
                    new NumSharedVlansResponseFieldDescriptor(), 
                    new AllowSimpleBridgeResponseFieldDescriptor(), 
                    new MacOverwriteResponseFieldDescriptor(), 
                    new DiscardUnlearnedResponseFieldDescriptor(), 
                    new FlagsResponseFieldDescriptor() 
                };
        }

        /// <summary>
        /// Describes the 32-bit unsigned age time, in milliseconds per its description.
        /// SetOltBridgingConfigurationRequest packs it as the first four bytes of its body.
        /// </summary>
        private class AgeTimeMsResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override String ShortName
            {
                get
                {
                    return "AgeTimeMs";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Age Time Ms";
                }
            }

            public override String Description
            {
                get
                {
                    return "How long before addresses age in ms";
                }
            }

            /// <summary>
            /// Null is rejected first with ArgumentNullException. Next the getter checks for the
            /// Get response and then for the Set request, using IsAssignableFrom, so derived types
            /// are accepted too. Any other object type falls through to the ArgumentException.
            /// </summary>
            public override UInt32 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltBridgingConfigurationResponse)parent).AgeTimeMs;

                if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltBridgingConfigurationRequest)parent).AgeTimeMs;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The checks form an else-if chain, so at most one object is written. A parent of any
            /// other type is left unchanged and an ArgumentException is thrown.
            /// </summary>
            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltBridgingConfigurationResponse)parent).AgeTimeMs = value;

                else if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltBridgingConfigurationRequest)parent).AgeTimeMs = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes a Boolean flag. BinaryWriter writes it as one byte when the Set request is
        /// packed.
        /// </summary>
        private class DownFramesResetAgeTimeResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName
            {
                get
                {
                    return "DownFramesResetAgeTime";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Down Frames Reset Age Time";
                }
            }

            public override String Description
            {
                get
                {
                    return "Downstream frames reset the ageing timer";
                }
            }

            /// <summary>
            /// Resolves the parent the same way as the AgeTimeMs getter: null, then the Get
            /// response, then the Set request, then ArgumentException.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltBridgingConfigurationResponse)parent).DownFramesResetAgeTime;

                if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltBridgingConfigurationRequest)parent).DownFramesResetAgeTime;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the flag to whichever of the two accepted types the parent is. Any other type
            /// throws without making a change.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltBridgingConfigurationResponse)parent).DownFramesResetAgeTime = value;

                else if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltBridgingConfigurationRequest)parent).DownFramesResetAgeTime = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes a single unsigned byte, so values range from 0 to 255. It is packed as one
        /// byte, right after DownFramesResetAgeTime.
        /// </summary>
        private class NumSharedVlansResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName
            {
                get
                {
                    return "NumSharedVlans";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Num Shared Vlans";
                }
            }

            public override String Description
            {
                get
                {
                    return "Number of shared/shared VLANs";
                }
            }

            /// <summary>
            /// Same type dispatch as the other getters. Because the value is a Byte, no conversion
            /// or range check happens here.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltBridgingConfigurationResponse)parent).NumSharedVlans;

                if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltBridgingConfigurationRequest)parent).NumSharedVlans;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A Byte parameter cannot hold anything outside 0 to 255, so values are stored exactly
            /// as given, with no clamping.
            /// </summary>
            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltBridgingConfigurationResponse)parent).NumSharedVlans = value;

                else if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltBridgingConfigurationRequest)parent).NumSharedVlans = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the AllowSimpleBridge Boolean. It is packed as one byte, fourth in the field
        /// order.
        /// </summary>
        private class AllowSimpleBridgeResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName
            {
                get
                {
                    return "AllowSimpleBridge";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Allow Simple Bridge";
                }
            }

            public override String Description
            {
                get
                {
                    return "Allow simple bridging";
                }
            }

            /// <summary>
            /// Returns the property from the Get response or the Set request. Other non-null types
            /// throw ArgumentException.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltBridgingConfigurationResponse)parent).AllowSimpleBridge;

                if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltBridgingConfigurationRequest)parent).AllowSimpleBridge;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns to the first matching parent type only. Unmatched types throw after nothing
            /// has been written.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltBridgingConfigurationResponse)parent).AllowSimpleBridge = value;

                else if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltBridgingConfigurationRequest)parent).AllowSimpleBridge = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the MacOverwrite Boolean. It is packed as one byte, fifth in the field order.
        /// </summary>
        private class MacOverwriteResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName
            {
                get
                {
                    return "MacOverwrite";
                }
            }

            public override String LongName
            {
                get
                {
                    return "MAC Overwrite";
                }
            }

            public override String Description
            {
                get
                {
                    return "Mac learning overwrite";
                }
            }

            /// <summary>
            /// Reads MacOverwrite with the same null check and the same order of type checks as the
            /// other getters.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltBridgingConfigurationResponse)parent).MacOverwrite;

                if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltBridgingConfigurationRequest)parent).MacOverwrite;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes MacOverwrite to the matched parent. Any other type throws ArgumentException.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltBridgingConfigurationResponse)parent).MacOverwrite = value;

                else if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltBridgingConfigurationRequest)parent).MacOverwrite = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the DiscardUnlearned Boolean. It is the last single-byte flag before Flags in
        /// the packed order.
        /// </summary>
        private class DiscardUnlearnedResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName
            {
                get
                {
                    return "DiscardUnlearned";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Discard Unlearned";
                }
            }

            public override String Description
            {
                get
                {
                    return "Discard unlearned MAC";
                }
            }

            /// <summary>
            /// Reads DiscardUnlearned from either accepted parent type and throws for any other.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltBridgingConfigurationResponse)parent).DiscardUnlearned;

                if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltBridgingConfigurationRequest)parent).DiscardUnlearned;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes DiscardUnlearned to either accepted parent type. Null and other types throw
            /// before any assignment.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltBridgingConfigurationResponse)parent).DiscardUnlearned = value;

                else if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltBridgingConfigurationRequest)parent).DiscardUnlearned = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the Flags value, typed as the Structures.OltBridgingConfigParams enum. The Set
        /// request packs it cast to Byte, so only its low eight bits travel: an underlying value of
        /// 0x1FF would be written as 0xFF. The Set request's constructor sets it to None.
        /// </summary>
        private class FlagsResponseFieldDescriptor : FieldDescriptor<Structures.OltBridgingConfigParams>
        {
            public override String ShortName
            {
                get
                {
                    return "Flags";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Flags";
                }
            }

            public override String Description
            {
                get
                {
                    return "Configuration parameters";
                }
            }

            /// <summary>
            /// Returns the enum value as stored. Bits that are set but have no named member are
            /// passed through unchanged.
            /// </summary>
            public override Structures.OltBridgingConfigParams GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltBridgingConfigurationResponse)parent).Flags;

                if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltBridgingConfigurationRequest)parent).Flags;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the enum as given, with no check that it fits the single byte it is later
            /// packed into.
            /// </summary>
            public override void SetValue(Object parent, Structures.OltBridgingConfigParams value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltBridgingConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltBridgingConfigurationResponse)parent).Flags = value;

                else if (parent != null && typeof(SetOltBridgingConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltBridgingConfigurationRequest)parent).Flags = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
