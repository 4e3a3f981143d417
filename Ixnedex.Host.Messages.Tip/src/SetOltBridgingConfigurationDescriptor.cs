/*
 * Describes the SetOltBridgingConfiguration message to the message framework: its request and
 * response types, its ID, display names, category, converters to the matching Get messages, and
 * one descriptor per configurable field. Each nested field descriptor reads or writes one property
 * by testing whether the object it receives is a GetOltBridgingConfigurationResponse or a
 * SetOltBridgingConfigurationRequest and casting to that type, so one descriptor serves both
 * messages. Any other object type makes GetValue and SetValue throw ArgumentException, and a null
 * object throws ArgumentNullException. The converters delegate to ToGetResponse and ToGetRequest
 * on the source message itself, so no conversion logic lives here. GetAllFields and
 * GetRequestFields return the same seven descriptors in the same order.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state: every property returns a constant, and each read of a field list or
    /// converter list builds new objects.
    /// </summary>
    internal sealed class SetOltBridgingConfigurationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Maps the unsigned 32-bit AgeTimeMs property, which its description gives in
        /// milliseconds, on either bridging message.
        /// </summary>
        private class AgeTimeMsResponseFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get
                {
                    return @"AgeTimeMs";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"Age Time Ms";
                }
            }

            public override string Description
            {
                get
                {
                    return @"How long before addresses age in ms";
                }
            }

            /// <summary>
            /// Null is rejected before the type tests, so the caller gets ArgumentNullException
            /// rather than the wrong-type ArgumentException.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                // The type tests run in order and the first match returns, so the Set request test
                // is reached only when the object is not a Get response.
                if (parent is GetOltBridgingConfigurationResponse) return ((GetOltBridgingConfigurationResponse)parent).AgeTimeMs;
                if (parent is SetOltBridgingConfigurationRequest) return ((SetOltBridgingConfigurationRequest)parent).AgeTimeMs;
                // Reached for any object that is neither of the two message types, for example a
                // string.
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same if/else chain as GetValue, and when no type matches nothing is written
            /// before the exception.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) ((GetOltBridgingConfigurationResponse)parent).AgeTimeMs = value;
                else if (parent is SetOltBridgingConfigurationRequest) ((SetOltBridgingConfigurationRequest)parent).AgeTimeMs = value;
                else throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Maps the DownFramesResetAgeTime bool through the same two-type dispatch as AgeTimeMs.
        /// </summary>
        private class DownFramesResetAgeTimeResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get
                {
                    return @"DownFramesResetAgeTime";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"Down Frames Reset Age Time";
                }
            }

            public override string Description
            {
                get
                {
                    return @"Downstream frames reset the ageing timer";
                }
            }

            public override bool GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) return ((GetOltBridgingConfigurationResponse)parent).DownFramesResetAgeTime;
                if (parent is SetOltBridgingConfigurationRequest) return ((SetOltBridgingConfigurationRequest)parent).DownFramesResetAgeTime;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A wrong-type parent throws only after the null check, matching the order in
            /// GetValue.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) ((GetOltBridgingConfigurationResponse)parent).DownFramesResetAgeTime = value;
                else if (parent is SetOltBridgingConfigurationRequest) ((SetOltBridgingConfigurationRequest)parent).DownFramesResetAgeTime = value;
                else throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Maps NumSharedVlans as a single byte, so values range from 0 to 255, and passes them
        /// straight through with no range checks of its own.
        /// </summary>
        private class NumSharedVlansResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get
                {
                    return @"NumSharedVlans";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"Num Shared Vlans";
                }
            }

            public override string Description
            {
                get
                {
                    return @"Number of shared/shared VLANs";
                }
            }

            /// <summary>
            /// Returns the byte property unchanged from whichever of the two messages the parent
            /// is.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) return ((GetOltBridgingConfigurationResponse)parent).NumSharedVlans;
                if (parent is SetOltBridgingConfigurationRequest) return ((SetOltBridgingConfigurationRequest)parent).NumSharedVlans;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the given byte as is on the matching message type.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) ((GetOltBridgingConfigurationResponse)parent).NumSharedVlans = value;
                else if (parent is SetOltBridgingConfigurationRequest) ((SetOltBridgingConfigurationRequest)parent).NumSharedVlans = value;
                else throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Maps the AllowSimpleBridge bool on either message.
        /// </summary>
        private class AllowSimpleBridgeResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get
                {
                    return @"AllowSimpleBridge";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"Allow Simple Bridge";
                }
            }

            public override string Description
            {
                get
                {
                    return @"Allow simple bridging";
                }
            }

            /// <summary>
            /// Uses the same dispatch as the other getters, checking the Get response first and
            /// then the Set request.
            /// </summary>
            public override bool GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) return ((GetOltBridgingConfigurationResponse)parent).AllowSimpleBridge;
                if (parent is SetOltBridgingConfigurationRequest) return ((SetOltBridgingConfigurationRequest)parent).AllowSimpleBridge;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, bool value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) ((GetOltBridgingConfigurationResponse)parent).AllowSimpleBridge = value;
                else if (parent is SetOltBridgingConfigurationRequest) ((SetOltBridgingConfigurationRequest)parent).AllowSimpleBridge = value;
                else throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Maps the MacOverwrite bool; its long name writes MAC in capitals while the short name
        /// keeps the property's spelling.
        /// </summary>
        private class MacOverwriteResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get
                {
                    return @"MacOverwrite";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"MAC Overwrite";
                }
            }

            public override string Description
            {
                get
                {
                    return @"Mac learning overwrite";
                }
            }

            public override bool GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) return ((GetOltBridgingConfigurationResponse)parent).MacOverwrite;
                if (parent is SetOltBridgingConfigurationRequest) return ((SetOltBridgingConfigurationRequest)parent).MacOverwrite;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, bool value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) ((GetOltBridgingConfigurationResponse)parent).MacOverwrite = value;
                else if (parent is SetOltBridgingConfigurationRequest) ((SetOltBridgingConfigurationRequest)parent).MacOverwrite = value;
                else throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Maps the DiscardUnlearned bool on either message.
        /// </summary>
        private class DiscardUnlearnedResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get
                {
                    return @"DiscardUnlearned";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"Discard Unlearned";
                }
            }

            public override string Description
            {
                get
                {
                    return @"Discard unlearned MAC";
                }
            }

            public override bool GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) return ((GetOltBridgingConfigurationResponse)parent).DiscardUnlearned;
                if (parent is SetOltBridgingConfigurationRequest) return ((SetOltBridgingConfigurationRequest)parent).DiscardUnlearned;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Like the other setters, it returns normally only after one of the two casts has
            /// assigned the value.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) ((GetOltBridgingConfigurationResponse)parent).DiscardUnlearned = value;
                else if (parent is SetOltBridgingConfigurationRequest) ((SetOltBridgingConfigurationRequest)parent).DiscardUnlearned = value;
                else throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Unlike the others, this descriptor carries a whole OltBridgingConfigParams value, so
        /// GetValue and SetValue move Flags as one unit.
        /// </summary>
        private class FlagsResponseFieldDescriptor : FieldDescriptor<OltBridgingConfigParams>
        {
            public override string ShortName
            {
                get
                {
                    return @"Flags";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"Flags";
                }
            }

            public override string Description
            {
                get
                {
                    return @"Configuration parameters";
                }
            }

            /// <summary>
            /// Returns the Flags value held by the message; if OltBridgingConfigParams is a class,
            /// the caller receives the same object the message holds.
            /// </summary>
            public override OltBridgingConfigParams GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) return ((GetOltBridgingConfigurationResponse)parent).Flags;
                if (parent is SetOltBridgingConfigurationRequest) return ((SetOltBridgingConfigurationRequest)parent).Flags;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OltBridgingConfigParams value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent is GetOltBridgingConfigurationResponse) ((GetOltBridgingConfigurationResponse)parent).Flags = value;
                else if (parent is SetOltBridgingConfigurationRequest) ((SetOltBridgingConfigurationRequest)parent).Flags = value;
                else throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Names the Set request class, which the field descriptors above accept alongside the Get
        /// response.
        /// </summary>
        public override System.Type RequestType
        {
            get
            {
                return typeof (SetOltBridgingConfigurationRequest);
            }
        }

        /// <summary>
        /// Names the Set response class, which none of the field descriptors accept.
        /// </summary>
        public override System.Type ResponseType
        {
            get
            {
                return typeof (SetOltBridgingConfigurationResponse);
            }
        }

        /// <summary>
        /// Reports 0x50, while the converters below are constructed with 0x4F instead.
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                return 0x50;
            }
        }

        /// <summary>
        /// The short name, long name and description are fixed strings, and the short name matches
        /// the prefix of the request and response class names.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return @"SetOltBridgingConfiguration";
            }
        }

        public override string LongName
        {
            get
            {
                return @"Set OLT Bridging Configuration";
            }
        }

        public override string Description
        {
            get
            {
                return @"Manage OLT global bridging configuration parameters";
            }
        }

        /// <summary>
        /// Places the message under the Classification category.
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }

        /// <summary>
        /// Offers one converter that turns a Set request into a Get response through ToGetResponse,
        /// under the label given as its first argument.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array and converter are built on every read of this property.
                return new IMessageConverter[]
                {
                  new MessageConverter<SetOltBridgingConfigurationRequest, GetOltBridgingConfigurationResponse>("To Get OLT Bridging Configuration Response", 0x4F, new MessagePartConverter<SetOltBridgingConfigurationRequest, GetOltBridgingConfigurationResponse>(ToGetResponse))
                  };
            }
        }

        /// <summary>
        /// Offers the reverse pairing for responses, turning a Set response into a Get request
        /// through ToGetRequest.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                  new MessageConverter<SetOltBridgingConfigurationResponse, GetOltBridgingConfigurationRequest>("To Get OLT Bridging Configuration Request", 0x4F, new MessagePartConverter<SetOltBridgingConfigurationResponse, GetOltBridgingConfigurationRequest>(ToGetRequest))
                  };
            }
        }

        /// <summary>
        /// A static adapter matching the MessagePartConverter delegate; it forwards to the
        /// request's own ToGetResponse, so a null source fails on that instance call.
        /// </summary>
        private static GetOltBridgingConfigurationResponse ToGetResponse(SetOltBridgingConfigurationRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Forwards to the response's own ToGetRequest in the same way.
        /// </summary>
        private static GetOltBridgingConfigurationRequest ToGetRequest(SetOltBridgingConfigurationResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Lists all seven fields in the order AgeTimeMs, DownFramesResetAgeTime, NumSharedVlans,
        /// AllowSimpleBridge, MacOverwrite, DiscardUnlearned, Flags, returning fresh descriptor
        /// instances on each call.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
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
        /// Returns the same seven descriptors in the same order as GetAllFields, so a field added
        /// to GetAllFields appears among the request fields only if it is also added here.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
              new AgeTimeMsResponseFieldDescriptor(),
              new DownFramesResetAgeTimeResponseFieldDescriptor(),
              new NumSharedVlansResponseFieldDescriptor(),
              new AllowSimpleBridgeResponseFieldDescriptor(),
              new MacOverwriteResponseFieldDescriptor(),
              new DiscardUnlearnedResponseFieldDescriptor(),
              new FlagsResponseFieldDescriptor()
            };
        }
    }
}
